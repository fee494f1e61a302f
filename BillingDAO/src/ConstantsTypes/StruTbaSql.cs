/*
 * Keeps three parallel SQL Server slots, main, Bis and Ter, each with an ADO connection, an open
 * flag, a QUOTED_IDENTIFIER flag and a StruSqlSvr description, plus DAO database and workspace
 * objects. The constructor only stores the two DAO references; the connections and StruSqlSvr
 * objects stay null until Initialize creates them, so Initialize must run before Clone or any use
 * of a connection.
 */
using ADODB;

// BDDs
using CalneLia.BillingCore.ConstantsTypes;

using BillingDAO.Libraries;

namespace BillingDAO.ConstantsTypes
{
    public class StruTbaSql
    { 
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        
        // ========================== Tables Static Sql Serveur ============================
        public bool bNoCloseDatabaseSqlServerOnClose;

        public bool bOpenCnnSqlServer01;
        public bool b_QUOTED_IDENTIFIER_01;
        public ADODB.Connection cnnSqlServer;

        public bool bOpenCnnSqlServerBis;
        public bool b_QUOTED_IDENTIFIER_Bis;
        public ADODB.Connection cnnSqlServerBis;

        public bool bOpenCnnSqlServerTer;
        public bool b_QUOTED_IDENTIFIER_Ter;
        public ADODB.Connection cnnSqlServerTer;

        public bool bOpenBddOrigSqlSrv01;
        public DAO.Database bddOrigSqlSrv01;
        public DAO.Workspace zoneTravOrig01;
        public DAO.Workspace zoneTravDestVide01;
        // ==================================================================================



        public StruSqlSvr strSqlSvr;
        public StruSqlSvr strSqlSvrBis;
        public StruSqlSvr strSqlSvrTer;

        #region constructeur
        public StruTbaSql(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        #endregion

        public void Initialize()
        {
            // ===========================================================================
            strSqlSvr = new StruSqlSvr(ArgumentsDAO, ClassesDAO);
            strSqlSvrBis = new StruSqlSvr(ArgumentsDAO, ClassesDAO);
            strSqlSvrTer = new StruSqlSvr(ArgumentsDAO, ClassesDAO);

            // Each description is initialized right after creation so its password object is
            // initialized too.
            strSqlSvr.Initialize();
            strSqlSvrBis.Initialize();
            strSqlSvrTer.Initialize();
            
            // New connection objects start unopened; the open flags below track that state
            // separately from the connection itself.
            cnnSqlServer = new ADODB.Connection();
            cnnSqlServerBis = new ADODB.Connection();
            cnnSqlServerTer = new ADODB.Connection();


            bOpenBddOrigSqlSrv01 = false;

            bOpenCnnSqlServer01 = false;
            bOpenCnnSqlServerBis = false;

            b_QUOTED_IDENTIFIER_01 = false;
            b_QUOTED_IDENTIFIER_Bis = false;
            b_QUOTED_IDENTIFIER_Ter = false;
            
            // ===============================================================================
        }

        // ===================================================================
        // Ajouté le 25/07/2013
        public StruTbaSql Clone()
        {
            // MemberwiseClone copies the connection and DAO references, so the copy works on the
            // same connections as the original; only the three StruSqlSvr objects are duplicated.
            StruTbaSql Clone = (StruTbaSql)MemberwiseClone();
            Clone.strSqlSvr = strSqlSvr.Clone();
            Clone.strSqlSvrBis = strSqlSvrBis.Clone();
            Clone.strSqlSvrTer = strSqlSvrTer.Clone();
            return Clone;
        }
    }
}
