/*
 * Keeps one shared instance holding the ArgumentsDAO, the ClassesDAO and a
 * GererBaseDonneeSqlADODB. Its static calls work on that instance's ConnectionBddVALBEDOR: they
 * open and return the SqlConnection, read and set the QUOTED_IDENTIFIER and transaction flags, and
 * begin, commit or roll back one transaction. Initialize must run first. Every static call other
 * than GetInstance, GetArguments, GetClassesDAO, CloseDataBaseSqlConnection and
 * bTestOpenDatabaseConnectionSystemData dereferences the instance without a null check.
 */
using System.Data.SqlClient;

namespace BillingDAO.LibrariesBdd
{
    public class UniqueInstanceVALBEDOR
    {
        private static UniqueInstanceVALBEDOR _theUniqueInstance;

        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO;
        private BillingDAO.Libraries.ClassesDAO ClassesDAO;
        private GererBaseDonneeSqlADODB GererBaseDonneeSqlADODB;

        private UniqueInstanceVALBEDOR()
        {
                      
        }

        /// <summary>
        /// Only the first call builds the instance. Later calls ignore their arguments and return
        /// the instance made by the first.
        /// </summary>
        public static UniqueInstanceVALBEDOR Initialize(BillingDAO.Libraries.ArgumentsDAO argumentsDAO,
                                                   BillingDAO.Libraries.ClassesDAO classesDAO)
        {
            if (_theUniqueInstance == null)
            {
                _theUniqueInstance = new UniqueInstanceVALBEDOR();
                _theUniqueInstance.ArgumentsDAO = argumentsDAO;
                _theUniqueInstance.ClassesDAO = classesDAO;

                _theUniqueInstance.GererBaseDonneeSqlADODB = new GererBaseDonneeSqlADODB(argumentsDAO, classesDAO);

                return _theUniqueInstance;
            }

            return _theUniqueInstance;

        }

        /// <summary>
        /// Returns null until Initialize has run.
        /// </summary>
        public static UniqueInstanceVALBEDOR GetInstance()
        {
            return _theUniqueInstance;
        }

        /// <summary>
        /// Returns the shared connection when bOpenDataBaseSqlConnection reports success, and null
        /// otherwise.
        /// </summary>
        public static SqlConnection GetSqlConnectionSql()
        {
            if (_theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.bOpenDataBaseSqlConnection())
            {
                return _theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.aSqlConnection;
            }

            return null;
        }

        public static bool GetIsBaseQUOTED_IDENTIFIER()
        {
            return _theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.ab_QUOTED_IDENTIFIER;
        }

        public static bool GetIsBaseBeginTrans()
        {
            return _theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.abBaseBeginTrans;
        }

        public static SqlTransaction GetCurrentTransaction()
        {
            return _theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.aTransaction;
        }

        public static BillingDAO.Libraries.ArgumentsDAO GetArguments()
        {
            if (_theUniqueInstance == null) return null;
            return _theUniqueInstance.ArgumentsDAO;
        }

        public static BillingDAO.Libraries.ClassesDAO GetClassesDAO()
        {
            if (_theUniqueInstance == null) return null;
            return _theUniqueInstance.ClassesDAO;
        }

        public static void SetDataBaseQUOTED_IDENTIFIER()
        {
            _theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.ab_QUOTED_IDENTIFIER = true;
        }

        /// <summary>
        /// A transaction is begun only when none is flagged as open, at Serializable isolation. A
        /// second call before commit or rollback keeps the first transaction.
        /// </summary>
        public static void SetDataBaseSqlBeginTrans()
        {
            if (!_theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.abBaseBeginTrans)
            {
                _theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.aTransaction = _theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.aSqlConnection.BeginTransaction(System.Data.IsolationLevel.Serializable);
                _theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.abBaseBeginTrans = true;                
            }
        }

        public static void SetDataBaseSqlCommitTrans()
        {
            // Commit needs both the open-connection flag and the transaction flag; if either is
            // false the call does nothing. Clearing abBaseBeginTrans afterwards lets
            // SetDataBaseSqlBeginTrans start a new transaction.
            if ((_theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.abBaseSqlConnectionOuverte) && (_theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.abBaseBeginTrans))
            {
                _theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.aTransaction.Commit();
                _theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.abBaseBeginTrans = false;
            }
        }
        
        public static void SetDataBaseSqlRollbackTrans()
        {

            // Uses the same guard as the commit: nothing happens without an open connection and a
            // flagged transaction.
            if ((_theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.abBaseSqlConnectionOuverte) && (_theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.abBaseBeginTrans))
            {
                _theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.aTransaction.Rollback();
                _theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.abBaseBeginTrans = false;
            }
        }

        public static void CloseDataBaseSqlConnection()
        {
            if (_theUniqueInstance != null) _theUniqueInstance.GererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.CloseDataBaseSqlConnection();
        }

        /// <summary>
        /// Builds a separate ConnectionBddVALBEDOR from the shared arguments, which are null before
        /// Initialize, and tests that connection rather than the shared one.
        /// </summary>
        public static bool bTestOpenDatabaseConnectionSystemData()
        {
            ConnectionBddVALBEDOR connectionBddVALBEDOR = new ConnectionBddVALBEDOR(GetArguments(), GetClassesDAO());
            return connectionBddVALBEDOR.bTestOpenDatabaseConnectionSystemData();
        }
    }
}
