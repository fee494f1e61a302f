/*
 * Holds the state for checking the structure of DAO databases: a DAO engine and its first
 * workspace, created on construction, and public fields that callers read and write directly. The
 * name, table, field, index, relation and query slots come in Vide and Client pairs. The
 * constructor only prepares the engine, so Initialize must run before the lists are used: every
 * list field and both argument structures stay null until then. Calling Initialize again replaces
 * all lists with empty ones and resets the table count to 0.
 */
using DAO;
using System;
using System.Collections.Generic;

namespace BillingDAO.LibrariesBdd
{
    public class StruVerifBdd
    {
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        public Workspace DAOWorkSpace { get; set; }
        private DBEngine DAODBEngine { get; set; }

        public DAO.Database BddVide;
        public DAO.Database BddClient;

        public bool bBddOpen;

        public string vszPathNameFileResultTxtVerifBddFrm;
        public string vszNomBaseVideFrm;
        public string vszNomBaseClientFrm;

        public bool bModifBddFrm;

        public int iNumFileVerifBddTxt;
        public bool bCanWriteInFileVerifBddTxt;
        public bool bPrepareFileVerifBddTxt;
        public bool bOpenFileVerifBddTxt;

        public List<string> szTabTablesClient;
        public List<string> szTabFieldsClient;
        public List<string> szTabIndexesClient;
        public List<string> szTabRelationsClient;
        public List<string> szTabQueriesClient;
        public List<string> szTabFieldIdx;
        public List<string> szTabFKName;
        public List<string> szTabFKForeignName;

        public int lNbreTotTablesClient;
        public List<int> viTabAttribute;

        public string szFieldVideName;
        public string szTableVideName;
        public string szIndexVideName;
        public string szRelationVideName;
        public string szQueryVideName;

        public string szFieldClientName;
        public string szTableClientName;
        public string szIndexClientName;
        public string szRelationClientName;
        public string szQueryClientName;

        public DAO.TableDef dsTableVide;
        public DAO.TableDef dsTableClient;
        public DAO.Field dfFieldVide;
        public DAO.Field dfFieldClient;
        public DAO.Index dtIndexVide;
        public DAO.Relation dsRelationVide;
        public DAO.Relation dsRelationClient;
        public DAO.QueryDef dsQueryVide;
        public DAO.QueryDef dsQueryClient;

        public BillingDAO.ConstantsTypes.StruArg strArg;
        public CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01;

        public StruVerifBdd(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
                            BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // Creates the COM object registered under this class id and casts it to DBEngine.
            // Creation throws when the class is not registered on the machine, and the cast throws
            // if the object lacks that interface.
            DAODBEngine = (DBEngine)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00000100-0000-0010-8000-00AA006D2EA4")));
            // Takes the first entry of the engine's Workspaces collection, the default workspace
            // DAO creates with the engine.
            DAOWorkSpace = DAODBEngine.Workspaces[0];
        }

        public void Initialize()
        {
            // strArg is built with the same ArgumentsDAO and ClassesDAO as this object. Each
            // structure has its own Initialize called right after construction, and both must
            // exist before the lists are reset below.
            strArg = new BillingDAO.ConstantsTypes.StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            strArg.Initialize();
            strFiltrePrcp01.Initialize();

            szTabTablesClient = new List<string>();
            szTabFieldsClient = new List<string>();
            szTabIndexesClient = new List<string>();
            szTabRelationsClient = new List<string>();
            szTabQueriesClient = new List<string>();
            szTabFieldIdx = new List<string>();
            szTabFKName = new List<string>();
            szTabFKForeignName = new List<string>();

            lNbreTotTablesClient = 0;
            viTabAttribute = new List<int>();
        }
    }
}
