/*
 * Holds the state for synchronising tables between a SQL Server source and Access databases:
 * recordsets for add, edit, source and destination, two database connections, accounting line
 * buffers, lists of boolean and non-boolean field names, foreign-key descriptors, many product and
 * category row buffers, and decimal settings. The constructor only stores the DAO context objects.
 * Initialize creates every object, sets decimals and country code through the shared library, and
 * ends by emptying the field lists and the foreign-key list. Counters and flags that Initialize
 * does not set keep their earlier values when it is called again.
 */
using System.Collections.Generic;
using ADODB;
using BillingDAO.Compta;
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Variables, tableaux... de questions réponses pour synchronisation SqlServer/Bddacess
    /// </summary>
    public class StruSynchroOlg
    {
        /// <summary>
        /// Created and initialised by Initialize with this instance's context objects.
        /// </summary>
        public StruArg strArg;
        public StruFieldsFKSync strFieldsFKSync;
        public string szFieldAutoIncr;
        /// <summary>
        /// Neither counter is reset by Initialize.
        /// </summary>
        public int lCpteur;
        public int lCpteurBis;
        public Recordset rcdADOSqlSrvrAdd;
        public Recordset rcdADOSqlSrvrEdit;
        public Recordset rcdADOMdb;
        public Recordset rcdADODest;
        public string szTypeEncodingARF;
        public string szPathFileNameTxtARF;
        public string szPathFileNameComptaMdb;
        public string szCodeDossierARF;
        /// <summary>
        /// The connection is created by Initialize but never opened here; bOpenCnnComptaMdb01 is
        /// not set by Initialize.
        /// </summary>
        public Connection cnnComptaMdb;
        public bool bOpenCnnComptaMdb01;
        // Variables pour Obligations 
        public string szPathFileNameObligationsLegalesMdb;
        public Connection cnnMdb;
        public bool bOpenCnnMdb01;
        // pour fichier ARF
        public LigneComptableTRA LigneComptableTRA;
        public LigneComptableTRA LigneComptableTRASuivante;
        /// <summary>
        /// Initialize resets only the TRA and Isacompta positions to 0; the Cogilog position and
        /// the section count keep their values.
        /// </summary>
        public int lLastNoEnregReadTRA;
        public int lLastNoEnregReadIsacompta;
        public int lLastNoEnregReadCogilog;
        public int lNbreSectAnaIsacompta;
        // pour gestion des pourmilles
        public double lfSumPourmille;
        // Tableau des champs non Booléens
        public List<string> szTabFieldsNoBoolean;
        public int lNbreFieldsNoBoolean;
        // Tableau des champs Booléens
        public List<string> szTabFieldsBoolean;
        public int lNbreFieldsBoolean;
        // Tables des noms de clefs étrangères des tables de synchro 
        public string vszNameTableObligations;
        public string vszRadicalTableObligations;
        /// <summary>
        /// Set by InitializeStruFK and independent of the number of entries in strFK.
        /// </summary>
        public int lNbreEltsFK;
        public List<StruFK> strFK;
        public EnumAddEditSyncOlg enumAddEditSyncOlg;
        public bool bFrmMain01IsShown;
        public bool bMajBaseOneFile;
        public bool bForcerMajBaseOneFile;
        // Pour synchronisation des produits sur les clients 
        public string vszFieldNameNoEnregPrd;
        public string vszFieldNameRefGuidPrd;
        /// <summary>
        /// Nullable, so "no product record" stays distinct from record number 0.
        /// </summary>
        public int? vlNoEnregPrdForOlg;
        public string vszRefGuidPrdForOlg;
        public int? vlNoEnregChgtVersion;
        public string vszCodeProduit;
        // Structures des tables
        public TableProduits strPrd;
        public TableProduitTer strPte;
        public TableProduitAutre strPra;
        public TableCategorieFamille strCaf;
        public TableFamille strFam;
        public TableFamille strFamNew;
        public TableMissionCode strMic;
        public TableCategorieComptable strCac;
        public TableParametreGI strJalterio;
        public TableProduits strPrdMetierNam;
        public TableProduits strPrdFranchiseNam;
        public TableProduits strPrdTypeIntervNam;
        public TableProduits strPrdSalairesNam;
        public TableProduits strPrdTranchesCANam;
        public TableProduits strPrdActGenNam;
        public TableProduits strPrdFiliereNam;
        public TableProduits strPrdEtatDevisNam;
        public TableProduits strPrdValorProdRegrpt;
        public TableProduits strPrdTypeFactureNam;
        public TableProduits strPrdTypeEcritureNam;
        public TableProduitTer strPteBis;
        public TableProduitAutre strPraBis;
        public TableCategorieFamille strCafMetierNam;
        public TableCategorieFamille strCafFranchiseNam;
        public TableCategorieFamille strCafTypeIntervNam;
        public TableCategorieFamille strCafSalairesNam;
        public TableCategorieFamille strCafTranchesCANam;
        public TableCategorieFamille strCafActGenNam;
        public TableCategorieFamille strCafFiliereNam;
        public TableCategorieFamille strCafSignetNam;
        public TableCategorieFamille strCafEtatDevisNam;
        public TableCategorieFamille strCafValorProdRegrpt;
        public TableCategorieFamille strCafTypeFactureNam;
        public TableCategorieFamille strCafTypeEcritureNam;
        public bool bRechCafForDec;
        // Décimalisation
        public StruDecimalisation strDecimalisation;
        //
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public StruSynchroOlg(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }
        /// <summary>
        /// Détermine le code pays et le nombre de décimales pour une monnaie donnée
        /// </summary>
        public void SetCodePaysAndDecimalesForMonnaie()
        {
            // Passes strDecimalisation by reference, so the library may replace the instance; it
            // must already exist before this call.
            ClassesDAO.Library.SetCodePaysAndDecimalesForMonnaieDec(ref strDecimalisation);
        }
        /// <summary>
        /// Initialisation de la structure des clefs étrangères des tables en synchro
        /// </summary>
        /// <param name="lNbreEltsFKArg"> nombre de clefs étrangères de la table en synchro</param>
        public void InitializeStruFK(int lNbreEltsFKArg)
        {
            // The list always holds four descriptors, whatever the argument; InitializeStruFK(2)
            // gives a count of 2 with four entries. Each call replaces the list and drops the
            // earlier entries.
            lNbreEltsFK = lNbreEltsFKArg;
            strFK = new List<StruFK>() { new StruFK(), new StruFK(), new StruFK(), new StruFK() };
        }
        /// <summary>
        /// Resets only the two field-name lists and their counts; the foreign-key list is reset by
        /// InitializeStruFK.
        /// </summary>
        public void RazTabFieldsAndFK()
        {
            szTabFieldsNoBoolean = new List<string>();
            szTabFieldsBoolean = new List<string>();
            lNbreFieldsNoBoolean = 0;
            lNbreFieldsBoolean = 0;
        }
        /// <summary>
        /// Initialise la structure pour synchronisation, les objets de classe recordset
        /// </summary>
        public void Initialize()
        {
            // strArg is built with the context objects before its own Initialize runs.
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFieldsFKSync = new StruFieldsFKSync();

            // Initialisation des structures
            strArg.Initialize();
            strFieldsFKSync.Initialize();

            // Initialisation des recordsets
            rcdADOSqlSrvrAdd = new Recordset();
            rcdADOSqlSrvrEdit = new Recordset();
            rcdADOMdb = new Recordset();
            rcdADODest = new Recordset();

            // Initialisation des Connections
            this.cnnMdb = new Connection();
            this.cnnComptaMdb = new Connection();

            // Initialisation des structures
            strPrd = new TableProduits();
            strPte = new TableProduitTer();
            strPra = new TableProduitAutre();
            strCaf = new TableCategorieFamille();
            strFam = new TableFamille();
            strFamNew = new TableFamille();

            strMic = new TableMissionCode();
            strPteBis = new TableProduitTer();
            strPraBis = new TableProduitAutre();
            strCac = new TableCategorieComptable();
            strJalterio = new TableParametreGI();
            strPrdMetierNam = new TableProduits();
            strPrdFranchiseNam = new TableProduits();
            strPrdTypeIntervNam = new TableProduits();
            strPrdSalairesNam = new TableProduits();
            strPrdTranchesCANam = new TableProduits();
            strPrdActGenNam = new TableProduits();
            strPrdFiliereNam = new TableProduits();
            strPrdEtatDevisNam = new TableProduits();
            strPrdValorProdRegrpt = new TableProduits();
            strPrdTypeFactureNam = new TableProduits();
            strPrdTypeEcritureNam = new TableProduits();

            // Both accounting lines receive this instance's context objects.
            LigneComptableTRA = new LigneComptableTRA(ArgumentsDAO, ClassesDAO);
            LigneComptableTRASuivante = new LigneComptableTRA(ArgumentsDAO, ClassesDAO);
            this.lLastNoEnregReadTRA = 0;
            this.lLastNoEnregReadIsacompta = 0;

            this.strCafMetierNam = new TableCategorieFamille();
            this.strCafFranchiseNam = new TableCategorieFamille();
            this.strCafTypeIntervNam = new TableCategorieFamille();
            this.strCafSalairesNam = new TableCategorieFamille();
            this.strCafTranchesCANam = new TableCategorieFamille();
            this.strCafActGenNam = new TableCategorieFamille();
            this.strCafFiliereNam = new TableCategorieFamille();
            this.strCafSignetNam = new TableCategorieFamille();
            this.strCafEtatDevisNam = new TableCategorieFamille();
            this.strCafValorProdRegrpt = new TableCategorieFamille();
            this.strCafTypeFactureNam = new TableCategorieFamille();
            this.strCafTypeEcritureNam = new TableCategorieFamille();

            // Starts with no add or edit mode chosen.
            this.enumAddEditSyncOlg = EnumAddEditSyncOlg.None;

            // Décimalisation
            strDecimalisation = new StruDecimalisation();
            strDecimalisation.Initialize();
            SetCodePaysAndDecimalesForMonnaie();

            this.bRechCafForDec = false;

            // These run last: the field lists end up empty and strFK holds four fresh descriptors
            // with lNbreEltsFK at 0.
            RazTabFieldsAndFK();
            InitializeStruFK(0);

        }
    }
}
