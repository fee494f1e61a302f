/*
 * Holds the working state for five processing jobs: quote documents built through Word and Open
 * XML, entity and collaborator history grids, dossier archiving, billing-element breaks and budget
 * reports. Each class is built with the shared ArgumentsDAO and ClassesDAO, which it only stores.
 * Initialize must then run before use: it creates the sub-structures and calls their own
 * Initialize, creates StruRcdDest objects tagged with short codes, opens no data but creates empty
 * ADODB Recordsets, and resets chosen flags and counters. Four of the classes then take caller
 * arguments and a filter through RensStruFiltrePrcp01, which must follow Initialize because
 * Initialize replaces strArg and strFiltrePrcp01.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ADODB;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.ConstantsTypes;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Public state bag for building a quote or mission letter document, mixing Word interop
    /// handles, Open XML elements, table rows, recordsets and output paths; callers read and write
    /// its fields directly.
    /// </summary>
    public class StruDatasDevisWord
    {
        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public StruDatasForDevisPM strDatasForDevisPM;
        public StruDatasForLettMissOld strDatasForLettMissOld;
        public StruDatasForPreImprSepa strDatasForPreImprSepa;
        public StruCiviliteDossier strCiviliteDossier;
        public StruErrConvertPdf strErrConvertPdf;
        /// <summary>
        /// Word interop application handle; Initialize sets bOpenedApplicationWord to false but
        /// does not touch this reference, so a reused instance can still point to an earlier
        /// Application.
        /// </summary>
        public Microsoft.Office.Interop.Word.Application oWord;
        public bool bOpenedApplicationWord;
        /// <summary>
        /// Word interop document handle; Initialize resets bOpenedDocumentWord only, not this
        /// reference.
        /// </summary>
        public Microsoft.Office.Interop.Word.Document oDoc;
        public bool bOpenedDocumentWord;
        /// <summary>
        /// Open XML package for the document; like the element fields below, Initialize never
        /// assigns it, so it is null after construction and Initialize.
        /// </summary>
        public WordprocessingDocument docXml;
        public BookmarkStart curBookMark;
        /// <summary>
        /// Starts at zero through the field initializer only; Initialize does not reset it, so a
        /// reused instance keeps the count from the previous run.
        /// </summary>
        public int lCpteurLineInTableCell = 0;
        public FieldChar fldChar;
        public Run runToAdd;
        public Paragraph par;
        /// <summary>
        /// Neither this list nor bParToAddMergedFieldsIsNull is created here, so both are null
        /// until some caller assigns them.
        /// </summary>
        public List<Paragraph> parToAddMergedFields;
        public List<bool> bParToAddMergedFieldsIsNull;
        public Paragraph parToAdd;
        public TableCell tc;
        public TableRow tr;
        public Table t;
        public TableCell cell;
        public TableCell tace;
        /// <summary>
        /// The FontSize and RunFonts fields are not set by Initialize; bFontSizeExists and
        /// bRunFontsExists are the flags Initialize resets to false.
        /// </summary>
        public FontSize fsRech;
        public RunFonts rfRech;
        public FontSize fsForCheckBox;
        public FontSize fsForLibellePrestation;
        public RunFonts rfForLibellePrestation;
        public FontSize fsForLibellePeriodicite;
        public RunFonts rfForLibellePeriodicite;
        public FontSize fsForParagraphCurrBookMark;
        public RunFonts rfForParagraphCurrBookMark;
        /// <summary>
        /// Of the Tables objects, only strTablesMission gets an Initialize call; the others are
        /// only constructed in Initialize.
        /// </summary>
        public Tables.StruTablesMission strTablesMission;
        public Tables.TableDossierCompteClient strDcc;
        public Tables.TableDevisDateLM strDdl;
        public Tables.TableDevisLMMission strDmm;
        public Tables.TableCategorieComptable strCac;
        public Tables.TableCategorieFamille strCaf;
        public Tables.TableDevisDocumentFiliere strDef;
        public Tables.TableDevisFiliereEtatDevis strDfe;
        /// <summary>
        /// Two separate NAF label rows, one for the dossier and one for the entity, so filling one
        /// never overwrites the other.
        /// </summary>
        public Tables.TableLibelleNAF strLnaDossier;
        public Tables.TableLibelleNAF strLnaEntite;
        public Tables.TablePeriodicite strMbu;
        public Tables.TableCategorieFamille strCafDdl;
        /// <summary>
        /// Product rows come in groups of three types (TableProduits, TableProduitTer,
        /// TableProduitAutre), one group each for filiere, dossier legal form, entity legal form,
        /// payment mode and software.
        /// </summary>
        public Tables.TableProduits strPrdFiliereNam;
        public Tables.TableProduitTer strPteFiliereNam;
        public Tables.TableProduitAutre strPraFiliereNam;
        public Tables.TableProduits strPrdFormeJuridiqueDossier;
        public Tables.TableProduitTer strPteFormeJuridiqueDossier;
        public Tables.TableProduitAutre strPraFormeJuridiqueDossier;
        public Tables.TableProduits strPrdFormeJuridiqueEntite;
        public Tables.TableProduitTer strPteFormeJuridiqueEntite;
        public Tables.TableProduitAutre strPraFormeJuridiqueEntite;
        public Tables.TableProduits strPrdModeRegltNam;
        public Tables.TableProduitTer strPteModeRegltNam;
        public Tables.TableProduitAutre strPraModeRegltNam;
        public Tables.TableProduits strPrdLogicielNam;
        public Tables.TableProduitTer strPteLogicielNam;
        public Tables.TableProduitAutre strPraLogicielNam;
        public Tables.TableParametreGI strJalterio;
        public int lNoMergedField;
        public int lNoClientAssocie;
        public string szCurrentBookMark;
        public string szNamePrinterPDFCreator;
        public string szChoixConverterPdf;
        public string szPathDestinationPdfOrDoc;
        public string szFileNameDestinationPdf;
        public string szFileNameDestinationDoc;
        public string szPathFileNameDocumentDotDevisPresentation;
        public string szPathFileNameDocumentDocDevisPresentation;
        public string szPathFileNameDocumentPdfDevisPresentation;
        public bool bBookMarkExists;
        public bool bNewRowExists;
        public bool bFontSizeExists;
        public bool bRunFontsExists;
        public bool bLettreMissionNew;
        public bool bLettreMissionOld;
        public bool bPreImprimeSepa;
        public string szPathFileNameDocumentDocForPDFCreatorOrMicrosoftWord;
        public int iTypeEditionSignetsDocWord;
        /// <summary>
        /// Initialize sets lSleepTime to 250 and lMaxTime to 6; neither is changed anywhere in this
        /// class.
        /// </summary>
        public int lSleepTime;
        public int lMaxTime;
        /// <summary>
        /// These four recordsets are created empty in Initialize; nothing here opens them.
        /// </summary>
        public ADODB.Recordset rcdDdlClie;
        public ADODB.Recordset rcdDdlAss;
        public ADODB.Recordset rcdDdlMic;
        public ADODB.Recordset rcdOrigTie;

        /// <summary>
        /// Destination record helper created in Initialize and initialized with the code "tdd"; its
        /// counter lNoEnregTdd is never set by this class.
        /// </summary>
        public LibrariesBdd.StruRcdDest strRcdDestTdd;
        public int lNoEnregTdd;
        /// <summary>
        /// Same pattern with the code "tie"; lNoEnregTie is left at its default by Initialize.
        /// </summary>
        public LibrariesBdd.StruRcdDest strRcdDestTie;
        public int lNoEnregTie;
        public string szListePathFileNamePdf;
        public string szPathFileNamePdf;
        public string szPathRechDoss;

        /// <summary>
        /// Dependencies passed to the constructor and reused by Initialize and RensStruFiltrePrcp01
        /// to build StruArg, StruRcdDest and the filter.
        /// </summary>
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Only stores the two dependencies; every sub-structure stays null until Initialize runs.
        /// </summary>
        public StruDatasDevisWord(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Replaces strArg with the argument as given, without Clone, unlike StruEtatBudget and
        /// StruEleFact, then rebuilds the filter.
        /// </summary>
        public void RensStruFiltrePrcp01(StruArg strArgArg)
        {
            strArg = strArgArg;

            // A new filter helper is built on each call from the connection data held by
            // ArgumentsDAO.
            AppliFiltrePrcp01 m_AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            // The filter on ArgumentsDAO is passed by ref, so the library call may also change
            // that shared field; its result replaces the filter created by Initialize.
            strFiltrePrcp01 = m_AppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }

        /// <summary>
        /// Creates every sub-structure first, then initializes them, then the StruRcdDest helpers,
        /// recordsets and defaults. Calling it again discards all these objects and gives new ones.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);

            strFiltrePrcp01 = new StruFiltrePrcp01();
            strDatasForDevisPM = new StruDatasForDevisPM();
            strDatasForLettMissOld = new StruDatasForLettMissOld();
            strDatasForPreImprSepa = new StruDatasForPreImprSepa();
            strErrConvertPdf = new StruErrConvertPdf();

            strCiviliteDossier = new StruCiviliteDossier();
            strTablesMission = new Tables.StruTablesMission();
            strDcc = new Tables.TableDossierCompteClient();
            strDmm = new Tables.TableDevisLMMission();
            strDdl = new Tables.TableDevisDateLM();
            strCac = new Tables.TableCategorieComptable();
            strCaf = new Tables.TableCategorieFamille();
            strDef = new Tables.TableDevisDocumentFiliere();
            strDfe = new Tables.TableDevisFiliereEtatDevis();
            strLnaDossier = new Tables.TableLibelleNAF();
            strLnaEntite = new Tables.TableLibelleNAF();
            strMbu = new Tables.TablePeriodicite();
            strCafDdl = new Tables.TableCategorieFamille();
            strPrdFiliereNam = new Tables.TableProduits();
            strPteFiliereNam = new Tables.TableProduitTer();
            strPraFiliereNam = new Tables.TableProduitAutre();
            strPrdFormeJuridiqueDossier = new Tables.TableProduits();
            strPteFormeJuridiqueDossier = new Tables.TableProduitTer();
            strPraFormeJuridiqueDossier = new Tables.TableProduitAutre();
            strPrdFormeJuridiqueEntite = new Tables.TableProduits();
            strPteFormeJuridiqueEntite = new Tables.TableProduitTer();
            strPraFormeJuridiqueEntite = new Tables.TableProduitAutre();
            strPrdModeRegltNam = new Tables.TableProduits();
            strPteModeRegltNam = new Tables.TableProduitTer();
            strPraModeRegltNam = new Tables.TableProduitAutre();
            strPrdLogicielNam = new Tables.TableProduits();
            strPteLogicielNam = new Tables.TableProduitTer();
            strPraLogicielNam = new Tables.TableProduitAutre();
            strJalterio = new Tables.TableParametreGI();

            // Initialize calls are made only after all objects exist, in the same order they were
            // created.
            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strDatasForDevisPM.Initialize();
            strDatasForLettMissOld.Initialize();
            strDatasForPreImprSepa.Initialize();
            strErrConvertPdf.Initialize();
            strCiviliteDossier.Initialize();
            strTablesMission.Initialize();

            // Both destination helpers share the stored dependencies and differ only in the code
            // passed to Initialize.
            strRcdDestTdd = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTie = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTdd.Initialize("tdd");
            strRcdDestTie.Initialize("tie");

            rcdDdlClie = new Recordset();
            rcdDdlAss = new Recordset();
            rcdDdlMic = new Recordset();
            rcdOrigTie = new Recordset();

            // Not every path is reset: szPathFileNameDocumentPdfDevisPresentation,
            // szPathDestinationPdfOrDoc and the destination file names keep their earlier values
            // on a reused instance.
            szPathFileNameDocumentDotDevisPresentation = "";
            szPathFileNameDocumentDocDevisPresentation = "";
            bOpenedApplicationWord = false;
            bOpenedDocumentWord = false;
            bBookMarkExists = false;
            bNewRowExists = false;
            bFontSizeExists = false;
            bRunFontsExists = false;
            szNamePrinterPDFCreator = "";
            szChoixConverterPdf = "";
            szPathFileNameDocumentDocForPDFCreatorOrMicrosoftWord = "";
            bLettreMissionNew = false;
            bLettreMissionOld = false;
            bPreImprimeSepa = false;
            // Fixed defaults set on every Initialize call; see the fields for how they pair.
            lMaxTime = 6;
            lSleepTime = 250;
            szPathRechDoss = "";
        }
    }

    /// <summary>
    /// State for the history screens of collaborators and entities: the tree, five grids, two
    /// context menus, per-grid built and modified flags, selection codes and five destination
    /// helpers.
    /// </summary>
    public class StruDatasHistoEntCol
    {
        public StruArg strArg;
        public string szReqSql;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public StruOneLineHistoCol strOneLineHistoCol;
        public StruOneLineHistoQualif strOneLineHistoQualif;
        public StruOneLineHistoPuisFiscVeh strOneLineHistoPuisFiscVeh;
        public StruOneLineHistoEnt strOneLineHistoEnt;
        public StruOneLineOrdreRegleEnt strOneLineOrdreRegleEnt;
        /// <summary>
        /// The tree, grids and context menus are never created here; they stay null until a caller
        /// assigns the real controls.
        /// </summary>
        public TreeView trvTreeView;
        public Libraries.CustomDataGridView grdDataGridHistoCol;
        public Libraries.CustomDataGridView grdDataGridHistoEnt;
        public Libraries.CustomDataGridView grdDataGridOrdreRegle;
        public Libraries.CustomDataGridView grdDataGridHistoQual;
        public Libraries.CustomDataGridView grdDataGridHistoPuissFiscaleVehic;
        /// <summary>
        /// Initialize resets these five modified flags to false along with the five built flags
        /// below.
        /// </summary>
        public bool bModifDataGridHistoCol;
        public bool bModifDataGridHistoEnt;
        public bool bModifDataGridOrdreRegle;
        public bool bModifDataGridHistoQual;
        public bool bModifDataGridHistoPuissFiscaleVehic;
        public ContextMenuStrip contextMenuQual;
        public ContextMenuStrip contextMenuPuissFiscaleVehic;
        /// <summary>
        /// bFactActPrevActivation, bReglesACRABULIActivation, bDroitsLectureSeule and
        /// bMotDePasseEntiteNull are not reset by Initialize, so a reused instance keeps their old
        /// values.
        /// </summary>
        public bool bFactActPrevActivation;
        public bool bReglesACRABULIActivation;
        public bool bDroitsLectureSeule;
        public bool bTableauHistoColConstruit;
        public bool bTableauHistoEntConstruit;
        public bool bTableauOrdreRegleConstruit;
        public bool bTableauHistoQualConstruit;
        public bool bTableauHistoPuissFiscaleVehicConstruit;
        public bool bMotDePasseEntiteNull;
        public string szCodeCollabo;
        public string szCodeEntite;
        public string szCodeQualification;
        /// <summary>
        /// Nullable so that no product record selected can be told apart from record number zero.
        /// </summary>
        public int? vlNoEnregPrdQual;
        public string szCodePuissFiscaleVehic;
        public int? vlNoEnregPrdPuissFiscaleVehic;
        public int lIndiceNodeEnt;
        public int lNoEnregTmp;

        /// <summary>
        /// Five destination helpers, initialized with the codes "tec", "tmp", "thc", "thd" and
        /// "tqa".
        /// </summary>
        public LibrariesBdd.StruRcdDest strRcdDestTec;
        public LibrariesBdd.StruRcdDest strRcdDestTmp;
        public LibrariesBdd.StruRcdDest strRcdDestThc;
        public LibrariesBdd.StruRcdDest strRcdDestThd;
        public LibrariesBdd.StruRcdDest strRcdDestTqa;
        public int lIndiceLigne;
        public ADODB.Recordset rcdRef;

        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }

        public StruDatasHistoEntCol(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Creates the argument, filter and one-line row structures, then initializes them before
        /// the destination helpers and flags; codes, counters and szReqSql are left as they were.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();

            strOneLineHistoCol = new StruOneLineHistoCol();
            strOneLineHistoQualif = new StruOneLineHistoQualif();
            strOneLineHistoPuisFiscVeh = new StruOneLineHistoPuisFiscVeh();
            strOneLineHistoEnt = new StruOneLineHistoEnt();
            strOneLineOrdreRegleEnt = new StruOneLineOrdreRegleEnt();

            strRcdDestTec = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTmp = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestThc = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestThd = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTqa = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strOneLineHistoCol.Initialize();
            strOneLineHistoQualif.Initialize();
            strOneLineHistoPuisFiscVeh.Initialize();
            strOneLineHistoEnt.Initialize();
            strOneLineOrdreRegleEnt.Initialize();

            strRcdDestTec.Initialize("tec");
            strRcdDestTmp.Initialize("tmp");
            strRcdDestThc.Initialize("thc");
            strRcdDestThd.Initialize("thd");
            strRcdDestTqa.Initialize("tqa");

            // The reference recordset is recreated empty on every call.
            rcdRef = new Recordset();
            bTableauHistoColConstruit = false;
            bTableauHistoEntConstruit = false;
            bTableauOrdreRegleConstruit = false;
            bTableauHistoQualConstruit = false;
            bTableauHistoPuissFiscaleVehicConstruit = false;
            bModifDataGridHistoCol = false;
            bModifDataGridHistoEnt = false;
            bModifDataGridOrdreRegle = false;
            bModifDataGridHistoQual = false;
            bModifDataGridHistoPuissFiscaleVehic = false;
        }

        /// <summary>
        /// Same as the quote class: assigns the argument directly and rebuilds the filter from
        /// ArgumentsDAO, whose own filter is passed by ref.
        /// </summary>
        public void RensStruFiltrePrcp01(StruArg strArgArg)
        {
            strArg = strArgArg;

            AppliFiltrePrcp01 m_AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            strFiltrePrcp01 = m_AppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }
    }

    /// <summary>
    /// State for dossier searches and archiving: path structures, date bounds, group path parts,
    /// message text, archive counters and one destination helper tagged "tdo".
    /// </summary>
    public class StruDossiersCoala
    {
        public StruArg strArg;
        public StruPathEntGrp strPathEntGrp;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public StruRcPathEnts strRcPathEnts;
        /// <summary>
        /// The v-prefixed fields are nullable values that Initialize never sets, so they stay null
        /// until a caller fills them.
        /// </summary>
        public string vszCodeDossierOlg;
        public DateTime? vDateDebutForOlg;
        public DateTime? vDateFinForOlg;
        public string vszCodeDossierSupprExo;
        public DateTime? vDateFinExoLimiteSupprExo;
        public string vszCodeDossierSupprIndicSociaux;
        public string szGroupeFacturationSel;
        public string szPathCompletGroupeDossier;
        public string szPathRestantGroupeDossier;
        public string szPathRacineGroupeDossier;
        public string szPathRechDoss;
        public string szFinMess;
        public string szSepMess;
        public bool bRechDossiersWithMessErreur;
        public int lNoEnregTdo;
        /// <summary>
        /// Initialize sets this to 3 on each call; other code reads it from here.
        /// </summary>
        public int? viGrpDosArchive;
        /// <summary>
        /// Initialize resets this and the two counters below to zero; bArchiverDossierInexistant is
        /// not reset.
        /// </summary>
        public int lNbreDossiersArchDesarch;
        public bool bArchiverDossierInexistant;
        public int lNbreDossiersArchives;
        public int lNbreDossiersInexistantDP;
        public LibrariesBdd.StruRcdDest strRcdDestTdo;

        public Recordset rcdDossiers;
        public Tables.TableDossiers strDos;

        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }

        public StruDossiersCoala(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        public void RensStruFiltrePrcp01(StruArg strArgArg)
        {
            strArg = strArgArg;

            AppliFiltrePrcp01 m_AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            strFiltrePrcp01 = m_AppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }

        /// <summary>
        /// Builds and initializes the path, filter and destination structures, resets the archive
        /// counters and group number, and creates an empty dossier recordset; strDos is only
        /// constructed.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strPathEntGrp = new StruPathEntGrp();
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strRcPathEnts = new StruRcPathEnts();

            strRcdDestTdo = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);
            strDos = new Tables.TableDossiers();

            strArg.Initialize();
            strPathEntGrp.Initialize();
            strFiltrePrcp01.Initialize();
            strRcPathEnts.Initialize();
            strRcdDestTdo.Initialize("tdo");
            lNbreDossiersArchDesarch = 0;
            lNbreDossiersArchives = 0;
            lNbreDossiersInexistantDP = 0;
            viGrpDosArchive = 3;
            rcdDossiers = new Recordset();
        }
    }

    /// <summary>
    /// State for billing-element break processing: source recordsets, break and row structures, the
    /// current dossier's nullable values and the decimal settings of the currency.
    /// </summary>
    public class StruEleFact
    {
        public string szQryWhere;
        public Recordset JeuCmaOrig;
        public Recordset rcdCmaOrig;
        public int lNoEnregTru;
        public int lCpteurBis;
        public int? vlNoEnregDosRupt;
        public string vszCodeDossier;
        public string vszNomDossier003;
        public string vszCompteClient;
        /// <summary>
        /// Nullable amounts, so that no amount known yet can be told apart from zero.
        /// </summary>
        public double? vlfMontantFacture;
        public double? vlfPrixBudgeteSurDossier;
        public string szCodeAppliEleFact;
        public bool bNoEnregMisOnFiltre;

        public LibrariesBdd.StruRcdDest strRcdDestTru;
        public StruRuptBclePro strRuptBclePro;
        public StruTpiRupt strTpiRupt;
        public StruEleFactRupt strEleFactRupt;
        public StruForTru strForTru;
        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public bool bAffAndCalcPrixRevientForTP;
        public StruDecimalisation strDecimalisation;

        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }

        public StruEleFact(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Hands strDecimalisation by ref to ClassesDAO.Library, which may fill or replace it; call
        /// it after Initialize, since Initialize assigns a new StruDecimalisation and would discard
        /// these settings.
        /// </summary>
        public void SetCodePaysAndDecimalesForMonnaie()
        {
            ClassesDAO.Library.SetCodePaysAndDecimalesForMonnaieDec(ref strDecimalisation);
        }

        /// <summary>
        /// Stores a Clone of the argument rather than the argument itself, and reads the billing
        /// application code from the argument's constant part.
        /// </summary>
        public void SetCodeAppliEleFactAndStruArg(ref StruArg strArgArg)
        {
            strArg = strArgArg.Clone();
            szCodeAppliEleFact = strArgArg.strArgConst.vszCodeApplicationEleFactFrm;
        }

        /// <summary>
        /// Creates and initializes every sub-structure, then the "tru" destination helper and two
        /// empty recordsets; szQryWhere, lCpteurBis and the dossier values keep their earlier
        /// values.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strRcdDestTru = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);

            strRuptBclePro = new StruRuptBclePro();
            strEleFactRupt = new StruEleFactRupt();
            strForTru = new StruForTru();
            strTpiRupt = new StruTpiRupt();
            strDecimalisation = new StruDecimalisation();

            strArg.Initialize();
            strFiltrePrcp01.Initialize();

            strRcdDestTru.Initialize("tru");

            strRuptBclePro.Initialize();
            strEleFactRupt.Initialize();
            strForTru.Initialize();
            strTpiRupt.Initialize();
            strDecimalisation.Initialize();

            JeuCmaOrig = new Recordset();
            rcdCmaOrig = new Recordset();
            // Only these two flags are reset here.
            bNoEnregMisOnFiltre = false;
            bAffAndCalcPrixRevientForTP = false;
        }
    }

    /// <summary>
    /// State for budget reports: source recordsets, six destination helpers, break structures for
    /// the tnc, tba, tbt and tpo sources, month names and sums, and the application codes used for
    /// tba and tbt.
    /// </summary>
    public class StruEtatBudget
    {
        public Recordset rcdTncOrig;
        public Recordset rcdTbaTbtOrg;

        /// <summary>
        /// Six destination helpers initialized with the codes "tpo", "tuc", "tbc", "tbt", "tnc" and
        /// "tfm".
        /// </summary>
        public LibrariesBdd.StruRcdDest strRcdDestTpo;
        public LibrariesBdd.StruRcdDest strRcdDestTuc;
        public LibrariesBdd.StruRcdDest strRcdDestTbc;
        public LibrariesBdd.StruRcdDest strRcdDestTbt;
        public LibrariesBdd.StruRcdDest strRcdDestTnc;
        public LibrariesBdd.StruRcdDest strRcdDestTfm;
        /// <summary>
        /// None of these minute counters, mode flags or record numbers is reset by Initialize.
        /// </summary>
        public int lNbreMinutesCloturees;
        public int lNbreMinutesReportees;
        public bool bDatasTbaSqlServerFrm;
        public bool bEntDosMilFrm;

        public int lNoEnregTbc;
        public int lNoEnregTpo;
        public int lNoEnregTbt;
        public int lNoEnregTba;
        public int lNoEnregTfm;
        public int? vlMois;
        public DateTime? vDateDebMoisBoucle;
        public int iJourSem;
        public int lCpteurAff;
        public int lCpteurBis;
        public string szLibelleFrequence;

        public StruArg strArg;
        public StruRuptTnc01 strRuptTnc01;
        public StruRuptTba01 strRuptTba01;
        public StruRuptTbt01 strRuptTbt01;
        public StruRuptTpo01 strRuptTpo01;
        public StruCalcMinTba strCalcMinTba;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public StruNameMois strNameMois;
        public StruSommeMois strSomPxMinutes;
        public Tables.TableCollaborateurs strCol;

        /// <summary>
        /// Set to null by Initialize and filled only by RensStruFiltrePrcp01.
        /// </summary>
        public string vszCodeApplicationForTba;
        public string vszCodeApplicationForTbt;

        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }

        public StruEtatBudget(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Creates all sub-structures and destination helpers, initializes them in creation order
        /// except strCol, which is only constructed, then creates two empty recordsets and clears
        /// both application codes.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strRuptTnc01 = new StruRuptTnc01();
            strRuptTba01 = new StruRuptTba01();
            strRuptTbt01 = new StruRuptTbt01();
            strRuptTpo01 = new StruRuptTpo01();
            strCalcMinTba = new StruCalcMinTba();
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strNameMois = new StruNameMois();
            strSomPxMinutes = new StruSommeMois();
            strCol = new Tables.TableCollaborateurs();

            strRcdDestTpo = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTuc = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTbc = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTbt = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTnc = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTfm = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);

            strArg.Initialize();
            strRuptTnc01.Initialize();
            strRuptTba01.Initialize();
            strRuptTbt01.Initialize();
            strRuptTpo01.Initialize();
            strCalcMinTba.Initialize();
            strFiltrePrcp01.Initialize();
            strNameMois.Initialize();
            strSomPxMinutes.Initialize();

            strRcdDestTpo.Initialize("tpo");
            strRcdDestTuc.Initialize("tuc");
            strRcdDestTbc.Initialize("tbc");
            strRcdDestTbt.Initialize("tbt");
            strRcdDestTnc.Initialize("tnc");
            strRcdDestTfm.Initialize("tfm");

            rcdTncOrig = new Recordset();
            rcdTbaTbtOrg = new Recordset();
            vszCodeApplicationForTba = null;
            vszCodeApplicationForTbt = null;
        }

        /// <summary>
        /// The two flags choose what to refresh, while both application codes are always read again
        /// from the strArg held at the end. For example, (ref a, false, true) rebuilds the filter
        /// but takes the codes from the strArg already stored, which after a bare Initialize is the
        /// fresh StruArg.
        /// </summary>
        public void RensStruFiltrePrcp01(ref StruArg strArgArg, bool bRensStruArgArg, bool bRensStruFiltrePrcp01Arg)
        {
            if (bRensStruArgArg)
                strArg = strArgArg.Clone();

            if (bRensStruFiltrePrcp01Arg)
            {
                AppliFiltrePrcp01 m_AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

                // Same shared filter on ArgumentsDAO, passed by ref, as in the other classes.
                strFiltrePrcp01 = m_AppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
            }

            // The tbt code comes from a method on StruArg, while the tba code is read straight
            // from its constant part.
            vszCodeApplicationForTbt = strArg.GetCodeApplicationTbtFrm();
            vszCodeApplicationForTba = strArg.strArgConst.vszCodeApplicationTbaFrm;
        }
    }
}
