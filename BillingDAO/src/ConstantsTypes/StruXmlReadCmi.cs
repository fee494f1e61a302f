/*
 * Holds the working state for several billing routines: imports, a database synchronisation, table
 * merges and statements with mail sending. The state lives in plain classes with public fields
 * that callers fill and read directly. The larger classes take an ArgumentsDAO and a ClassesDAO in
 * their constructor and keep them privately. They allocate most of their sub-structures,
 * recordsets and table rows only in Initialize, so Initialize has to run before those fields are
 * used. Nested StruRcdDest helpers each receive a short table prefix when initialised. The two
 * DAO-based classes create a DBEngine in the constructor and open or close its first workspace on
 * demand, guarded by a flag.
 */
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using CalneLia.BillingCore.ConstantsTypes;
using LanvaFen.Tools;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Groups the state used while reading this data set: XML and argument sub-structures,
    /// destination-record helpers, table rows, ADODB recordsets and a connection, counters and
    /// feature flags. The constructor only stores the two control objects, so every reference field
    /// stays null until Initialize runs.
    /// </summary>
    public class StruXmlReadCmi
    {
        // déclarations des Types de Variables Structures...
        public StruArg strArg;
        public StruXmlReadTP strXmlReadTP;
        public StruXmlWriteTP strXmlWriteTP;
        public StruXMLTPModeDeconnecte strXMLTPMultisite;
        public StruGi2SaisieDeconnecteeXml strGi2SaisieDeconnecteeXml;
        public StruEECalendar strEECalendar;
        public StruZentera strZentera;
        public StruImpFactXls strImpFactXls;
        public CalneLia.BillingCore.Database.StruReadXml strReadXml;
        public CalneLia.BillingCore.ConstantsTypes.StruDatasEnteteXml strDatasEnteteXml;
        public CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01;

        public string vszCodeCollaboSiteAmi;
        public string vszPathNameBddMdbSvr;
        public string vszPathBaseCollaboSvr;
        public string vszPathPermamentFilesCmi;

        /// <summary>
        /// Initialize sets this back to null without closing it. Whoever opened the writer has to
        /// close it, because dropping the reference does not flush a StreamWriter's buffer.
        /// </summary>
        public StreamWriter SwFileFileASupprimer;

        public string szCodeAppliImportTemps;

        /// <summary>
        /// Neither the constructor nor Initialize sets this, so it reads false until a caller
        /// assigns it.
        /// </summary>
        public bool bSqlServer;

        /// <summary>
        /// None of these existence flags is touched by the constructor or Initialize. They start
        /// false, and a later call to Initialize does not clear values a caller has set.
        /// </summary>
        public bool bRechFieldProNoEnregTacExists;
        public bool bRechFieldProNoEnregCoaExists;
        public bool bRechFieldProDateFacturationUlterieureExists;
        public bool bRechFieldProLigneAFacturerAnpExists;
        public bool bRechFieldProJustificatifFMExists;
        public bool bRechFieldProCommentaireFacturationExists;
        public bool bRechFieldProLibelleProduitExists;
        public bool bRechFieldProForfaitActiviteExists;

        //Déclarations des Types de Variables ADODB...
        public ADODB.Recordset rcdProdMdb03;
        /// <summary>
        /// Initialize creates these recordsets and the connection below as fresh, unopened ADODB
        /// objects. Each call replaces the previous instances without closing them.
        /// </summary>
        public ADODB.Recordset rcdPmdMdb03;
        public ADODB.Recordset rcdAmiMdb03;
        public ADODB.Recordset rcdProXml01;

        public ADODB.Recordset rcdTimOrig;
        public ADODB.Recordset rcdTirOrig;

        public ADODB.Connection cnnMdbXml;

        //Déclarations des Types de Variables booléennes...
        public bool bBddOpenGiTempsMdbADO;

        //Déclarations des Types de Variables entières...
        public int lCpteur;
        /// <summary>
        /// These counters and record numbers start at 0 and are not reset by Initialize, so values
        /// from an earlier run carry over unless a caller zeroes them.
        /// </summary>
        public int lCpteurBis;
        public int lCpteurAdd;
        public int lEcartCpteur;

        public int lNoFileAmiCmiXml;

        public int lNoEnregTim;
        public int lNoEnregTci;

        //Déclarations des Types de Variables RcdDest......
        public StruRcdDest strRcdDestTim;
        /// <summary>
        /// In Initialize, each destination helper receives the three letters that end its field
        /// name as its table prefix; for example, strRcdDestTim gets "tim" and strRcdDestThc gets
        /// "thc".
        /// </summary>
        public StruRcdDest strRcdDestTir;
        public StruRcdDest strRcdDestPrt;
        public StruRcdDest strRcdDestTpr;
        public StruRcdDest strRcdDestTco;
        public StruRcdDest strRcdDestTci;
        public StruRcdDest strRcdDestThc;

        //Types de Variables Tables...
        public TableTempImportMP100 strTim;
        /// <summary>
        /// Initialize allocates these row objects empty but calls no Initialize on them.
        /// </summary>
        public TableTempRIB strTir;
        public TableChgtMission strCmi;
        public TableTempProd strPrt;
        public TableTempCollabo strTco;

        //*******************************************************************************

        //Objet de controles...
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Both control objects are kept from the constructor and passed on to every sub-structure
        /// built with them, so all of those share the same ArgumentsDAO and ClassesDAO instances.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        //Constructeur parametré de la Classe......
        public StruXmlReadCmi(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Allocations
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        // Initialisation...
        public void Initialize()
        {
            // Initialize works in passes: it allocates every object, then calls each structure's
            // own Initialize, then creates the ADODB objects and sets the import code. Calling it
            // again discards all previous objects and builds new ones.
            this.SwFileFileASupprimer = null;
            //Allocation des types de variables structures...
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            // StruArg, StruZentera and StruImpFactXls are built with the control objects; the
            // other structures in this group take no arguments.
            strXmlReadTP = new StruXmlReadTP();
            strXmlWriteTP = new StruXmlWriteTP();
            strXMLTPMultisite = new StruXMLTPModeDeconnecte();
            strGi2SaisieDeconnecteeXml = new StruGi2SaisieDeconnecteeXml();
            strEECalendar = new StruEECalendar();
            strZentera = new StruZentera(ArgumentsDAO, ClassesDAO);
            strImpFactXls = new StruImpFactXls(ArgumentsDAO, ClassesDAO);
            strReadXml = new CalneLia.BillingCore.Database.StruReadXml();
            strDatasEnteteXml = new CalneLia.BillingCore.ConstantsTypes.StruDatasEnteteXml();
            strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            //**********************************************************************************
            //Allocations des types de variables RCDDest...
            strRcdDestTim = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTir = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestPrt = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTpr = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestThc = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTco = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTci = new StruRcdDest(ArgumentsDAO, ClassesDAO);

            //Allocation des variables de type Table...
            strTim = new TableTempImportMP100();
            strTir = new TableTempRIB();
            strCmi = new TableChgtMission();
            strPrt = new TableTempProd();
            strTco = new TableTempCollabo();

            // Second pass: each structure's Initialize runs only after every structure has been
            // allocated.
            strArg.Initialize();
            strXmlReadTP.Initialize();
            strXmlWriteTP.Initialize();
            strXMLTPMultisite.Initialize();
            strGi2SaisieDeconnecteeXml.Initialize();
            strEECalendar.Initialize();
            strZentera.Initialize();
            strImpFactXls.Initialize();
            strReadXml.Initialize();
            strDatasEnteteXml.Initialize();
            strFiltrePrcp01.Initialize();

            //Initialisation des types de variables RCDDest...
            strRcdDestTim.Initialize("tim");
            strRcdDestTir.Initialize("tir");
            strRcdDestPrt.Initialize("prt");
            strRcdDestTpr.Initialize("tpr");
            strRcdDestTco.Initialize("tco");
            strRcdDestTci.Initialize("tci");
            strRcdDestThc.Initialize("thc");

            //Allocations des types de variables ADODB...
            rcdProdMdb03 = new ADODB.Recordset();
            rcdPmdMdb03 = new ADODB.Recordset();
            rcdAmiMdb03 = new ADODB.Recordset();
            rcdProXml01 = new ADODB.Recordset();

            rcdTimOrig = new ADODB.Recordset();
            rcdTirOrig = new ADODB.Recordset();

            cnnMdbXml = new ADODB.Connection();

            // This fixed code is the only string field Initialize assigns; the vsz path and code
            // fields are left for callers to fill.
            szCodeAppliImportTemps = "IMPORT_TEMPS";
        }
    }

    /// <summary>
    /// Holds the DAO databases, workspace and recordsets, open-state flags and argument structures
    /// for a synchronisation. Unlike most holders here, its constructor does real work: it creates
    /// the DAO engine and clears the open flags. Initialize only builds the argument and filter
    /// structures and one ADODB recordset.
    /// </summary>
    public class StruSynchroMdb
    {
        //Déclarations des types de variables DAO...........
        public DAO.Database bddGiTempsMdbSvr;
        /// <summary>
        /// Nothing here creates or opens the DAO databases and recordsets; they stay null until
        /// assigned elsewhere, and both bBddOpen flags start false in the constructor.
        /// </summary>
        public DAO.Database bddGiTempsMdbPor;

        public DAO.Workspace DAOWorkSpace;

        public DAO.Recordset rcdDAOOrig;
        public DAO.Recordset rcdDAOProSvr;
        public DAO.Recordset rcdDAOProPort;
        public DAO.Recordset rcdDAOPmdPort;
        public DAO.Recordset rcdDAOAcrPort;
        public DAO.Recordset rcdDAOColSvr;
        public DAO.Recordset rcdDAOColPort;

        public DAO.Recordset rcdDAOPmdSvr;
        public DAO.Recordset rcdDAORechSvr;

        //Déclarations des types Rdc ADODB...
        public ADODB.Recordset rcdADODBPmdSql;

        //Déclarations des types de variables booléennes...
        public bool bBddOpenGiTempsMdbSvr;
        public bool bBddOpenGiTempsMdbPor;
        public bool bZoneTravOpenDAO;

        public bool bProGuidIsUniqueIdentifier;
        /// <summary>
        /// These three flags are not set here and keep their default false.
        /// </summary>
        public bool bSqlServer;
        public bool bStockageJustificatifFMInBddSql;

        //Déclarations des types de variables structures...
        public StruArg strArg;
        public CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01;

        //Déclarations des types de variables entières...
        public int lCpteur;
        public int lCpteurBis;

        //Déclarations des types de variables chaînes de caractères...
        public string szMessAff;

        //Objet de controles...
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// The engine is created once per instance in the constructor, and OpenDAOWorkSpace takes
        /// its workspaces from it.
        /// </summary>
        private DAO.DBEngine DAODBEngine { get; set; }
        //Constructeur parametré de la Classe......
        public StruSynchroMdb(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            //Allocation de variables de controles...
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            DAODBEngine = new DAO.DBEngine();

            //Initialisation des types de variables booléennes...
            bZoneTravOpenDAO = false;
            bBddOpenGiTempsMdbSvr = false;
            bBddOpenGiTempsMdbPor = false;
        }

        // Initialisation......
        public void Initialize()
        {
            //Allocation des types de variables structures...
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            // Initialize leaves the DAO engine, workspace and flags alone, so it can run before or
            // after OpenDAOWorkSpace without affecting an open workspace.
            strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();

            strArg.Initialize();
            strFiltrePrcp01.Initialize();

            rcdADODBPmdSql = new ADODB.Recordset();
        }

        // Open DAODBEngine non fait complétement dans Initialize !?
        public void OpenDAOWorkSpace()
        {
            // The flag makes repeated calls harmless: only the first call after construction, or
            // after a successful close, fetches Workspaces[0]; later calls do nothing.
            if (!bZoneTravOpenDAO)
            {
                // In DAO, index 0 is the engine's default workspace.
                DAOWorkSpace = DAODBEngine.Workspaces[0];
                bZoneTravOpenDAO = true;
            }
        }

        // Close DAO et BDD
        public void CloseZoneTravStruTravBddDAO()
        {
            // Close is attempted only when the flag says the workspace was opened here. If Close
            // throws, the flag is not reset because the assignment after it is skipped. The
            // exception then goes to the shared error routine, with this method's name read by
            // reflection.
            try
            {
                // Closing tables...
                if (bZoneTravOpenDAO)
                {
                    DAOWorkSpace.Close();
                    bZoneTravOpenDAO = false;
                }
            }
            catch (Exception ex)
            {
                // Traitment fichier d'erreurs
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, System.Reflection.MethodBase.GetCurrentMethod().Name, string.Empty,
                CalneLia.BillingCore.Database.EnumWithArgLineCmde.No, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
    }

    //Type de variables structures utilisés dans plusieurs classes......
    public class StruArgs
    {
        // Initialisation des variables...
        public string szArgumentApp;  // Arguments de CmdLine
        public List<StruOneArg> strTabTypeArgs;  // Tableau des arguments

        /// <summary>
        /// The constructor, not Initialize, creates the empty list and the empty command-line
        /// string, so a new instance is usable at once; Initialize does nothing.
        /// </summary>
        public StruArgs()
        {
            this.strTabTypeArgs = new List<StruOneArg>();
            this.szArgumentApp = string.Empty;
        }
        public void Initialize()
        {
        }
        /// <summary>
        /// Clone gives the copy its own list, so adding or removing arguments on one side does not
        /// change the other. The StruOneArg entries are still the same objects in both lists. For
        /// example, after Clone, setting the copy's strTabTypeArgs[0].szName also changes the
        /// original's first entry.
        /// </summary>
        public StruArgs Clone()  // pour la copie sans référence
        {
            StruArgs CloneStruArgs = (StruArgs)this.MemberwiseClone();
            CloneStruArgs.strTabTypeArgs = new List<StruOneArg>(this.strTabTypeArgs);   // véritable allocation
            return CloneStruArgs;
        }
    }

    /// <summary>
    /// Keeps the argument structures for a run by taking them from ArgumentsDAO when initialised.
    /// </summary>
    public class StruMouli
    {
        //***** Type de variables structures... *****
        public StruArg strArg;
        public StruArgs strArgs;

        //Objet de controles...
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        //Constructeur parametré de la Classe.............
        public StruMouli(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            //Allocation de variables de controles...
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        public void Initialize()
        {
            // Fresh structures are built and initialised, then both fields are assigned from
            // ArgumentsDAO. After this call, strArgs refers to the very object ArgumentsDAO holds,
            // so list changes made through either one are seen by both.
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strArgs = new StruArgs();

            // Initializations
            strArg.Initialize();
            strArgs.Initialize();

            // Affectation avec l'objet Arguments--------
            this.strArg = ArgumentsDAO.strArg;
            this.strArgs = ArgumentsDAO.strArgs;
        }

        /// <summary>
        /// MemberwiseClone copies field values only, so the clone keeps the same strArgs object and
        /// the same control objects as the original; unlike StruArgs.Clone, no list is duplicated.
        /// </summary>
        public StruMouli Clone()  // pour la copie sans référence
        {
            return (StruMouli)this.MemberwiseClone();
        }
    }
    /// <summary>
    /// One argument entry as stored in StruArgs.strTabTypeArgs.
    /// </summary>
    public class StruOneArg
    {
        //Type de variables structures utilisés dans plusieurs classes......
        public string szName;

        public EnumArgForExportDossier EnumArgForExportDossier;

        public EnumCopieTableLancerDepuisExpDossCoa EnumCopieTableLancerDepuisExpDossCoa;

        public bool bWithGuillemets;
        public string szValeurArgument;

        // Déclaration de fonction de Clonage................
        public StruOneArg Clone()  // pour la copie sans référence
        {
            return (StruOneArg)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// A plain parameter holder. Its nullable fields can be left unset and remain null until
    /// assigned.
    /// </summary>
    public class StruAffecterAcomptesMaroc
    {
        public string szCodeGroupe;
        public string szCodeDossier;
        public DateTime? vDateDebutFacture;
        public DateTime? vDateFinFacture;
        public int? vlNoEnregFacture;

        public EnumAffecterAcomptesMaroc enumAffecterAcomptesMaroc;  // 000 - Non Effectué | 001 - Affecter acomptes | 002 - Affecter acomptes et créer acomptes si nécessaire

        public double? vlfxtMontantMinimum;
        public double? vlfxtMontantMaximum;
        /// <summary>
        /// Initialize does not set this field, so it stays 0 unless assigned.
        /// </summary>
        public int lNbDecimalesMontantMinMax;

        public string szLibelleAcompteDevise;

        /// <summary>
        /// Initialize resets only the action choice. Every other field keeps what it held, so
        /// reusing an instance can carry over codes, dates and amounts from an earlier run.
        /// </summary>
        public void Initialize()
        {
            this.enumAffecterAcomptesMaroc = EnumAffecterAcomptesMaroc.ChoixNonEffectue;            
        }
    }

    /// <summary>
    /// One entry of StruFusionBases's key or supplementary field lists. Its Initialize does
    /// nothing, so the strings start null and lTypeLibelle starts at 0.
    /// </summary>
    public class StruOneFieldFusion
    {
        public string szFieldNameOrig;
        public string szFieldNameDest;
        public string szTypeField;
        public int lTypeLibelle; // Libellé 1 à erigr ... 15 Libelle 15 dans Fusion de bases
        public void Initialize()
        {                   
        }
    }

    /// <summary>
    /// Initialize does nothing here, so the strings stay null and iNumFileTxt stays 0 until a
    /// caller sets them.
    /// </summary>
    public class StruFileBULISalaries
    {
        // Déclarations des types de variables chaînes de caractères...
        public string szPathFileName;
        public string szCodeDossier;
        public int iNumFileTxt;
        public string szBuffer;
        public string vszMois;
        public string vszNombre;

        // Initialisation...
        public void Initialize()
        {
            // No initialisations for members
        }        
    }

    /// <summary>
    /// Holds an import's origin path, three configuration strings for the BULI files, a record
    /// counter, a destination helper for "prt", and the file and file-list helpers.
    /// </summary>
    public class StruImportDataAppliCoala
    {
        // Objet de controles...
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        // Déclarations des types de variables chaînes de caractères...
        public string szPathOrig;
        public string szCategorieBULISalaries;
        public string szPartOfFileNameBULISalaries;
        public string szCodeProduitBULISalaries;

        // Déclarations des types de variables Structures...
        public StruRcdDest strRcdDestPrt;

        // Déclarations des types de variables entières...
        public int lNoEnregTempProd;

        // Déclarations des types de variables structures...
        public StruArg strArg;
        public StruFileBULISalaries strFileBULISalaries;
        public StruLstWithTempFileListe strLstWithTempFileListe;


        // Constructeur parametré de la Classe..........
        public StruImportDataAppliCoala(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Allocation de variables de controles...
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        // Initialisation...
        public void Initialize()
        {
            // allocation des structures...
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            // This follows the same two-pass pattern as the other holders: it allocates all four
            // structures, then initialises them. strRcdDestPrt receives the same "prt" prefix as
            // in StruXmlReadCmi.
            strFileBULISalaries = new StruFileBULISalaries();
            strLstWithTempFileListe = new StruLstWithTempFileListe(ArgumentsDAO, ClassesDAO);
            strRcdDestPrt = new StruRcdDest(ArgumentsDAO, ClassesDAO);

            strArg.Initialize();
            strFileBULISalaries.Initialize();
            strLstWithTempFileListe.Initialize();
            strRcdDestPrt.Initialize("prt");
         }
    }

    /// <summary>
    /// Holds a DAO database and workspace, argument and filter structures, the state of a text
    /// output file, and several ADODB recordsets. Its DAO life cycle mirrors StruSynchroMdb: the
    /// engine is created in the constructor, and the workspace is opened on demand and closed under
    /// a flag. RensStruFiltrePrcp01 can replace the filter that Initialize built.
    /// </summary>
    public class StruMdbTorsania
    {
        // objet de controles...
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        //Déclarations des types de variables DAO...........
        public DAO.Database bddMdb;
        public DAO.Workspace DAOWorkSpace { get; set; }

        //Déclarations des types de variables booléenes...
        public bool bBddOpenMdbDAO;
        /// <summary>
        /// bBddOpenMdbDAO is cleared in the constructor and not changed by any method in this
        /// class; only bZoneTravOpenDAO follows the workspace.
        /// </summary>
        public bool bZoneTravOpenDAO;

        //Déclarations des types de variables chaînes de caractères...
        public string vszCodeEntite;
        public DateTime? vDateDebut;
        public DateTime? vDateFin;

        public string vszPathNameMdb;

        public bool bTesterAvecDossierArchives;
        public bool bTesterZone1Libre;

        public int iNumFileTxt;
        /// <summary>
        /// No method in this class sets these file fields, so they start as false, 0 and null.
        /// </summary>
        public bool bFileTxtOpen;
        public string szPathFileNameTxt;

        public int lNbreClientsSansZoneLibre1;

        //Déclarations des types de variables structures...
        public ADODB.Recordset rcdDosTxtSql;

        public ADODB.Recordset rcdDossierSql;
        public ADODB.Recordset rcdCollaboSql;
        public ADODB.Recordset rcdProduction;
        public ADODB.Recordset rcdOrigSql;

        //Déclaration du type StruArg--------
        public StruArg strArg;
        public CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01;

        // Déclarations des types de variables OLE...
        private DAO.DBEngine DAODBEngine { get; set; }

        // Constructeur parametré de la Classe..........
        public StruMdbTorsania(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Allocation de variables de controles...
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            DAODBEngine = new DAO.DBEngine();

            //Initialisation des types de variables booléennes...
            bZoneTravOpenDAO = false;
            bBddOpenMdbDAO = false;
        }

        /// <summary>
        /// This stores the given StruArg in strArg, then builds strFiltrePrcp01 through a library
        /// object constructed with ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR. The filter comes from
        /// ArgumentsDAO.strFiltrePrcp01, passed by ref so the call may also replace that shared
        /// value; strArgArg takes no part in it. Call this after Initialize, because Initialize
        /// replaces both fields.
        /// </summary>
        public void RensStruFiltrePrcp01(StruArg strArgArg)
        {
            strArg = strArgArg;

            CalneLia.BillingCore.Database.AppliFiltrePrcp01 clAppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            strFiltrePrcp01 = clAppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }

        // Initialisation...
        public void Initialize()
        {
            //Allocation des types structures...
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            // Initialize rebuilds the argument and filter structures and five fresh, unopened
            // recordsets, replacing earlier ones without closing them. The DAO engine, workspace
            // and flags are left untouched.
            strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();

            strArg.Initialize();
            strFiltrePrcp01.Initialize();

            // Initialisation des types Rdc ADODB...
            rcdDosTxtSql = new ADODB.Recordset();

            rcdDossierSql = new ADODB.Recordset();
            rcdCollaboSql = new ADODB.Recordset();
            rcdProduction = new ADODB.Recordset();
            rcdOrigSql = new ADODB.Recordset();
        }

        //Open DAODBEngine non fait complètement dans la procédure Initialize du StruMdbTorsania.....
        public void OpenDAOWorkSpace()
        {
            // This uses the same guard as StruSynchroMdb.OpenDAOWorkSpace: only the first call
            // made while the workspace is closed fetches Workspaces[0].
            if (!this.bZoneTravOpenDAO)
            {
                DAOWorkSpace = DAODBEngine.Workspaces[0];
                this.bZoneTravOpenDAO = true;
            }
        }

        // Close DAO et BDD
        public void CloseZoneTravStruTravBddDAO()
        {
            // As in StruSynchroMdb, a failing Close leaves bZoneTravOpenDAO true and is reported
            // through the shared error routine. The database held in bddMdb is not closed by this
            // method.
            try
            {
                // Closing tables...
                if (this.bZoneTravOpenDAO)
                {
                    DAOWorkSpace.Close();
                    this.bZoneTravOpenDAO = false;
                }
            }
            catch (Exception ex)
            {
                // Traitment fichier d'erreurs
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, System.Reflection.MethodBase.GetCurrentMethod().Name, string.Empty,
                CalneLia.BillingCore.Database.EnumWithArgLineCmde.No, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
    }

    /// <summary>
    /// Holds what a merge of an origin table into a destination table works with: key and
    /// supplementary field lists, lookup entries, table and alias names, text fragments such as a
    /// where clause, test file details, and an error destination helper.
    /// </summary>
    public class StruFusionBases
    {
        //Déclarations des types de variables List...
        public List<StruOneFieldFusion> strOneFieldFusionKey;
        public List<StruOneFieldFusion> strOneFieldFusionSuppl;
        public List<StruRechEnregFusion> strRechEnregFusion;

        //Déclarations des types de variables entiers...
        public int lNbreFieldsFusionKey;
        /// <summary>
        /// These counts are separate from the lists' Count, and nothing here keeps them in step;
        /// they start at 0.
        /// </summary>
        public int lNbreFieldsFusionSuppl;
        public int lNbreRechEnregFusion;

        //Déclarations des types de variables chaînes de caractères...
        public string szTableNameOrig;
        public string szTableNameDest;

        public string szAliasTableOrig;

        public string szFieldWithAliasOrig;
        public string szFieldsWithAliasOrig;
        public string szFieldWithoutAliasOrig;
        public string szFieldsWithoutAliasOrig;
        public string szFieldsWithoutAliasDest;

        public string szTypeFieldRechEnreg;
        public string szFieldNameOrigRechEnreg;
        public string szFieldNameDestRechEnreg;
        public string szClauseWhere;

        public string szListeFieldsOrig;
        public string szListeFieldsDest;

        public string szPathFileNameTest;
        public string szFileNameTest;

        //Déclarations des types de variables numériques...
        public int iNumFileTxt;

        //Déclarations des types de variables booléennes...
        public bool bCmiAmiInBaseDistante;

        //Déclarations des types de variables ADODB...
        public ADODB.Recordset rcdADO;

        //Déclaration des types de variables structures...
        public StruArg strArg;
        public StruRcdDest strRcdDestErr;

        //Déclaration des types de variables objets...
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        // Constructeur parametré de la Classe.........
        public StruFusionBases(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            //Allocation des variables de controles...
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // The lists are created in the constructor rather than in Initialize. Entries added
            // before Initialize therefore survive it, and a second Initialize does not clear them.
            strOneFieldFusionKey = new List<StruOneFieldFusion>();
            strOneFieldFusionSuppl = new List<StruOneFieldFusion>();
            strRechEnregFusion = new List<StruRechEnregFusion>();
        }

        // Initialisation...
        public void Initialize()
        {
            //Allocation des types de variables structures...
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strRcdDestErr = new StruRcdDest(ArgumentsDAO, ClassesDAO);

            strArg.Initialize();
            strRcdDestErr.Initialize("err");

            rcdADO = new ADODB.Recordset();

            // The origin alias is the only default text set here; the error helper gets the "err"
            // prefix, and the other strings remain null until built by a caller.
            szAliasTableOrig = "Comp01";
        }
    }

    /// <summary>
    /// One lookup entry of StruFusionBases.strRechEnregFusion. Its Initialize does nothing.
    /// </summary>
    public class StruRechEnregFusion
    {
        public string szTableNameEntete;
        public string szTableViewName;
        public string szFieldName;
        public void Initialize()
        {         
        }
    }


    /// <summary>
    /// Holds state for statements and reminders: ADODB recordsets, three destination helpers,
    /// amount, date and flag fields, address and title strings, filter and mail structures, and
    /// many table-row objects.
    /// </summary>
    public class StruRelevesRelances
    {
        // Déclarations des types de variables structures...
        public StruArg strArg;

        // Objet de controles...
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        // Déclarations des types de variables de fonctionnement ------
        public ADODB.Recordset rcdCpxADO;
        public ADODB.Recordset rcdLigADO;
        public ADODB.Recordset rcdFaeADO;
        public ADODB.Recordset rcdTerOrig;
        public ADODB.Recordset rcdTilOrig;
        public StruRcdDest strRcdDestTer;
        public StruRcdDest strRcdDestTrr;
        public StruRcdDest strRcdDestTil;

        /// <summary>
        /// Initialize never sets the amounts, dates and levels, so they are null after construction
        /// and keep their previous values when an instance is reused.
        /// </summary>
        public double? vlfDelaiReglement;

        public int lNoEnregTerTil;
        public int lNoEnregTrr;

        public string szCodeApplicationTerTrr;

        /// <summary>
        /// Initialize does not reset these flags and counters either; a caller processing several
        /// records in a row has to clear them itself.
        /// </summary>
        public bool bFactureExiste;
        public bool bLigneComptableOK;
        public bool bFactureExisteDansGroupe;
        public bool bExisteLigne;

        public bool bClientWithFactureExiste;
        public bool bClientWithFactureExisteDansGroupe;
        public bool bClientWithLignePriseEnCompte;
        public bool bPremierelectureLignesComptables;

        public double? vlfMontantFacture;
        public double? vlfMontantFactureDebit;
        public double? vlfMontantReglement;
        public double? vlfMontantPasRelancer;
        public double? vlfMontantImpaye;

        public int lNombreFactures;

        public DateTime? vDatePremiereFacture;
        public DateTime? vDateDernierReglement;
        public DateTime? vDateDerniereRelance;

        public int? vlNiveauRelance;

        public string vszTerAdrRue1;
        public string vszTerAdrRue2;
        public string vszTerAdrRue3;
        public string vszTerAdrCodePostal;
        public string vszTerAdrVille;
        public string vszTitreCiviliteClient;
        public string vszTitreCiviliteRspCab;
        public string vszNomRspCab;
        public string vszActiviteClient;

        public string vszTerLigneMillesimeFacture;
        public string vszLibelleEtatReleveRelance;

        public CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01;
        public CalneLia.BillingCore.ConstantsTypes.StruRelevesRelancesXml strRelevesRelancesXml;
        public StruRelRelParMail strRelRelParMail;
        public StruCiviliteDossier strCiviliteDossier;

        /// <summary>
        /// There are two parallel sets of dossier rows. The ones with the Entite suffix and the
        /// plain strDos, strDor, strDod and strDop are distinct objects of the same types, so
        /// filling one set never changes the other.
        /// </summary>
        public TableDossierLibelle strDolEntite;
        public TableDossiers strDosEntite;
        public TableDossierRelance strDorEntite;
        public TableDossierAutre strDodEntite;
        public TableDossierSuppl strDopEntite;

        public TableExercices strExeEntite;

        public TableFactureImpr strFai;
        public TableFactures strFac;
        public TableDossiers strDos;
        public TableDossierRelance strDor;
        public TableDossierAutre strDod;
        public TableDossierSuppl strDop;
        /// <summary>
        /// strDoq, strLig, strFae and strFai exist only in the plain set and have no Entite
        /// counterpart.
        /// </summary>
        public TableDossierQuatre strDoq;
        public TableLignesComptables strLig;
        public TableFactureEcheancier strFae;
        // Construcreur de la classe avec paramètres.......
        public StruRelevesRelances(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Allocations des variables de contrôles
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Initialize replaces both strArg and strFiltrePrcp01, so this method only takes effect
        /// when called after it.
        /// </summary>
        public void RensStruFiltrePrcp01(StruArg strArgArg)
        {
            strArg = strArgArg;

            CalneLia.BillingCore.Database.AppliFiltrePrcp01 clAppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // Same pattern as StruMdbTorsania: the filter is built from ArgumentsDAO.strFiltrePrcp01,
            // passed by ref, and the strArg argument is only stored.
            strFiltrePrcp01 = clAppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }

        // Initialisation...
        public void Initialize()
        {
            // Initialize allocates everything first, then initialises the structures and helpers.
            // The table rows get no Initialize call, and the recordsets are created last,
            // unopened, replacing any from an earlier call without closing them.
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            strRelevesRelancesXml = new CalneLia.BillingCore.ConstantsTypes.StruRelevesRelancesXml();
            strRelRelParMail = new StruRelRelParMail();
            strCiviliteDossier = new StruCiviliteDossier();

            strRcdDestTer = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTrr = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTil = new StruRcdDest(ArgumentsDAO, ClassesDAO);

            strDolEntite = new TableDossierLibelle();
            strDosEntite = new TableDossiers();
            strDorEntite = new TableDossierRelance();
            strDodEntite = new TableDossierAutre();
            strDopEntite = new TableDossierSuppl();

            strExeEntite = new TableExercices();

            strFac = new TableFactures();
            strDos = new TableDossiers();
            strDor = new TableDossierRelance();
            strDod = new TableDossierAutre();
            strDop = new TableDossierSuppl();
            strDoq = new TableDossierQuatre();
            strLig = new TableLignesComptables();
            strFae = new TableFactureEcheancier();
            strFai = new TableFactureImpr();

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strRelevesRelancesXml.Initialize();
            strRelRelParMail.Initialize();
            strCiviliteDossier.Initialize();

            // Each helper receives the three letters that end its field name, as in the other
            // holders: Ter gets "ter", Trr gets "trr" and Til gets "til".
            strRcdDestTer.Initialize("ter");
            strRcdDestTrr.Initialize("trr");
            strRcdDestTil.Initialize("til");

            rcdCpxADO = new ADODB.Recordset();
            rcdLigADO = new ADODB.Recordset();
            rcdFaeADO = new ADODB.Recordset();
            rcdTerOrig = new ADODB.Recordset();
            rcdTilOrig = new ADODB.Recordset();
        }
    }

    /// <summary>
    /// Holds two dossier rows and two mail rows, a sending switch, a record number, a mail string,
    /// an account code, an amount, default PDF path and file name, and an application code.
    /// </summary>
    public class StruRelRelParMail
    {
        //variables structures utilisées dans plusieurs classes...
        public TableDossiers strDosEntite;
        public TableDossierMail strDmaEntite;
        public TableDossiers strDosDossier;
        public TableDossierMail strDmaDossier;


        //Déclarations des types de variables booléennes...
        public bool bEnvoiParMailFrm;

        //Déclarations des types de variables de fonctionnement...
        public int? vlNoEnregDosDossier;

        /// <summary>
        /// Initialize leaves szMailDossier alone, so it keeps its value across re-initialisation
        /// while szCompteClient and the other working fields are cleared.
        /// </summary>
        public string szMailDossier;
        public string szCompteClient;

        public double? vlfMontantRelance;

        public string szPathDefaultForPdf;
        public string szFileNameDefaultForPdf;

        public string szCodeAppliRelRel;

        /// <summary>
        /// Initialize replaces the four rows with new empty objects and explicitly clears the
        /// working fields. Calling it again therefore resets an instance, except for szMailDossier.
        /// </summary>
        public void Initialize()
        {
            //variables structures utilisées dans plusieurs classes...
            strDosEntite = new TableDossiers();
            strDmaEntite = new TableDossierMail();
            strDosDossier = new TableDossiers();
            strDmaDossier = new TableDossierMail();

            //Initialisation des types de variables booléennes...
            bEnvoiParMailFrm = false;

            //Initialisation des types de variables de fonctionnement...
            vlNoEnregDosDossier = null;

            szCompteClient = null;

            vlfMontantRelance = null;

            szPathDefaultForPdf = null;
            szFileNameDefaultForPdf = null;

            // This fixed application code is restored on each call to Initialize.
            szCodeAppliRelRel = "REL_REL_MAIL";
        }
    }
}
