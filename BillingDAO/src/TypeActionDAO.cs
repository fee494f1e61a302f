/*
 * Turns one action code into one call. The constructor builds a fixed set of handler objects and
 * initialises two shared structures. SwitchMain then compares the code string against its case
 * labels and runs the single block that matches. Each block takes one of a few shapes: a call on a
 * handler field of this class, a call on a member of the shared ClassesDAO, a local worker built
 * for that action alone, or a local form shown modally, often after the main window is hidden.
 * Handlers get their inputs as ArgumentsDAO.strArg, sometimes with strArgs, or as strMouliLoc
 * (whole or only its strArg, by value or by ref). The constructor must finish before SwitchMain is
 * called; this import lets MSG_BOX call Interaction.MsgBox without qualification.
 */
using Microsoft.VisualBasic;

using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Compta;
using BillingDAO.DatasHistoCollEntiteProduits;
using BillingDAO.DevisWord;
using BillingDAO.ElementsFacturation;
using BillingDAO.Factures;
using BillingDAO.ImprModeleFactAndMP100;
using BillingDAO.Missions;
using BillingDAO.Others;
using BillingDAO.SaisieTemps;
using BillingDAO.Temps;
using BillingDAO.Budgets;
using BillingDAO.Dossiers;
using BillingDAO.Collab;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO
{
    /// <summary>
    /// Dispatcher for one launch: SwitchMain reads a single action code from the arguments and runs
    /// the matching task. Every handler shares the same ArgumentsDAO and ClassesDAO instances, so
    /// state one handler writes into them is visible to any later code in the same run.
    /// </summary>
    public class TypeActionDAO
    {
        #region ATTRIBUTS
        /// <summary>
        /// This stays a field rather than a property because several cases pass it, or its strArg
        /// member, with ref. C# only allows ref on a variable, so turning it into an auto-property
        /// would stop those cases from compiling.
        /// </summary>
        private StruMouli strMouliLoc;
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Holds the parsed launch arguments. SwitchMain switches on
        /// strArg.strArgTrait.vszTypeActionFrm, and most handlers receive strArg or strArgs from
        /// here.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Shared container of handler objects. Many cases call its members directly instead of the
        /// handlers built in the constructor below.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Serves FORCER_DSN_GIEVO through AddDsnServer and FORCER_DSN_BI_GI through
        /// GenerationDsnBI_GI. Neither call receives an argument from this class, so whatever input
        /// they use was handed over when the handler was constructed.
        /// </summary>
        private AddDsnOdbc addDsnOdbc { get; set; }
        /// <summary>
        /// Backs five action codes. The two TGI version cases pass ArgumentsDAO.strArg.
        /// ATTACHER_TABLE_MDB, EXPORT_STRU_TABLE_MDB_ON_XLS and EXPORT_XLS_WITH_SQL pass
        /// strMouliLoc by ref, so those three can replace or update the shared structure.
        /// </summary>
        private AttacherTable01 attacherTable01 { get; set; }
        /// <summary>
        /// Serves more action codes than any other handler field here: planning, alerts, quote
        /// transfers, payment mode, calendars, periodicities, edit parameters, mission letters and
        /// the customer account view. Every one of its calls receives ArgumentsDAO.strArg and
        /// nothing else.
        /// </summary>
        private BudgetsActivites03 budgetsActivites03 { get; set; }
        /// <summary>
        /// Used by CHGT_MISSION and CORRECTION_CHGT_MISSION, which call two different methods, each
        /// with ArgumentsDAO.strArg.
        /// </summary>
        private ChgtMission01 chgtMission01 { get; set; }
        /// <summary>
        /// Reached only from GESTION_CLASSES.
        /// </summary>
        private ClassesAppli01 classesAppli01 { get; set; }
        /// <summary>
        /// Reached only from CHOISIR_ONE_COLLABO. The other CHOISIR_ONE_* cases call members of
        /// ClassesDAO instead of a field of this class.
        /// </summary>
        private Collabo04 collabo04 { get; set; }
        /// <summary>
        /// Comparison step for COMPARER_BASESSQL_FORFUSION, called with strMouliLoc by ref.
        /// </summary>
        private ComparerBases01 comparerBases01 { get; set; }
        /// <summary>
        /// Merge step for FUSIONNER_BASESSQL, a separate action code from the comparison above. It
        /// also takes strMouliLoc by ref.
        /// </summary>
        private ComparerBases02 comparerBases02 { get; set; }
        /// <summary>
        /// Serves four codes. CORR_GUID_WITH_BASESQLSVRBIS and TRANSFERT_ERREUR_FILE_TXT pass
        /// strMouliLoc by ref. CORR_LIGNES_PRODUCTION passes strArg with true.
        /// CORR_GUID_PRODUCTION_PAQUETS passes strArg, strArgs and false.
        /// </summary>
        private CorrigerGUID01 corrigerGUID01 { get; set; }
        /// <summary>
        /// Reached only from CREER_PRIBEREL_RAFALE_FROM_MODELE.
        /// </summary>
        private CreerBudgetRafale01 creerBudgetRafale01 { get; set; }
        /// <summary>
        /// Reached only from DEVIS_PRESENTATION_WORD.
        /// </summary>
        private DevisWord01 devisWord01 { get; set; }
        /// <summary>
        /// Reached only from CONVERT_HTML_TO_PDF.
        /// </summary>
        private DevisWord08 devisWord08 { get; set; }
        /// <summary>
        /// Reached only from CALCULER_ELTS_FACTURATION. All the other CALCULER_ELTS_* codes call
        /// ClassesDAO members instead.
        /// </summary>
        private ElementsFacturation02 elementsFacturation02 { get; set; }
        /// <summary>
        /// Reached only from OPEN_PRIBEREL_PLANN_MULTICOLLAB, which passes null as the second
        /// argument. The single-collaborator variant goes to budgetsActivites03.
        /// </summary>
        private EquipesPriberel01 equipesPriberel01 { get; set; }
        /// <summary>
        /// Reached only from ARCHIVER_FACTURATION.
        /// </summary>
        private Facturation facturation { get; set; }
        /// <summary>
        /// Serves FACTURER_ACT_NONPREV and FACTURER_ACT_NONPREV_MAJ_ETAT. The SAISIETP variant of
        /// the latter goes to facturationAnp02.
        /// </summary>
        private FacturationAnp01 facturationAnp01 { get; set; }
        /// <summary>
        /// Reached only from FACTURER_ACT_NONPREV_MAJ_ETAT_SAISIETP.
        /// </summary>
        private FacturationAnp02 facturationAnp02 { get; set; }
        /// <summary>
        /// Reached only from ENVOI_FACTURE_MAIL. ENVOI_FACTURE_MAIL_CHOIX uses
        /// gestionEnvoiMailsFact01 and PARAM_ENVOI_FACTURE_MAIL uses mailFacture01, so the three
        /// invoice-mail codes go to three different objects.
        /// </summary>
        private FactureMail01 factureMail01 { get; set; }
        private FactureManuelle01 factureManuelle01 { get; set; }
        /// <summary>
        /// Serves ADD_FACT_MAN and ADD_AVOIR_FACTVENTE. Both hide the main window before calling
        /// it, and the form is opened inside this handler rather than in the switch.
        /// </summary>
        private FactureManuelle02 factureManuelle02 { get; set; }
        /// <summary>
        /// Reached only from FORM_AFF_LIEN_PROLFA.
        /// </summary>
        private Factures05 factures05 { get; set; }
        /// <summary>
        /// Reached only from SAISIETP, which passes the literal 10000 beside strArg.
        /// </summary>
        private FichierSaisieTP01 fichierSaisieTP01 { get; set; }
        /// <summary>
        /// Reached only from ENVOI_SAISIE_DECONNECTEE_XML.
        /// </summary>
        private FichierSaisieTP03 fichierSaisieTP03 { get; set; }
        /// <summary>
        /// Serves ENVOI_ACRECCHGTMISS_VERS_COOL and ENVOI_CHGTMISSION_VERS_COOL, each through its
        /// own method with ArgumentsDAO.strArg.
        /// </summary>
        private FichierSaisieTP04 fichierSaisieTP04 { get; set; }
        /// <summary>
        /// Reached only from FILTRER_DOSS_MISS_FACTU.
        /// </summary>
        private FiltrerDossMissFact01 filtrerDossMissFact01 { get; set; }
        /// <summary>
        /// Reached only from XML_WRITE_CMI. There it receives strMouliLoc without ref, and true as
        /// the second argument.
        /// </summary>
        private GenerXmlCmi01 generXmlCmi01 { get; set; }
        /// <summary>
        /// Serves TRANSF_PMD_XML_TP and MAJ_BASE_GITEMPSMDB, which pass strMouliLoc without ref. It
        /// also serves GENER_COLL_XML_TP, which passes only strMouliLoc.strArg.
        /// </summary>
        private GenerXmlTP01 generXmlTP01 { get; set; }
        /// <summary>
        /// Reached only from MAJ_NO_ORDRE_REGLES_MIS_MOD.
        /// </summary>
        private GestionDatasHistoEntCol04 gestionDatasHistoEntCol04 { get; set; }
        /// <summary>
        /// Reached only from ENVOI_FACTURE_MAIL_CHOIX, whose call passes no arguments.
        /// </summary>
        private GestionEnvoiMailsFact01 gestionEnvoiMailsFact01 { get; set; }
        /// <summary>
        /// Reached only from COMPTEURS_BU_LI_SALARIES, with strMouliLoc by ref.
        /// </summary>
        private ImportDataAppliCoala01 importDataAppliCoala01 { get; set; }
        /// <summary>
        /// Reached only from PARAM_ENVOI_FACTURE_MAIL.
        /// </summary>
        private MailFacture01 mailFacture01 { get; set; }
        /// <summary>
        /// Serves six codes: OPEN_LETT_MISS_PAR_DOSSIER, OPEN_PRIBEREL_PAR_DOSSIER,
        /// OPEN_ETATS_PRIBEREL_MISS, OPEN_MODELE_PRIBEREL_MISS, APPLIQUER_MODELE_ON_MISS and
        /// ENREG_MISS_COMME_MODELE. All of them pass ArgumentsDAO.strArg alone.
        /// </summary>
        private ModelesBudgets01 modelesBudgets01 { get; set; }
        /// <summary>
        /// Reached only from NEW_ENTITE, with strMouliLoc by ref.
        /// </summary>
        private NewEntite01 newEntite01 { get; set; }
        /// <summary>
        /// Reached only from MODIF_STATUS_LIGNE_PROD.
        /// </summary>
        private Production01 production01 { get; set; }
        /// <summary>
        /// Reached only from SAISIE_TEMPS_ONECOLLAB.
        /// </summary>
        private SaisieTemps01 saisieTemps01 { get; set; }
        /// <summary>
        /// Reached only from MODIF_JUSTIF_FM_LIGNE_PROD.
        /// </summary>
        private SaisieTemps10 saisieTemps10 { get; set; }
        /// <summary>
        /// The only handler field that also gets an Initialize call in the constructor.
        /// XML_WRITE_CMI is the one code that uses it, after the CMI file has been written.
        /// </summary>
        private StruEnvoiVersCool struEnvoiVersCool { get; set; }
        /// <summary>
        /// Reached only from TRANSFERT_CHGT_ONE_MISSION. The TRANSFERT_MISSIONS_* codes open forms
        /// instead of calling it.
        /// </summary>
        private TransfertMissions02 transfertMissions02 { get; set; }
        /// <summary>
        /// Reached only from VERIFBDD, which passes strMouliLoc.strArg rather than
        /// ArgumentsDAO.strArg.
        /// </summary>
        private VerifBdd01 verifBdd01 { get; set; }
        /// <summary>
        /// Serves both VERROU_FACTURES and DEVERROU_FACTURES, with one method for each direction
        /// and the same strArg input.
        /// </summary>
        private VerrouFactures01 verrouFactures01 { get; set; }
        /// <summary>
        /// Reached only from NO_VERSION_FRAMEWORK, with strMouliLoc by ref.
        /// </summary>
        private VersionFrameWork01 versionFrameWork01 { get; set; }
        #endregion

        /// <summary>
        /// Every handler is built up front, whichever action will run, so any exception thrown by a
        /// handler constructor stops every action code, not only the one that uses it. Both
        /// arguments are stored before any handler is created, because each constructor reads them
        /// through these properties.
        /// </summary>
        public TypeActionDAO(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Neither argument is checked for null. A null ArgumentsDAO reaches every handler
            // constructor as it is, and SwitchMain then throws a NullReferenceException when it
            // reads strArg from it.
            this.ArgumentsDAO = myArgumentsDAO;
            // Stored as given. The cases that call ClassesDAO members directly and every handler
            // built below work with this one object.
            this.ClassesDAO = myClassesDAO;

            // Each handler receives the same two shared instances. None of them gets a private
            // copy of the arguments.
            this.addDsnOdbc = new AddDsnOdbc(this.ArgumentsDAO, this.ClassesDAO);
            // Handlers are built in the alphabetical order of their class names; struEnvoiVersCool
            // is moved to the end. If a handler constructor writes into ArgumentsDAO or
            // ClassesDAO, every handler built after it sees that change.
            this.attacherTable01 = new AttacherTable01(this.ArgumentsDAO, this.ClassesDAO);
            this.budgetsActivites03 = new BudgetsActivites03(this.ArgumentsDAO, this.ClassesDAO);
            this.chgtMission01 = new ChgtMission01(this.ArgumentsDAO, this.ClassesDAO);
            this.classesAppli01 = new ClassesAppli01(this.ArgumentsDAO, this.ClassesDAO);
            this.collabo04 = new Collabo04(this.ArgumentsDAO, this.ClassesDAO);
            this.comparerBases01 = new ComparerBases01(this.ArgumentsDAO, this.ClassesDAO);
            this.comparerBases02 = new ComparerBases02(this.ArgumentsDAO, this.ClassesDAO);
            this.corrigerGUID01 = new CorrigerGUID01(this.ArgumentsDAO, this.ClassesDAO);
            this.creerBudgetRafale01 = new CreerBudgetRafale01(this.ArgumentsDAO, this.ClassesDAO);
            this.devisWord01 = new DevisWord01(this.ArgumentsDAO, this.ClassesDAO);
            this.devisWord08 = new DevisWord08(this.ArgumentsDAO, this.ClassesDAO);
            this.elementsFacturation02 = new ElementsFacturation02(this.ArgumentsDAO, this.ClassesDAO);
            this.equipesPriberel01 = new EquipesPriberel01(this.ArgumentsDAO, this.ClassesDAO);
            this.facturation = new Facturation(this.ArgumentsDAO, this.ClassesDAO);
            this.facturationAnp01 = new FacturationAnp01(this.ArgumentsDAO, this.ClassesDAO);
            this.facturationAnp02 = new FacturationAnp02(this.ArgumentsDAO, this.ClassesDAO);
            this.factureMail01 = new FactureMail01(this.ArgumentsDAO, this.ClassesDAO);
            this.factureManuelle01 = new FactureManuelle01(this.ArgumentsDAO, this.ClassesDAO);
            this.factureManuelle02 = new FactureManuelle02(this.ArgumentsDAO, this.ClassesDAO);
            this.factures05 = new Factures05(this.ArgumentsDAO, this.ClassesDAO);
            this.fichierSaisieTP01 = new FichierSaisieTP01(this.ArgumentsDAO, this.ClassesDAO);
            this.fichierSaisieTP03 = new FichierSaisieTP03(this.ArgumentsDAO, this.ClassesDAO);
            this.fichierSaisieTP04 = new FichierSaisieTP04(this.ArgumentsDAO, this.ClassesDAO);
            this.filtrerDossMissFact01 = new FiltrerDossMissFact01(this.ArgumentsDAO, this.ClassesDAO);
            this.generXmlCmi01 = new GenerXmlCmi01(this.ArgumentsDAO, this.ClassesDAO);
            this.generXmlTP01 = new GenerXmlTP01(this.ArgumentsDAO, this.ClassesDAO);
            this.gestionDatasHistoEntCol04 = new GestionDatasHistoEntCol04(this.ArgumentsDAO, this.ClassesDAO);
            this.gestionEnvoiMailsFact01 = new GestionEnvoiMailsFact01(this.ArgumentsDAO, this.ClassesDAO);
            this.importDataAppliCoala01 = new ImportDataAppliCoala01(this.ArgumentsDAO, this.ClassesDAO);
            this.mailFacture01 = new MailFacture01(this.ArgumentsDAO, this.ClassesDAO);
            this.modelesBudgets01 = new ModelesBudgets01(this.ArgumentsDAO, this.ClassesDAO);
            this.newEntite01 = new NewEntite01(this.ArgumentsDAO, this.ClassesDAO);
            this.production01 = new Production01(this.ArgumentsDAO, this.ClassesDAO);
            this.saisieTemps01 = new SaisieTemps01(this.ArgumentsDAO, this.ClassesDAO);
            this.saisieTemps10 = new SaisieTemps10(this.ArgumentsDAO, this.ClassesDAO);
            this.transfertMissions02 = new TransfertMissions02(this.ArgumentsDAO, this.ClassesDAO);
            this.verifBdd01 = new VerifBdd01(this.ArgumentsDAO, this.ClassesDAO);
            this.verrouFactures01 = new VerrouFactures01(this.ArgumentsDAO, this.ClassesDAO);
            this.versionFrameWork01 = new VersionFrameWork01(this.ArgumentsDAO, this.ClassesDAO);
            // Its constructor runs after every other handler's and before strMouliLoc exists, so
            // it cannot read anything from strMouliLoc while it is being built.
            this.struEnvoiVersCool = new StruEnvoiVersCool(this.ArgumentsDAO, this.ClassesDAO);

            // strMouliLoc is created and initialised after all the handlers above. The cases that
            // pass it by ref (for example PRLVT_FACTURES and SYNCHRO_BASES_GITEMPS) therefore get
            // an initialised instance that is shared across the whole run.
            this.strMouliLoc = new StruMouli(this.ArgumentsDAO, this.ClassesDAO);
            // Initialize must run before SwitchMain. Cases that read strMouliLoc.strArg or pass
            // strMouliLoc by ref rely on it already being set up.
            this.strMouliLoc.Initialize();

            // struEnvoiVersCool is initialised last, after strMouliLoc. XML_WRITE_CMI later calls
            // ApresTraitementChgtMission on it, so it has to be ready before the switch runs.
            this.struEnvoiVersCool.Initialize();
        }

        #region REGIONS_PROCEDURES
        #region MAIN
        /// <summary>
        /// Runs exactly one action, picked by the action code. C# compares switch strings exactly
        /// and case-sensitively, so a code that differs only in letter case matches nothing. There
        /// is no default branch: an unknown, empty or null code matches no case and the method
        /// returns without doing anything. Some region names differ from their case labels; only
        /// the case label string is the action code that gets matched.
        /// </summary>
        public void SwitchMain()
        {
            // A null value here matches no case, so nothing runs and no exception is raised by the
            // switch itself.
            switch (this.ArgumentsDAO.strArg.strArgTrait.vszTypeActionFrm)
            {
                #region ENREG_ABCPDF_8
                // A local PdfConverter is built only for this action instead of being kept as a
                // field. Other actions never pay for creating it.
                case "ENREG_ABCPDF_8":
                    {
                        // ENREGISTRER DLL ABCPdf.dll DANS REGISTRE POUR V8
                        PdfConverter lpdfConverter = new PdfConverter(this.ArgumentsDAO, this.ClassesDAO);
                        // Receives the shared strArg, not the copy held in strMouliLoc.
                        lpdfConverter.LanceInscriptionABCPdfv8(this.ArgumentsDAO.strArg);
                    }
                    // This class keeps no reference to lpdfConverter once the case ends, so a
                    // later call to SwitchMain would build a new one.
                    break;
                #endregion

                #region BILLING_CHECKER
                // ImprFact04 on ClassesDAO is shared by five codes: BILLING_CHECKER,
                // UPDATE_HASVERSION, IMPR_FACTURES, MAINTENANCE_FACTUREPDF and
                // CALCULER_DATAS_FACTURES.
                case "BILLING_CHECKER":
                    {
                        // LANCER BILLING CHECKER
                        this.ClassesDAO.ImprFact04.LanceBillingChecker(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region UPDATE_HASVERSION
                // Passes EnumEndPrgException.Yes from the billing core's database namespace as a
                // second argument. None of the other ImprFact04 calls passes it.
                case "UPDATE_HASVERSION":
                    {
                        // MODIFIER UN FICHIER BASE POUR SA BASE  Ax_BASE.BAS
                        this.ClassesDAO.ImprFact04.UpdateHashVersion(this.ArgumentsDAO.strArg, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
                    }
                    break;
                #endregion
                // -----------------------------------

                #region INTERNET_CONNECTION
                case "INTERNET_CONNECTION":
                    {
                        // TESTER INTERNET POUR AFFICHER DATE SERVEUR NTP
                        this.ClassesDAO.ContenuRepertoire01.LanceTestConnectionInternet(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region ARFCOMPTA_READ_WORKSHEET_YOOZ
                // A local reader is built for this action only, from the two shared instances. Its
                // launch call takes no parameters, so the reader gets its inputs through what its
                // constructor received.
                case "ARFCOMPTA_READ_WORKSHEET_YOOZ":
                    {
                        // LIRE EN EXCEL UN FICHIER IMPORT YOOZ
                        WorkSheetYooz lWorksheetYooz = new WorkSheetYooz(this.ArgumentsDAO, this.ClassesDAO);
                        lWorksheetYooz.LancerLectureExcelFileYooz();
                    }
                    break;
                #endregion

                #region ARFCOMPTA_READ__LIG_TRA
                // The action code has a double underscore between READ and LIG, and the comparison
                // is exact. A caller that sends a single underscore matches nothing.
                case "ARFCOMPTA_READ__LIG_TRA":
                    {
                        // LIRE EN ACCESS UN EXPORT COMPTA TRA
                        ARFComptaTRA lARFComptaTRA = new ARFComptaTRA(this.ArgumentsDAO, this.ClassesDAO);
                        lARFComptaTRA.LancerLectureTableLigneComptableTRA_TRA();
                    }
                    break;
                #endregion

                #region ARFCOMPTA_READ_ISACOMPTA
                // Same shape as the two reader cases above: a local object built from the shared
                // instances, then a launch call without parameters.
                case "ARFCOMPTA_READ_ISACOMPTA":
                    {
                        // LIRE EN ACCESS UN EXPORT COMPTA ISACOMPTA
                        ARFComptaIsacompta lARFCptaISACOMPTA = new ARFComptaIsacompta(this.ArgumentsDAO, this.ClassesDAO);
                        lARFCptaISACOMPTA.LancerLectureTableLigneComptableTRA_ISACOMPTA();

                    }
                    break;
                #endregion

                #region ARFCOMPTA_READ_COGILOG
                // Each of the four ARFCOMPTA_READ_* cases builds a different reader class, so
                // adding another format means adding another case with its own class.
                case "ARFCOMPTA_READ_COGILOG":
                    {
                        // LIRE EN ACCESS UN EXPORT COMPTA COGILOG 98
                        ARFCogilog lARFCptaCOGILOG = new ARFCogilog(this.ArgumentsDAO, this.ClassesDAO);
                        lARFCptaCOGILOG.LancerLectureTableLigneComptableTRA_COGILOG();

                    }
                    break;
                #endregion

                #region PARAM_EDITER_FACTURE
                // Unlike most form cases further down, this one does not call CacherFenFrmMain01
                // first, so the main window stays as it was while the form is open.
                case "PARAM_EDITER_FACTURE":
                    {
                        // The form is opened modally with ShowDialog, so SwitchMain does not
                        // return until the user closes it.
                        FrmParamEditionFactures01 lfrmParamEditionFactures01 = new FrmParamEditionFactures01(this.ArgumentsDAO, this.ClassesDAO);
                        // The DialogResult returned by ShowDialog is not used. Closing the form
                        // with OK or Cancel has no effect on what SwitchMain does next.
                        lfrmParamEditionFactures01.ShowDialog();
                    }
                    break;
                #endregion
                
                #region CHOISIR_ONE_DOSSIER
                // Missions05 on ClassesDAO also serves CREER_MILL_SUIVANT, CREER_MILL_PRECEDENT
                // and CREER_ONE_MISSION, so changing its setup affects all four codes.
                case "CHOISIR_ONE_DOSSIER":
                    {
                        // CHOISIR UN DOSSIER
                        this.ClassesDAO.Missions05.LancerChoisirOneDossier(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region CHOISIR_ONE_COLLABO
                // The only CHOISIR_ONE_* case that calls a field of this class (collabo04) rather
                // than a ClassesDAO member.
                case "CHOISIR_ONE_COLLABO":
                    {
                        // CHOISIR UN COLLABORATEUR
                        this.collabo04.LancerChoisirOneCollabo(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region CHOISIR_ONE_ACOMPTE
                // Passes strMouliLoc.strArg by ref, so the chooser can replace that member
                // outright. Later reads of strMouliLoc.strArg in this object see the new value,
                // while ArgumentsDAO.strArg is not touched by this call.
                case "CHOISIR_ONE_ACOMPTE":
                    {
                        // CHOISIR UN ACOMPTE
                        this.ClassesDAO.Acompte01.LancerChoixAcompte(ref this.strMouliLoc.strArg);
                    }
                    break;
                #endregion

                #region CHOISIR_ONE_DEVISE
                // Same by-ref pattern as CHOISIR_ONE_ACOMPTE, here through Devise01. Any
                // replacement it makes lands in strMouliLoc.strArg.
                case "CHOISIR_ONE_DEVISE":
                    {
                        // CHOISIR UNE DEVISE
                        this.ClassesDAO.Devise01.LancerChoisirOneDevise(ref this.strMouliLoc.strArg);
                    }
                    break;
                #endregion

                #region TEST_VERSION_TGIMDB
                // Paired with CHGT_VERSION_TGIMDB. Both go through attacherTable01 with
                // ArgumentsDAO.strArg, one to test the version and one to change it.
                case "TEST_VERSION_TGIMDB":
                    {
                        // TESTER LA VERSION DE LA BASE TGI
                        this.attacherTable01.LanceTestVersionBaseTgiMdb(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region CHGT_VERSION_TGIMDB
                case "CHGT_VERSION_TGIMDB":
                    {
                        // CHANGER LA VERSION DE LA BASE TGI
                        this.attacherTable01.LanceChangementVersionBaseTgiMdb(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region SQL_ORDER
                // AffichageFrmMain01(false) runs before LanceOrdreSql, so its effect on the main
                // form is in place before the order starts. The same call also begins GITEMPS.MDB,
                // MAJ_BASE_GITEMPSMDB and SYNCHRO_BASES_GITEMPS.
                case "SQL_ORDER":
                    {
                        // LANCER UN ORDRE SQL PAR MDB/ADOPURE
                        this.ArgumentsDAO.AffichageFrmMain01(false);
                        // The order runs against EnumBaseOpened.BaseGI only. Any other database
                        // needs a different enum value here.
                        this.ClassesDAO.LibraryBdd.LanceOrdreSql(this.ArgumentsDAO.strArg, EnumBaseOpened.BaseGI);
                    }
                    break;
                #endregion
                
                #region SHELL
                // Neither SHELL case passes anything to ShellDAO; the two differ only in which of
                // its methods is called.
                case "SHELL":
                    {
                        // LANCER UNE COMMANDE SHELL
                        this.ClassesDAO.ShellDAO.LanceOrdreShell();
                    }
                    break;
                #endregion
                
                #region SHELL_MP100
                case "SHELL_MP100":
                    {
                        // LANCER UNE COMMANDE SHELL PRECISEMENT POUR MP100
                        this.ClassesDAO.ShellDAO.LanceOrdreShellMP100();
                    }
                    break;
                #endregion
                
                #region FORCER_DSN_GIEVO
                case "FORCER_DSN_GIEVO":
                    {
                        // MODIFIER UN FICHIER FINBASE POUR SA BASE GI_EVO.MDB
                        this.addDsnOdbc.AddDsnServer();
                    }
                    break;
                #endregion

                #region FORCER_DSN_BI_GI
                // Shares addDsnOdbc with FORCER_DSN_GIEVO. The two cases differ only in the method
                // called.
                case "FORCER_DSN_BI_GI":
                    {
                        // FORCER DSN BI_GI POUR SA BASE COO_GI.MDB ET COO_GI_BI .BD
                        this.addDsnOdbc.GenerationDsnBI_GI();
                    }
                    break;
                #endregion
                
                #region GITEMPS.MDB
                // The action code contains a dot. The switch compares the whole string as plain
                // text, so the caller must send GITEMPS.MDB exactly, dot and letter case included.
                case "GITEMPS.MDB":
                    {
                        //CONTROLLER LES DONNEES PRINCIPALES DE LA BASE GITEMPS.MDB
                        //ADAPTER LA BASE GITEMPS.MDB A LA VERSION COURANTE
                        this.ArgumentsDAO.AffichageFrmMain01(false);
                        // The title is set after the main form is displayed and before the long
                        // copy starts, so it is already visible while the copy runs.
                        this.ArgumentsDAO.SetTitleInFrmMain01("Mise à jour de la base de temps");
                        // RenameFieldMdb04 is also used by SET_NULL_VERROU_TEMPO, which passes
                        // strMouliLoc.strArg instead of ArgumentsDAO.strArg.
                        this.ClassesDAO.RenameFieldMdb04.LanceCopieBaseOrigVersDestADOWithReadXmlArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region SAISIE_IDENTIF_MP100
                // Hides the main window, then shows the identifier form modally. SwitchMain
                // resumes only after the form closes, and this class does not show the main window
                // again afterwards.
                case "SAISIE_IDENTIF_MP100":
                    {
                        // AFFICHAGE FORM PUIS SAISIE IDENTIFIANTS.SQL POUR MP100 
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        // The form receives both shared instances, so anything it stores in
                        // ArgumentsDAO or ClassesDAO is still there after the dialog closes.
                        FrmSage100UidPwd01 lfrmSage100UidPwd = new FrmSage100UidPwd01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmSage100UidPwd.ShowDialog();
                    }
                    break;
                #endregion
                
                #region DOSSIERS_MAJ_EXO_SELECT
                // The form is opened inside DossiersMajExo01, not built here. That is why this
                // case has no CacherFenFrmMain01 or ShowDialog of its own.
                case "DOSSIERS_MAJ_EXO_SELECT":
                    {
                        // OUVRIR FORM CONERNANT MAJEXO DES DOSSIERS 
                        this.ClassesDAO.DossiersMajExo01.LancerOpenFrmDossiersMajExo01(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region TIERS_MP100
                // The two generation steps run in order on the same strArg. Nothing in SwitchMain
                // catches exceptions, so if the tiers step throws, the cabinet step does not run
                // and the exception leaves SwitchMain.
                case "TIERS_MP100":
                    {
                        // PROCEDURE     POUR ENVOYER VERS MP100 LES TIERS GEREES AU CABINET
                        // TRANSFERT DES COMPTES CLIENTS ET FOURNISSEURS DU CABINET VERS MP100
                        this.ClassesDAO.MP100Tiers01.LancerGenererFichierTiersMP100(this.ArgumentsDAO.strArg);
                        // Second step. It starts only after the first call returns and receives
                        // the same ArgumentsDAO.strArg.
                        this.ClassesDAO.MP100Cabinet01.LancerGenererFichierCabinetMP100(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region FACTURESCOALA_VERSMP100
                // Uses MP100Factures02, the same member as COMPTABILISER_FACTURES. This case
                // passes ArgumentsDAO.strArg; that one passes strMouliLoc by ref.
                case "FACTURESCOALA_VERSMP100":
                    {
                        // ENVOYER VERS MP100 DES FACTURES GEREES AU CABINET
                        this.ClassesDAO.MP100Factures02.LancerTransfererFacturesVersMP100(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region PRLVT_SEPA
                // Opens the SEPA direct-debit form through PrelvtSEPA01. The SEPA edit and print
                // codes use PrelvtSEPA06, and CALC_RUM_SEPA uses PrelvtSEPA08.
                case "PRLVT_SEPA":
                    {
                        // OUVERTURE FORM PRELEVEMENTS SEPA
                        this.ClassesDAO.PrelvtSEPA01.LancerOuvrirPrelevementSEPA(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region PRLVT_FACTURES
                // Passes the whole strMouliLoc by ref, so MP100Factures05 can replace the field
                // itself, not only change its members.
                case "PRLVT_FACTURES":
                    {
                        // TRANSFERT DES FACTURES VERS PRELEVEMENTS
                        this.ClassesDAO.MP100Factures05.LancerTransfererFacturesVersPrlvts(ref this.strMouliLoc);
                    }
                    break;
                #endregion

                #region READ_XML_EBICS
                // READ_XML_EBICS and SUPPR_XML_EBICS share MP100Factures07. They call two
                // different methods, both with ArgumentsDAO.strArg.
                case "READ_XML_EBICS":
                    {
                        // TRANSFERT DES XML EBICS VERS TIM & TIR
                        this.ClassesDAO.MP100Factures07.LancerTransfertXmlEBICSVersTimTir(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region SUPPR_XML_EBICS
                case "SUPPR_XML_EBICS":
                    {
                        // SUPPRESSION XML EBICS TIM & TIR
                        this.ClassesDAO.MP100Factures07.LancerSupprFileXmlEBICSWithTimTir(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region ARCHIVER_FACTURATION
                case "ARCHIVER_FACTURATION":
                    {
                        // ARCHIVER LA FACTURATION
                        this.facturation.LancerArchiverFacturation(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region COMPTABILISER_FACTURES
                // By-ref call: if posting replaces strMouliLoc, the new value stays in this object
                // after the case ends.
                case "COMPTABILISER_FACTURES":
                    {
                        // COMPTABILISER LES FACTURES
                        this.ClassesDAO.MP100Factures02.LancerComptabiliserFacturesSql(ref this.strMouliLoc);
                    }
                    break;
                #endregion

                #region ECRITURESMP100_VERSCOALA
                // Another by-ref use of strMouliLoc, here through MP100Factures04.
                case "ECRITURESMP100_VERSCOALA":
                    {
                        // RECUP ECRITURES
                        this.ClassesDAO.MP100Factures04.LancerRecupererFileImportEcrituresDeMP100(ref this.strMouliLoc);
                    }
                    break;
                #endregion

                #region DEVERROU_FACTURES
                case "DEVERROU_FACTURES":
                    {
                        // DEVERROUILLER LES FACTURES SELECTIONNEES
                        this.verrouFactures01.LancerDeverrouillerFactures(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region VERROU_FACTURES
                case "VERROU_FACTURES":
                    {
                        // VERROUILLER LES FACTURES SELECTIONNEES
                        this.verrouFactures01.LancerVerrouillerFactures(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region GENER_FACTURES_ELECTRO
                // GENER_FACTURES_ELECTRO and MAINTENANCE_FACTURESPDF both go through ImprFact10
                // with ArgumentsDAO.strArg.
                case "GENER_FACTURES_ELECTRO":
                    {
                        // GENERATION FACTURES ELECTRONIQUES
                        this.ClassesDAO.ImprFact10.LancerGenerationFacturesElectroniquesWithReadXml(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region MAINTENANCE_FACTURESPDF
                // The code here is plural, FACTURESPDF, and goes to ImprFact10.
                // MAINTENANCE_FACTUREPDF, singular, goes to ImprFact04, so one letter decides
                // which object runs.
                case "MAINTENANCE_FACTURESPDF":
                    {
                        // MAINTENANCE DES FACTURES PDF SQL
                        this.ClassesDAO.ImprFact10.LancerMaintenanceFacturesPdfSqlWithReadXml(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region IMPR_FACTURES
                // Printing and numbering happen in one call. No other case in this switch numbers
                // invoices on its own; DENUMEROTER_FACTURE goes the other way.
                case "IMPR_FACTURES":
                    {
                        // IMPRIMER LES FACTURES
                        this.ClassesDAO.ImprFact04.LancerImpressionAndNumerotationFactures(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region MAINTENANCE_FACTUREPDF
                case "MAINTENANCE_FACTUREPDF":
                    {
                        // MAINTENANCE DES FACTURES PDF
                        this.ClassesDAO.ImprFact04.LancerMaintenanceFacturePdf(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region PDF_FACTURES
                // PDF_FACTURES, RECH_MODE_IMPR_FACTURES and CHOIX_MODE_IMPR_FACTURES all use
                // ImprFact05 with ArgumentsDAO.strArg.
                case "PDF_FACTURES":
                    {
                        // GENERATION DES FACTURES EN PDF
                        this.ClassesDAO.ImprFact05.LancerGenerationPDFFacturesWithReadXml(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region MOD_FACTU_DESCR
                // The region is named MOD_FACTU_DESCR, but the code matched is MOD_FACTURES_DESCR.
                // Only the case label counts.
                case "MOD_FACTURES_DESCR":
                    {
                        // AJOUTER DESCRIPTION MODELE DE FACTURE
                        this.ClassesDAO.ImprFact07.LancerWriteDatasXmlInAllFilesDescrXmlFacture(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region RECH_MODE_IMPR_FACTURES
                case "RECH_MODE_IMPR_FACTURES":
                    {
                        // RECHERCHE LE MODE D'IMPRESSION DE FACTURE ASSOCIEE A LA FACTURE
                        this.ClassesDAO.ImprFact05.LancerRechModeImpressionFacture(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region CHOIX_MODE_IMPR_FACTURES
                case "CHOIX_MODE_IMPR_FACTURES":
                    {
                        // ACTIVE L'ONGLET DU MODE D'IMPRESSION DE FACTURE ASSOCIEE A LA FACTURE
                        this.ClassesDAO.ImprFact05.LancerChoixModeImpressionFacture(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region CALCULER_DATAS_FACTURES
                // Three true flags, EnumLoadFileXml.Yes and a final false are fixed literals for
                // this action. A caller that needs other values cannot set them through this code.
                case "CALCULER_DATAS_FACTURES":
                    {
                        // CALCULER DATAS BLOC FACTURE
                        this.ClassesDAO.ImprFact04.LancerCalculDonneesCalculeesFacture(this.ArgumentsDAO.strArg, true, true, true, EnumLoadFileXml.Yes, false);
                    }
                    break;
                #endregion

                #region CHGT_VERSION_GITEMPS_MDB
                // The only case whose statements sit directly under the label without braces. It
                // passes strMouliLoc.strArg to RenameFieldMdb01.
                case "CHGT_VERSION_GITEMPS_MDB":
                    //CHANGER LE VERSION DE LA BASE GITEMPS.MDB 
                    this.ClassesDAO.RenameFieldMdb01.LancerTesterChangementVersionGiTempsMdbWithReadXmlArg(this.strMouliLoc.strArg);
                    // Ends the brace-less case. A local declared in it would share one scope with
                    // the rest of the switch block.
                    break;
                #endregion

                #region TRANSF_PMD_XML_TP
                // strMouliLoc is passed without ref. If StruMouli is a struct, the callee works on
                // a copy and its changes do not come back here; if it is a class, changes to its
                // members do.
                case "TRANSF_PMD_XML_TP":
                    {
                        //TRANSFERER DES INFORMATIONS  
                        this.generXmlTP01.LancerGenererFichierXmlTPWithProdModif(this.strMouliLoc);
                    }
                    break;
                #endregion

                #region MAJ_BASE_GITEMPSMDB
                // Also passes strMouliLoc without ref, to a different generXmlTP01 method than
                // TRANSF_PMD_XML_TP.
                case "MAJ_BASE_GITEMPSMDB":
                {
                    // The main form is displayed before the GITEMPS.MDB update starts. Unlike most
                    // cases, this block sits at the same indentation as the case label.
                    this.ArgumentsDAO.AffichageFrmMain01(false);
                    // MISE A JOUR ET/OU CONTROLE DE LA BASE GITEMPS.MDB
                    this.generXmlTP01.LancerGenererFichierXmlTPForMajGiTempsMdb(this.strMouliLoc);
                }
                    break;
                #endregion
                
                #region GENER_COLL_XML_TP
                // Only strMouliLoc.strArg reaches the collaborator export. ArgumentsDAO.strArg is
                // not passed.
                case "GENER_COLL_XML_TP":
                    {
                        // COLLABORATEURS POUR FACTURATION
                        this.generXmlTP01.LancerGenererFichierXmlTPForFacturationWithReadXmlArg(this.strMouliLoc.strArg);
                    }
                    break;
                #endregion

                #region RECUP_XML_TP
                // RecupXmlTP01 on ClassesDAO is also fed strMouliLoc.strArg rather than
                // ArgumentsDAO.strArg.
                case "RECUP_XML_TP":
                    {
                        // RECUPERER LE FICHIER GITEMPS.MDB CONTENU DANS SAS_TEMPS_xxx.XML
                        this.ClassesDAO.RecupXmlTP01.LancerRecupFichierXML_TPWithReadXml(this.strMouliLoc.strArg);
                    }
                    break;
                #endregion

                #region SET_NULL_VERROU_TEMPO
                case "SET_NULL_VERROU_TEMPO":
                    {
                        // PASSE EN NULL LE CHAMP DE VEROU TEMPO
                        this.ClassesDAO.RenameFieldMdb04.LancerSetVerrouTemporelNullOnOneCollaborateur(this.strMouliLoc.strArg);
                    }
                    break;
                #endregion

                #region SYNCHRO_BASES_GITEMPS
                // Like GITEMPS.MDB, this case calls AffichageFrmMain01 first, but it sets no title
                // afterwards. The synchronisation then takes strMouliLoc by ref.
                case "SYNCHRO_BASES_GITEMPS":
                    {
                        //SYNCHRO BASES GITEMPS
                        this.ArgumentsDAO.AffichageFrmMain01(false);
                        // SYNCHRO OK
                        this.ClassesDAO.SynchroGiTempsMdb01.LancerSynchroBasesGiTemps(ref this.strMouliLoc);
                    }
                    break;
                #endregion

                #region DONNER_NOM_FICHIER
                // DONNER_NOM_FICHIER and CONTENU_REPERTOIRE_TRIE_DATE both hand strMouliLoc by ref
                // to ContenuRepertoire01. That lets the callee put its result, such as a file name
                // or a listing string, into the shared structure.
                case "DONNER_NOM_FICHIER":
                    {
                        // DONNER NOM FICHIER AVEC EMPLACEMENT C:
                        this.ClassesDAO.ContenuRepertoire01.LancerDonnerNomFichier(ref this.strMouliLoc);
                    }
                    break;
                #endregion

                #region CONTENU_REPERTOIRE_TRIE_DATE
                case "CONTENU_REPERTOIRE_TRIE_DATE":
                    {
                        // OBTENIR CONTENU REPERTOIRE TRIE PAR DATE DE MODIFICATION, SOUS FORME DE STRING
                        this.ClassesDAO.ContenuRepertoire01.LanceRechContenuRepertoireTrieDateModification(ref this.strMouliLoc);

                    }
                    break;
                #endregion
                
                #region VERSION_MP100
                // Passes true as the second argument. SwitchMain does not use any value this call
                // returns.
                case "VERSION_MP100":
                    {
                        this.ClassesDAO.ContenuRepertoire03.lfLanceGetNumeroVersionMP100(this.ArgumentsDAO.strArg, true);
                    }
                    break;
                #endregion
                
                #region VERIFBDD
                case "VERIFBDD":
                    {
                        // VERIFIER DES DONNEES
                        this.verifBdd01.LanceVerifBddWithReadXmlArg(this.strMouliLoc.strArg);
                    }
                    break;
                #endregion
                
                #region DELETE_FILES_INUTILES
                // Takes no arguments at all. DEL_FILES_FERMETURE_SAISIETPS and EPURER_ERREUR_TXT
                // use the same DeleteFolder01 member, with strMouliLoc by ref and
                // ArgumentsDAO.strArg respectively.
                case "DELETE_FILES_INUTILES":
                    {
                        // SUPPRIMER DES FICHIERS DEVENUS INUTILES 
                        this.ClassesDAO.DeleteFolder01.LancerSupprimerFichiersTemporairesInutiles();
                    }
                    break;
                #endregion

                #region DEL_FILES_FERMETURE_SAISIETPS
                // Written without the this. prefix. ClassesDAO still resolves to the same
                // property, because no local or parameter of that name exists in SwitchMain.
                case "DEL_FILES_FERMETURE_SAISIETPS":
                    {
                        // SUPPRIMER DES FICHIERS DEVENUS INUTILES 
                        ClassesDAO.DeleteFolder01.LancerSupprimerOldFilesTempsSiteNonFacturation(ref this.strMouliLoc);
                    }
                    break;
                #endregion

                #region SAISIETP
                // The literal 10000 is supplied only here. Its effect is decided inside
                // LancerGenererFichierSaisieTPWithStruArg.
                case "SAISIETP":
                    {
                        // GENERER (ILE) FICHIER XML VERS TEMPS DU SITE
                        this.fichierSaisieTP01.LancerGenererFichierSaisieTPWithStruArg(this.ArgumentsDAO.strArg, 10000);
                    }
                    break;
                #endregion
                
                #region ENVOI_ACRECCHGTMISS_VERS_COOL
                case "ENVOI_ACRECCHGTMISS_VERS_COOL":
                    {
                        // ENVOYER LE FICHIER A.R CHGT MISSION,DANS LE REP SENDED DE CABINET VERS DE COOL
                        this.fichierSaisieTP04.LancerEnvoyerFichierArChgtMissUnCollVersCool(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region ENVOI_CHGTMISSION_VERS_COOL
                case "ENVOI_CHGTMISSION_VERS_COOL":
                    {
                        // ENVOYER LE FICHIER CHANGEMENT MISSION, DANS LE REP SENDED DE CABINET VERS DE COOL
                        this.fichierSaisieTP04.LancerEnvoyerFichierChgtMissionVersCool(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region ENVOI_SAISIE_DECONNECTEE_XML
                case "ENVOI_SAISIE_DECONNECTEE_XML":
                    {
                        //envoyer un fichier avec nom de fichier commencant par C&S
                        this.fichierSaisieTP03.LancerEnvoyerFichierXMLSaisieDeconnectee(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region XML_WRITE_CMI
                // The flag is set on ArgumentsDAO.strArg before the two calls below, which receive
                // strMouliLoc and strMouliLoc.strArg. The flag stays set in ArgumentsDAO for the
                // rest of the run.
                case "XML_WRITE_CMI":
                    {
                        // ECRIRE LE FICHIER CMI
                        this.ArgumentsDAO.strArg.strArgTrait.bRelancerCmiColWithAmiFrm = true;
                        // The CMI file is generated first; only then does
                        // ApresTraitementChgtMission update the change-of-mission status.
                        // Reversing these two steps would update the status before the file
                        // exists.
                        this.generXmlCmi01.LanceGenerXmlCmi(this.strMouliLoc, true);

                        // APRES CHGT MISSION: MAJ STATUS A.R CHGT MISS UN COLL
                        this.struEnvoiVersCool.ApresTraitementChgtMission(this.strMouliLoc.strArg);
                    }
                    break;

                #endregion

                #region CHGT_MISSION
                // CHGT_MISSION calls the method whose name ends in WithAffFrmMain01, while
                // CORRECTION_CHGT_MISSION below calls LancerCorrigerChgtMission. Both use
                // chgtMission01.
                case "CHGT_MISSION":
                    {
                        // TRAITER CHANGEMENT DE MISSION
                        this.chgtMission01.LancerTraiterChgtMissionWithAffFrmMain01(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region CORRECTION_CHGT_MISSION
                case "CORRECTION_CHGT_MISSION":
                    {
                        // CORRIGER CHANGEMENT DE MISSION
                        this.chgtMission01.LancerCorrigerChgtMission(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region LISTER_ETATS_PDF
                // EtatsPdf01 on ClassesDAO is used by this code alone.
                case "LISTER_ETATS_PDF":
                    {
                        // LISTER LES ETATS PDF
                        this.ClassesDAO.EtatsPdf01.LancerRecenserEtatsPDF(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region NO_VERSION_FRAMEWORK
                case "NO_VERSION_FRAMEWORK":
                    {
                        //VERIFIER LA VERSION DU FRAMEWORK
                        this.versionFrameWork01.LancerGetVersionFramework(ref this.strMouliLoc);
                    }
                    break;
                #endregion
                
                #region CORR_GUID_WITH_BASESQLSVRBIS
                // Takes strMouliLoc by ref, like TRANSFERT_ERREUR_FILE_TXT on the same handler.
                case "CORR_GUID_WITH_BASESQLSVRBIS":
                    {
                        //CORRIGER GUID DOSSIER AVEC BASESQLSERVEURBIS PAR UTILISATEUR WINDOWS ET PROPRIETAIRE CABINET SONT DIFFERENTS
                        this.corrigerGUID01.LancerCorrigerGUIDWithBaseSqlSvrBis(ref this.strMouliLoc);
                    }
                    break;
                #endregion

                #region EPURER_ERREUR_TXT
                // The third DeleteFolder01 code. This one receives ArgumentsDAO.strArg.
                case "EPURER_ERREUR_TXT":
                    {
                        // PROCEDURE POUR EPURER ERREUR TXT 
                        this.ClassesDAO.DeleteFolder01.LancerEpurerErreurTxt(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region COMPARER_BASESSQL_FORFUSION
                case "COMPARER_BASESSQL_FORFUSION":
                    {
                        //COMPARER BDD SQL & MDB POUR FUSION
                        this.comparerBases01.LancerComparerBasesForFusion(ref this.strMouliLoc);
                    }
                    break;
                #endregion
                
                #region FUSIONNER_BASESSQL
                case "FUSIONNER_BASESSQL":
                    {
                        // 'FUSIONNER BDD SQL & MDB
                        this.comparerBases02.LancerFusionBasesSQL(ref this.strMouliLoc);
                    }
                    break;
                #endregion
                
                #region CTRL_TEMPS_GITEMPSMDB
                // CTRL_TEMPS_GITEMPSMDB and DEL_BADGUID_GITEMPSMDB call the same method. This one
                // passes 2 with strMouliLoc.strArg; the other passes 1 with ArgumentsDAO.strArg.
                // Both pass null and EnumWithCodeEntite.AvecCode.
                case "CTRL_TEMPS_GITEMPSMDB":
                    {
                        //CONTROLE TEMPS GITEMPS.MDB
                        this.ClassesDAO.ControleGiTempsMdb01.LancerControleGiTempsMdb(this.strMouliLoc.strArg, 2, null, EnumWithCodeEntite.AvecCode);
                    }
                    break;
                #endregion
                
                #region DEL_BADGUID_GITEMPSMDB
                // The integer 1 here, against 2 in the case above, is the one literal that
                // separates the two actions inside LancerControleGiTempsMdb. The only other
                // difference is where strArg comes from.
                case "DEL_BADGUID_GITEMPSMDB":
                    {
                        // EFFACER BAD GUID DE GITEMPSMDB
                        this.ClassesDAO.ControleGiTempsMdb01.LancerControleGiTempsMdb(this.ArgumentsDAO.strArg, 1, null, EnumWithCodeEntite.AvecCode);
                    }
                    break;
                #endregion

                #region COMPACT_GITEMPSMDB
                // CacherFenFrmMain01 runs before the compaction form is even created, so the main
                // window is already hidden when the form opens and stays hidden after it closes.
                case "COMPACT_GITEMPSMDB":
                    {
                        //AFFICHER FORM PUIS COMPACTER GITEMPSMDB
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmCompactGitempsMdb01 lfrmCompactGitempsMdb01 = new FrmCompactGitempsMdb01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmCompactGitempsMdb01.ShowDialog();
                    }
                    break;
                #endregion

                #region RAZ_CHGTMISSION_GITEMPSMDB
                // Goes to ControleGiTempsMdb02, not the ControleGiTempsMdb01 used by the two
                // control cases above.
                case "RAZ_CHGTMISSION_GITEMPSMDB":
                    {
                        //REMETTRE A ZERO UN CHG MISSION POUR MODIFICATION SI ON EST DANS PERIODE AVR
                        this.ClassesDAO.ControleGiTempsMdb02.LancerRazChgtMissionOnAllGiTempsMdb(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region RAZ_ACCRECEPT_GITEMPSMDB
                // Same hide-then-modal pattern, with FrmRazAccRecept01 as the form.
                case "RAZ_ACCRECEPT_GITEMPSMDB":
                    {
                        //REMETTRE A ZERO A.R ARRIVEE POUR GITEMPSMDB
                        //AFFICHER FORM
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmRazAccRecept01 lfrmRazAccRecept = new FrmRazAccRecept01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmRazAccRecept.ShowDialog();

                    }
                    break;
                #endregion

                #region TEMPS_DU_SITE
                // TEMPS_DU_SITE, IMPR_FRAISMISSION and IMPR_LISTE_BULI print through three
                // different members, TempsDuSite01, 05 and 09, each with ArgumentsDAO.strArg.
                case "TEMPS_DU_SITE":
                    {
                        //IMPRESSION DE L'ETAT TEMPS DU SITE
                        this.ClassesDAO.TempsDuSite01.LancerImpressionTempsDuSite(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region IMPR_FRAISMISSION
                case "IMPR_FRAISMISSION":
                    {
                        // IMPRESSION TEMPS DU SITE FRAIS MISSION
                        this.ClassesDAO.TempsDuSite05.LancerImpressionFraisMissionSiteWithStruArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region IMPR_LISTE_BULI
                case "IMPR_LISTE_BULI":
                    {
                        // IMPRESSION TEMPS DU SITE LISTE BULI
                        this.ClassesDAO.TempsDuSite09.LancerImpressionListeBULI(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region COMPTEURS_BU_LI_SALARIES
                case "COMPTEURS_BU_LI_SALARIES":
                    {
                        // IMPORT DONNEES COMPTEURS BU & LI SALARIES
                        this.importDataAppliCoala01.LancerImportCompteursBULISalaries(ref this.strMouliLoc);
                    }
                    break;
                #endregion

                #region ALIMENTER_BASES_MDB_TORSANIA
                // Shows its form modally without hiding the main window first, unlike most form
                // cases.
                case "ALIMENTER_BASES_MDB_TORSANIA":
                    {
                        // FORM FRMGEPCO
                        FrmTorsania01 lfrmTorsania = new FrmTorsania01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmTorsania.ShowDialog();
                    }
                    break;
                #endregion

                #region TRANSFERT_ERREUR_FILE_TXT
                case "TRANSFERT_ERREUR_FILE_TXT":
                    {
                        // TRANSFERT D'UN ERROR TXT VERS FICHIER TXT AVEC DOSSIER/MISSION/DATE
                        this.corrigerGUID01.LancerTransfertErreurVersFileTxt(ref this.strMouliLoc);
                    }
                    break;
                #endregion

                #region CORR_GUID_PRODUCTION
                // The region is named CORR_GUID_PRODUCTION, but the action code matched is
                // CORR_LIGNES_PRODUCTION.
                case "CORR_LIGNES_PRODUCTION":
                    {
                        // CORRIGER LIGNES EN ANOMALIES
                        this.corrigerGUID01.LancerCorrigerLignesProduction(this.ArgumentsDAO.strArg, true);
                    }
                    break;
                #endregion

                #region CORR_GUID_PRODUCTION_PAQUETS
                // Passes strArgs beside strArg, with false as the last argument, while
                // CORR_LIGNES_PRODUCTION passes only strArg and true. Both use corrigerGUID01.
                case "CORR_GUID_PRODUCTION_PAQUETS":
                    {
                        // APPEL CORRIGER LIGNES EN ANOMALIES PAR PAQUETS DE 250
                        this.corrigerGUID01.LancerCorrigerGUIDLignesProductionParPaquet(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs, false);
                    }
                    break;
                #endregion
                
                #region RELEVES_RELANCES_PREPARER
                // Preparing and pre-printing are separate codes on RelevesRelances01, each with
                // strMouliLoc by ref. PARAM_ENVOI_RELREL_MAIL uses RelevesRelances04 instead.
                case "RELEVES_RELANCES_PREPARER":
                    {
                        // LANCER PROCEDURE D'ENVOI RELEVES ET RELANCES AU CLIENTS
                        this.ClassesDAO.RelevesRelances01.LancerRelevesRelancesPreparerWithStruMouli(ref this.strMouliLoc);
                    }
                    break;
                #endregion
                
                #region RELEVES_RELANCES_EDITER
                case "RELEVES_RELANCES_EDITER":
                    {
                        // PREIMPRESSION RELEVES ET RELANCES INCLUS DANS BASE
                        this.ClassesDAO.RelevesRelances01.LancerAvantEditerRelevesRelancesWithStruMouli(ref this.strMouliLoc);
                    }
                    break;
                #endregion
                
                #region FORM_RELEVES_RELANCES
                // Hides the main window before the statements form opens modally.
                case "FORM_RELEVES_RELANCES":
                    {
                        // FORM FRMRELEVESRELANCES
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmRelevesRelances01 lfrmReleveReleances = new FrmRelevesRelances01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmReleveReleances.ShowDialog();
                    }
                    break;
                #endregion

                #region ATTACHER_TABLE_MDB
                case "ATTACHER_TABLE_MDB":
                    {
                        // ATTACHER TABLE BASE MDB
                        this.attacherTable01.LancerAttacherTableBaseAccess(ref this.strMouliLoc);
                    }
                    break;
                #endregion

                #region EXPORT_STRU_TABLE_MDB_ON_XLS
                case "EXPORT_STRU_TABLE_MDB_ON_XLS":
                    {
                        // EXPORTER STRUCTURE TABLE BASE MDB SUR EXCEL
                        this.attacherTable01.LancerExporterStructureTableBaseAccess(ref this.strMouliLoc);
                    }
                    break;
                #endregion

                #region EXPORT_XLS_WITH_SQL
                // EXPORT QRY/TB VERS EXCEL
                case "EXPORT_XLS_WITH_SQL":
                    {
                        this.attacherTable01.LancerExportVersExcelDAOWithStruMouli(ref this.strMouliLoc);
                    }
                    break;
                #endregion


                #region CALCULER_ELTS_FACTURATION
                // Uses the elementsFacturation02 field, unlike the CALCULER_ELTS_* cases that
                // follow.
                case "CALCULER_ELTS_FACTURATION":
                    {
                        // CALCUL DES ELEMENTS DE FACTURATION INTERMEDIAIRE
                        this.elementsFacturation02.LancerElementFacturationPreparerWithStruArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region CALCULER_ELTS_TRU01
                case "CALCULER_ELTS_TRU01":
                    {
                        //CALCULER EN UN SEUL CLIC LES ELEMENTS PARTIELS DE FACTURATION BUOUBP POUR GI_TEMPS
                        //MAIS ATTENTION CETTE TABLE NE PREND PAS EN COMPTE DES HONORAIRES CALCULES PAR RAPPORT A UN FORFAIT
                        //MAIS LA TABLE TEMPORAIRE EST APPELE PAR LE BASIC FLEXAUTO DE MP100 POUR FAIRE UN APERCU DE LA FACTURATION  
                        //CREATION D'UNE TABLE TEMPORAIRE COMPTEURS BUOUBPCOFOSOREMO, BUOUBPCOFOAJREMO 
                        this.ClassesDAO.Tgi01.LancerRemplirTempRptProdUserWithStruArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO01
                // The CALCULER_ELTS_EXCO* codes are independent; each maps to one method on one
                // ClassesDAO member. The number in the code does not follow the member's number:
                // EXCO01 goes to Tgi02.
                case "CALCULER_ELTS_EXCO01":
                    {
                        // CALCULER ELEMENTS EXCO01
                        this.ClassesDAO.Tgi02.LancerRemplirEtatSolnetorLoireWithStruArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region CALCULER_ELTS_EXCO02
                // EXCO02 and EXCO03 share Tgi03, and both pass strMouliLoc by ref.
                case "CALCULER_ELTS_EXCO02":
                    {
                        // CALCULER ELEMENTS EXCO02
                        this.ClassesDAO.Tgi03.LancerRemplirEtatsTempBudgAct12WithStruMouli(ref this.strMouliLoc);
                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO03
                case "CALCULER_ELTS_EXCO03":
                    {
                        // CALCULER ELEMENTS EXCO03 TBA01 ET TAG01
                        this.ClassesDAO.Tgi03.LancerRemplirTableTbaWithBuaAndTagWithStruMouli(ref this.strMouliLoc);
                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO04
                case "CALCULER_ELTS_EXCO04":
                    {
                        // CALCULER ELEMENTS EXCO04
                        this.ClassesDAO.Tgi04.LancerRemplirTempPortefClientWithStruArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO05
                // EXCO05, EXCO11 and EXCO12 share Tgi07. Each calls a different BudgAct fill
                // method with strMouliLoc by ref.
                case "CALCULER_ELTS_EXCO05":
                    {
                        // CALCULER ELEMENTS EXCO05
                        this.ClassesDAO.Tgi07.LancerRemplirEtatsTempBudgAct12WithValoWithStruMouli(ref this.strMouliLoc);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO06
                // EXCO06 leaves the Tgi* members and calls Missions04 with ArgumentsDAO.strArg.
                case "CALCULER_ELTS_EXCO06":
                    {
                        // CALCULER LES COMPTEURS MISSIONS + REGLES
                        this.ClassesDAO.Missions04.LancerRemplirTempRptMisReglesWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion
                
                #region CALCULER_ELTS_EXCO07
                // EXCO07 goes to Tgi10, EXCO08 to Tgi11 and EXCO09 to Tgi08, so the codes do not
                // run in Tgi order.
                case "CALCULER_ELTS_EXCO07":
                    {
                        // CALCULER ELEMENTS EXCO07
                        this.ClassesDAO.Tgi10.LancerRemplirEtatsTempBudgAct03WithStruMouli(ref this.strMouliLoc);

                    }
                    break;
                #endregion
                
                #region CALCULER_ELTS_EXCO08
                case "CALCULER_ELTS_EXCO08":
                    {
                        // CALCULER ELEMENTS EXCO08
                        this.ClassesDAO.Tgi11.LancerRemplirEtatsTempPlannColl01WithStruMouli(ref this.strMouliLoc);

                    }
                    break;
                #endregion
                
                #region CALCULER_ELTS_EXCO09
                case "CALCULER_ELTS_EXCO09":
                    {
                        // CALCULER ELEMENTS EXCO09
                        this.ClassesDAO.Tgi08.LancerRemplirEtatsTempPlannColl02WithStruMouli(ref this.strMouliLoc);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO10
                // EXCO10 passes strArg. In this series the by-ref strMouliLoc calls are EXCO02,
                // 03, 05, 07, 08, 09, 11, 12 and 29 to 34; every other EXCO code passes
                // ArgumentsDAO.strArg.
                case "CALCULER_ELTS_EXCO10":
                    {
                        // CALCULER ELEMENTS EXCO10
                        this.ClassesDAO.Tgi12.LancerRemplirTempSvFactDetailleWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO11
                case "CALCULER_ELTS_EXCO11":
                    {
                        // CALCULER ELEMENTS EXCO11
                        this.ClassesDAO.Tgi07.LancerRemplirEtatsTempBudgAct04WithValoWithStruMouli(ref this.strMouliLoc);
                    }
                    break;
                #endregion
                
                #region CALCULER_ELTS_EXCO12
                case "CALCULER_ELTS_EXCO12":
                    {
                        // CALCULER ELEMENTS EXCO12
                        this.ClassesDAO.Tgi07.LancerRemplirEtatsTempBudgAct05WithValoWithStruMouli(ref this.strMouliLoc);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO13
                // EXCO13 goes to Tgi05. EXCO14 to EXCO20 then map to Tgi14 to Tgi20 in step.
                case "CALCULER_ELTS_EXCO13":
                    {
                        // CALCULER ELEMENTS EXCO13
                        this.ClassesDAO.Tgi05.LancerRemplirLaTableTempSvTempsWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO14
                case "CALCULER_ELTS_EXCO14":
                    {
                        // CALCULER ELEMENTS EXCO14
                        this.ClassesDAO.Tgi14.LancerRemplirLaTableTempBalAlerteWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO15
                case "CALCULER_ELTS_EXCO15":
                    {
                        // CALCULER ELEMENTS EXCO15
                        this.ClassesDAO.Tgi15.LancerRemplirLaTableTempGrdLivreWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO16
                case "CALCULER_ELTS_EXCO16":
                    {
                        // CALCULER ELEMENTS EXCO16
                        this.ClassesDAO.Tgi16.LancerRemplirTempGrandLivCollMoisDetailWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO17
                case "CALCULER_ELTS_EXCO17":
                    {
                        // CALCULER ELEMENTS EXCO17
                        this.ClassesDAO.Tgi17.LancerRemplirLaTableTempTravEnCoursWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO18
                // EXCO18 and EXCO19 call methods that start with Lance rather than Lancer; the
                // exact names have to be kept.
                case "CALCULER_ELTS_EXCO18":
                    {
                        // CALCULER ELEMENTS EXCO18
                        this.ClassesDAO.Tgi18.LanceRemplirTempPerfCollWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO19
                case "CALCULER_ELTS_EXCO19":
                    {
                        // CALCULER ELEMENTS EXCO19
                        this.ClassesDAO.Tgi19.LanceRemplirTempSyntheseDetailleWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO20
                case "CALCULER_ELTS_EXCO20":
                    {
                        // CALCULER ELEMENTS EXCO20
                        this.ClassesDAO.Tgi20.LancerRemplirTempGrandLivCollMoisSyntheseWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO21
                // EXCO21 breaks the run and goes to Tgi37. EXCO22 then returns to Tgi21.
                case "CALCULER_ELTS_EXCO21":
                    {
                        // CALCULER ELEMENTS EXCO21
                        this.ClassesDAO.Tgi37.LancerRemplirTempGrandLivCollParDossierWithStruArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO22
                case "CALCULER_ELTS_EXCO22":
                    {
                        // CALCULER ELEMENTS EXCO22
                        this.ClassesDAO.Tgi21.LancerRemplirTempPerfFactWithStruArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region IMPR_ETAT_PERFORMANCES
                // A printing code placed among the EXCO calculations. It calls a TempsDuSite10
                // method instead of a Tgi* fill method.
                case "IMPR_ETAT_PERFORMANCES":
                    {
                        // IMPRIMER ETAT DES PERFORMANCES
                        this.ClassesDAO.TempsDuSite10.LancerImpressionPerformancesPS(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO23
                // EXCO23 and EXCO24 both use Tgi22, each through a different method.
                case "CALCULER_ELTS_EXCO23":
                    {
                        // CALCULER ELEMENTS EXCO23
                        this.ClassesDAO.Tgi22.LancerRensPrixVenteBudgeteDossier(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO24
                //CALCULER ELEMENTS EXCO24
                case "CALCULER_ELTS_EXCO24":
                    {
                        this.ClassesDAO.Tgi22.LancerRensCAParDossierWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO25
                // EXCO25 to EXCO27 go to Tgi23, Tgi24 and Tgi25, each with ArgumentsDAO.strArg.
                case "CALCULER_ELTS_EXCO25":
                    {
                        // CALCULER ELEMENTS EXCO25
                        this.ClassesDAO.Tgi23.LancerTransfertTpiVersTruJalveNiaWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO26
                case "CALCULER_ELTS_EXCO26":
                    {
                        // CALCULER ELEMENTS EXCO26
                        this.ClassesDAO.Tgi24.LancerEditionObligationsLegalesWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO27
                case "CALCULER_ELTS_EXCO27":
                    {
                        // CALCULER ELEMENTS EXCO27
                        this.ClassesDAO.Tgi25.LancerEditionContactsWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO28
                // EXCO28 returns to Tgi01, the same member that CALCULER_ELTS_TRU01 uses.
                case "CALCULER_ELTS_EXCO28":
                    {
                        // CALCULER ELEMENTS EXCO28
                        this.ClassesDAO.Tgi01.LancerRemplitTableTempDossiersWithQryRptDossiersWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO29
                // EXCO29 to EXCO38 go to Missions01, Missions02 and Missions03 instead of Tgi
                // members. EXCO29 to EXCO34 take strMouliLoc by ref; EXCO35 to EXCO38 take
                // ArgumentsDAO.strArg.
                case "CALCULER_ELTS_EXCO29":
                    {
                        // CALCULER ELEMENTS EXCO29
                        this.ClassesDAO.Missions03.LancerRemplirTempMissionsWithStruMouli(ref this.strMouliLoc);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO30
                // EXCO30, EXCO31 and EXCO32 share Missions01, each with its own method and
                // strMouliLoc by ref.
                case "CALCULER_ELTS_EXCO30":
                    {
                        // CALCULER ELEMENTS EXCO30
                        this.ClassesDAO.Missions01.LancerTesterReconductionMissionWithStruMouli(ref this.strMouliLoc);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO31
                case "CALCULER_ELTS_EXCO31":
                    {
                        // CALCULER ELEMENTS EXCO31
                        this.ClassesDAO.Missions01.LancerTesterGenerationFacturesWithStruMouli(ref this.strMouliLoc);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO32
                case "CALCULER_ELTS_EXCO32":
                    {
                        // CALCULER ELEMENTS EXCO32
                        this.ClassesDAO.Missions01.LancerTesterMissionsTransfNonVerWithStruMouli(ref this.strMouliLoc);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO33
                // EXCO33 and EXCO34 share Missions02, again by ref on strMouliLoc.
                case "CALCULER_ELTS_EXCO33":
                    {
                        // CALCULER ELEMENTS EXCO33
                        this.ClassesDAO.Missions02.LanceRechReglesMisDoubleWithStruMouli(ref this.strMouliLoc);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO34
                case "CALCULER_ELTS_EXCO34":
                    {
                        // CALCULER ELEMENTS EXCO34
                        this.ClassesDAO.Missions02.LancerSupprimerReglesEnDoubleWithTrmAndStruMouli(ref this.strMouliLoc);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO35
                // EXCO35 to EXCO38 all go to Missions03, the member EXCO29 also uses, but with
                // ArgumentsDAO.strArg.
                case "CALCULER_ELTS_EXCO35":
                    {
                        //CALCULER ELEMENTS EXCO35
                        this.ClassesDAO.Missions03.LancerRechercheReglesBULIChevauchent(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO36
                case "CALCULER_ELTS_EXCO36":
                    {
                        // CALCULER ELEMENTS EXCO36
                        this.ClassesDAO.Missions03.LancerRechercheReglesMisCOFOPRACMontantNull(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO37
                case "CALCULER_ELTS_EXCO37":
                    {
                        // CALCULER ELEMENTS EXCO37
                        this.ClassesDAO.Missions03.LancerSupprimerReglesFOCOACPRMontantNul(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO38
                case "CALCULER_ELTS_EXCO38":
                    {
                        // CALCULER ELEMENTS EXCO38
                        this.ClassesDAO.Missions03.LancerRechercheReglesMisWithCatInconnue(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO39
                // EXCO39 goes to Tgi29. The next EXCO code handled after it is EXCO47.
                case "CALCULER_ELTS_EXCO39":
                    {
                        // CALCULER ELEMENTS EXCO39
                        this.ClassesDAO.Tgi29.LancerRemplirEtatsEspaceExpertWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO47
                // EXCO47 fills through TempsDuSite08, the same member that EDITER_LISTE_JODEFAC01
                // calls to print.
                case "CALCULER_ELTS_EXCO47":
                    {
                        // CREATION JOURNAL DE FACTURATION
                        this.ClassesDAO.TempsDuSite08.LancerAlimenterTempJournalFacturation(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_EXCO48
                // EXCO48 calls EtatPriberelPlannSem01 with ArgumentsDAO.strArg.
                case "CALCULER_ELTS_EXCO48":
                    {
                        // CALCULER ELEMENTS EXCO48
                        this.ClassesDAO.EtatPriberelPlannSem01.LancerRemplirTempBudgAct26WithCollWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region CALCULER_ELTS_TBA01
                case "CALCULER_ELTS_TBA01":
                    {
                        // ATTACHER UTILISATEUR ACTIVITE POUR CHAQUE PRESTATION
                        CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 lstruFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();

                        // The filter structure is local and must be initialised before it is
                        // passed by ref. Otherwise the callee would start from an uninitialised
                        // filter.
                        lstruFiltrePrcp01.Initialize();
                        // The filter is passed by ref, so LancerRemplirTablesSql... may change it.
                        // The change does not matter outside this case because the struct is
                        // local. The trailing false is fixed for this action.
                        this.ClassesDAO.EtatPriberel02.LancerRemplirTablesSqlEtatBudgetCalcEtatsPriberelAndCalcForTag(this.ArgumentsDAO.strArg, ref lstruFiltrePrcp01, false, null, null, null);
                    }
                    break;
                #endregion

                #region IMPR_LSTMISS_PRIBEREL_ONE_DOSS
                // IMPR_LSTMISS_PRIBEREL_ONE_DOSS and IMPR_LSTACT_ONEMISS_PRIBEREL_ONEDOSS print
                // through two different members, EtatPriberelLstMisDos01 and
                // EtatPriberelLstActMisDos01.
                case "IMPR_LSTMISS_PRIBEREL_ONE_DOSS":
                    {
                        // IMPRIMER LISTING DES MISSIONS P/ DOSSIER 
                        this.ClassesDAO.EtatPriberelLstMisDos01.LancerImprimerListeMissionsPriberelOneDossier(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region IMPR_LSTACT_ONEMISS_PRIBEREL_ONEDOSS
                case "IMPR_LSTACT_ONEMISS_PRIBEREL_ONEDOSS":
                    {
                        // IMPRIMER LISTING DES ACTIVITES D'UNE MISSION P/ DOSSIER
                        this.ClassesDAO.EtatPriberelLstActMisDos01.LancerImprimerListeActivitesMissionsPriberelOneDossier(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region MAJ_CONGES_MIS_PRIBEREL
                // MAJ_CONGES_MIS_PRIBEREL and REPART_PRIBEREL_ONE_MISS both use RepartBudgets01.
                // RECOND_PRIBEREL_ONE_MISS and RECOND_PRIBEREL_DOSSALLDOSS share RecondBudgets01.
                case "MAJ_CONGES_MIS_PRIBEREL":
                    {
                        // MISE A JOUR CONGES DE LA LISTE DES MISSIONS
                        this.ClassesDAO.RepartBudgets01.LancerModifPriseEnComptePeriodeCongesOneMissionWithStruArg(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion
                
                #region REPORT_HEURES_PRIBEREL_GLOB_MISS
                // ReporterHeures01 on ClassesDAO is used by this code alone.
                case "REPORT_HEURES_PRIBEREL_GLOB_MISS":
                    {
                        // REPORTER HEURES SUR UN BUDGET GLOBAL
                        this.ClassesDAO.ReporterHeures01.LancerReporterHeuresBudgetGlobalMission(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region REPART_PRIBEREL_ONE_MISS
                case "REPART_PRIBEREL_ONE_MISS":
                    {
                        //REPARTIR LES BUDGETS SUR UNE MISSION OU TOUTES LES MISSIONS EN UN CLIC SELON LE PARAMETRAGE 
                        this.ClassesDAO.RepartBudgets01.LancerRepartBudgetOneMission(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region RECOND_PRIBEREL_ONE_MISS
                case "RECOND_PRIBEREL_ONE_MISS":
                    {
                        // RECONDUIRE LES BUDGETS SUR UNE MISSION OU TOUTES LES MISSIONS EN UN CLIC SELON LE PARAMETRAGE
                        this.ClassesDAO.RecondBudgets01.LancerReconduireBudgetOneMission(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region OPEN_PLAN_CHARGE_COLL
                // The form is opened inside EtatPlanChargeColl01, so there is no hide or
                // ShowDialog here.
                case "OPEN_PLAN_CHARGE_COLL":
                    {
                        // FAIRE OUVERTURE FORM POUR PERIODE PLANCHARGE
                        this.ClassesDAO.EtatPlanChargeColl01.LancerOpenFormForPlanChargesCollabo(this.ArgumentsDAO.strArg);

                    }
                    break;
                #endregion

                #region EDITER_ELTS_FACTU_TPFMFD
                // The EDITER_* codes each print through a different TempsDuSite member: 03, 06,
                // 11, 12, 07 and 08, in the order they appear.
                case "EDITER_ELTS_FACTU_TPFMFD":
                    {
                        // IMPRIMER ETAT PREFACTURATION 
                        this.ClassesDAO.TempsDuSite03.LancerImpressionEltsFacturationTPFMFD(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region EDITER_LISTE_DOSSIERS01
                case "EDITER_LISTE_DOSSIERS01":
                    {
                        // EDITER LA LISTE DES DOSSIERS 
                        this.ClassesDAO.TempsDuSite06.LancerImpressionListeDossier(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region EDITER_LISTE_DOSSIERS02
                case "EDITER_LISTE_DOSSIERS02":
                    {
                        //IMPRESSION LISTE ENTREES SORTIES PROSPECT SUR DOSSIERS
                        this.ClassesDAO.TempsDuSite11.LancerImpressionListeDosProductionProspect(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region EDITER_LISTE_DOSSIERS03
                case "EDITER_LISTE_DOSSIERS03":
                    {
                        //IMPRESSION LISTE ENTREES SORTIES SUR DOSSIERS
                        this.ClassesDAO.TempsDuSite12.LancerImpressionListeDossierEntreeSortie(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region EDITER_LISTE_FACTURES01
                case "EDITER_LISTE_FACTURES01":
                    {
                        //EDITER LA LISTE DES FACTURES
                        this.ClassesDAO.TempsDuSite07.LancerImpressionEtatListeFactures(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region EDITER_LISTE_JODEFAC01
                case "EDITER_LISTE_JODEFAC01":
                    {
                        //EDITER LE JOURNAL DE FACTURATION
                        this.ClassesDAO.TempsDuSite08.LancerImpressionEtatJournalDeFacturation(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region SAIS_PATH_FILENAME_XLS
                // Shows the export form without hiding the main window. EXPORT_DATAS_DOSSIERS_XLS,
                // by contrast, hides it first.
                case "SAIS_PATH_FILENAME_XLS":
                    {
                        // OUVRIR UNE FORM POUR SAISIR LE NOM DU DOSSIER EXPORT/ DE MODIFIER LE NOM DU FICHIER
                        FrmExportExcel01 lfrmExportExcel01 = new FrmExportExcel01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmExportExcel01.ShowDialog();
                    }
                    break;
                #endregion

                #region MAJ_SAUVER_BASE_SQL
                // Any value returned by this b-prefixed method is not used. The call's output
                // travels through strMouliLoc, which it receives by ref.
                case "MAJ_SAUVER_BASE_SQL":
                    {
                        // MAJ ET/OU CONTROLE BASE SQL
                        this.ClassesDAO.MajStruBase03.bLancerMajStructureBaseSql(ref this.strMouliLoc);
                    }
                    break;
                #endregion

                #region MAJ_MODIFY_IDENTIF_SQL_FOR_SERVEUR
                // MajStruBase07 backs three codes, this one, MAINTENANCE_BASESQL_SERVEUR and
                // MAJ_INSTALL_SQL_FOR_SERVEUR, and all three pass only ArgumentsDAO.strArg.
                case "MAJ_MODIFY_IDENTIF_SQL_FOR_SERVEUR":
                    {
                        // MODIFIER IDENTIFIANTS SQL
                        this.ClassesDAO.MajStruBase07.LancerModifyIdentifiantsSqlOnServeur(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region MAINTENANCE_BASESQL_SERVEUR
                case "MAINTENANCE_BASESQL_SERVEUR":
                    {
                        // MAINTENANCE BASE SQL
                        this.ClassesDAO.MajStruBase07.LancerMaintenanceBaseSqlServeur(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region MAJ_INSTALL_SQL_FOR_SERVEUR
                case "MAJ_INSTALL_SQL_FOR_SERVEUR":
                    {
                        // INSTALLER INSTANCE DESSUS LA BASE SQL
                        this.ClassesDAO.MajStruBase07.LancerInstallInstanceSqlOnServeur(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region MAJ_ENREG_ONEUSERWINDOWS_FOR_SERVEUR
                // From here down to RESTORE_DB_SQL the SQL administration codes pass both strArg
                // and strArgs. The one exception is INSTALL_AUTRE_INSTANCE_SQL_PORTABLE, which
                // passes nothing.
                case "MAJ_ENREG_ONEUSERWINDOWS_FOR_SERVEUR":
                    {
                        // ENREGISTRER POUR ACCEDER BASE SQL
                        this.ClassesDAO.MajStruBase08.LancerEnregOneUserWindowsOnSqlServerForBO(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion

                #region MAJ_ENREG_CURRENTUSERWINDOWS_FOR_SERVEUR
                // The current-user and named-user registrations are separate MajStruBase08 methods
                // with the same argument pair.
                case "MAJ_ENREG_CURRENTUSERWINDOWS_FOR_SERVEUR":
                    {
                        // ENREGISTRER CURRENT UTILISATEUR POUR ACCEDER BASE SQL
                        this.ClassesDAO.MajStruBase08.LancerEnregCurrentUserWindowsOnSqlServerForBO(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion

                #region SUPPR_ENREG_USERWINDOWS_FOR_SERVEUR
                case "SUPPR_ENREG_USERWINDOWS_FOR_SERVEUR":
                    {
                        // SUPPRIMER UN UTILISATEUR POUR ACCEDER BASE SQL
                        this.ClassesDAO.MajStruBase08.LancerSupprOneUserWindowsOnSqlServerForBO(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion

                #region MAJ_STRU_BASE_SQL
                // MAJ_STRU_BASE_SQL and DROP_DATABASE_GI share MajStruBase01.
                case "MAJ_STRU_BASE_SQL":
                    {
                        // MISE A JOUR STRUCTURE BASE GI SQL
                        this.ClassesDAO.MajStruBase01.LancerMajStructureBaseSqlServerOrMajCreateDataBase(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion
                
                #region DROP_DATABASE_GI
                case "DROP_DATABASE_GI":
                    {
                        // ON DROP (on Supprime) LA BD QUI POINTE SUR LA BD GI OU UNE MAUVAISE GEST_0000
                        this.ClassesDAO.MajStruBase01.LancerDropDatabaseGestionCabinet(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion
                
                #region EMPLACEMENT_DATAS_SQL
                // MajStruBase06 serves data location, log truncation, single-user, auto-close,
                // both auto-shrink settings, OPENROWSET, compatibility level and log size. Every
                // one of those calls takes strArg and strArgs.
                case "EMPLACEMENT_DATAS_SQL":
                    {
                        // DECRIRE L'EMPLACEMENT OU SQL STOCKE SES DONNEES
                        this.ClassesDAO.MajStruBase06.LancerDecrireEmplacementDonneesSqlServer(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion
                
                #region TRUNCATE_LOG_DATABASE_GI
                case "TRUNCATE_LOG_DATABASE_GI":
                    {
                        // TRUNCATE LE FICHIER LOG DE LA BASE SQL
                        this.ClassesDAO.MajStruBase06.LancerTruncateFileGiLogOfSqlServerWithDialogBox(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion
                
                #region DESACTIVE_ACCESS_SINGLE_USER_DATABASE_GI
                case "DESACTIVE_ACCESS_SINGLE_USER_DATABASE_GI":
                    {
                        // DESACTIVE ACCESSSINGLEUSE DE LA BASE GI
                        this.ClassesDAO.MajStruBase06.LancerDesactiveAccessSingleUserOfSqlServerWithDialogBox(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion

                #region DESACTIVE_AUTOCLOSE_DATABASE_GI
                case "DESACTIVE_AUTOCLOSE_DATABASE_GI":
                    {
                        // DESACTIVE AUTOCLODE DE LA BASE GI
                        this.ClassesDAO.MajStruBase06.LancerDesactiveAutoCloseOfSqlServerWithDialogBox(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion
                
                #region ACTIVE_AUTOSHRINK_DATABASE_GI
                // Auto-shrink has one code to enable it and another to disable it, and they call
                // two different MajStruBase06 methods.
                case "ACTIVE_AUTOSHRINK_DATABASE_GI":
                    {
                        // ACTIVE AUTOSHRINK DE LA BASE GI
                        this.ClassesDAO.MajStruBase06.LancerActiveAutoShrinkOfSqlServerWithDialogBox(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion
                
                #region DESACTIVE_AUTOSHRINK_DATABASE_GI
                case "DESACTIVE_AUTOSHRINK_DATABASE_GI":
                    {
                        // DESACTIVE AUTOSHRINK DE LA BASE GI
                        this.ClassesDAO.MajStruBase06.LancerDesactiveAutoShrinkOfSqlServerWithDialogBox(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion

                #region ACTIVE_OPENROWSET_OPENDATASOURCE_DATABASE_GI
                case "ACTIVE_OPENROWSET_OPENDATASOURCE_DATABASE_GI":
                    {
                        // ACTIVE OPENROWSET/OPENDATASOURCE DE LA BASE GI
                        this.ClassesDAO.MajStruBase06.LancerActiveOpenRowSetOpenDataSourceOfSqlServerWithDialogBox(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion

                #region RECONSTRUCT_INDEXES_DATABASE_GI
                // Index rebuild, statistics update and temporary-table truncation are three
                // separate MajStruBase08 methods, each with the same strArg and strArgs pair.
                case "RECONSTRUCT_INDEXES_DATABASE_GI":
                    {
                        // RECONSTRUIRE LES INDEX BASE GI
                        this.ClassesDAO.MajStruBase08.LancerReconstructionIndexesWithDialogBox(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion
                
                #region UPDATE_STATISTICS_DATABASE_GI
                case "UPDATE_STATISTICS_DATABASE_GI":
                    {
                        // MISE A JOUR STATISTIQUES BASE GI
                        this.ClassesDAO.MajStruBase08.LancerUpdateStatisticsWithDialogBox(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion

                #region TRUNCATE_TEMPORARIES_TABLES_DATABASE_GI
                // SUPPRIMER LE CONTENU DES TABLES TEMPORAIRES DE GESTION_0000
                case "TRUNCATE_TEMPORARIES_TABLES_DATABASE_GI":
                    {
                        this.ClassesDAO.MajStruBase08.LancerTruncateTemporariesTablesWithDialogBox(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion

                #region UPDATE_COMPATIBILITY_LEVEL
                // UPDATER LE LEVEL COMPPATIBILITE DE GESTION_%%%%
                case "UPDATE_COMPATIBILITY_LEVEL":
                    {
                        this.ClassesDAO.MajStruBase06.LancerUpdateLevelComptabilityGIWithDialogBox(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion

                #region OPTIMIZE_LENGHT_FILE_LOG_DATABASE_GI
                // MODIFIER FICHIER LOG BASE GI
                case "OPTIMIZE_LENGHT_FILE_LOG_DATABASE_GI":
                    {
                        // The region name spells LENGHT, and so does the action code; the caller
                        // has to send that exact spelling.
                        this.ClassesDAO.MajStruBase06.LancerOptimiserTailleFileLogOfSqlServerWithDialogBox(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion

                #region INSTALL_AUTRE_INSTANCE_SQL
                // INSTALL AUTRE INSTANCE SQL
                case "INSTALL_AUTRE_INSTANCE_SQL_PORTABLE":
                    {
                        // The only SQL administration case that passes no arguments. Its region is
                        // INSTALL_AUTRE_INSTANCE_SQL, but the code matched ends in _PORTABLE.
                        this.ClassesDAO.MajStruBase11.InstanceSqlPortable();
                    }
                    break;
                #endregion

                #region DB_ATTACH_SQL
                // BASE SQL PORTABLE
                case "ATTACH_DB_SQL":
                    {
                        // The region names DB_ATTACH_SQL, DB_DETACH_SQL and SAUVEGARDER_DB_SQL
                        // differ from the codes matched, ATTACH_DB_SQL, DETACH_DB_SQL and
                        // BACKUP_DB_SQL.
                        this.ClassesDAO.MajStruBase08.LancerAttacherDatabaseSqlServer(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion

                #region DB_DETACH_SQL
                // BASE SQL PORTABLE
                case "DETACH_DB_SQL":
                    {
                        this.ClassesDAO.MajStruBase08.LancerDetacherDatabaseSqlServer(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion

                #region SAUVEGARDER_DB_SQL
                // SAUVEGARDER BASE SQL PORTABLE
                case "BACKUP_DB_SQL":
                    {
                        // Backup and restore are two MajStruBase08 methods taking the same strArg
                        // and strArgs pair.
                        this.ClassesDAO.MajStruBase08.LancerSauvegarderDatabaseSqlServer(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion

                #region RESTORE_DB_SQL
                // RESTAURER BASE SQL PORTABLE
                case "RESTORE_DB_SQL":
                    {
                        this.ClassesDAO.MajStruBase08.LancerRestaurerDatabaseSqlServer(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArgs);
                    }
                    break;
                #endregion

                #region SYNCHRO_BASE_SERVEUR_VERS_PORTABLE
                // SYNC DONNEES BASE SQL SERVEUR VERS BASE SQL PORTABLE
                case "SYNCHRO_BASE_SERVEUR_VERS_PORTABLE":
                    {
                        // The server-to-portable and portable-to-server synchronisations both take
                        // strMouliLoc by ref, so either one can write results back into the shared
                        // structure.
                        this.ClassesDAO.MajStruBase02.LancerMajSynchroBaseServeurVersPortable(ref this.strMouliLoc);
                    }
                    break;
                #endregion

                #region SYNCHRO_BASE_PORTABLE_VERS_SERVEUR
                // SYNC DONNEES BASE SQL PORTABLE VERS BASE SQL SERVEUR
                case "SYNCHRO_BASE_PORTABLE_VERS_SERVEUR":
                    {
                        this.ClassesDAO.MajStruBase02.LancerMajSynchroBasePortableVersServeur(ref this.strMouliLoc);
                    }
                    break;
                #endregion

                #region FERMETURE_FACTURATION
                // Unlike OPTIONS_ACTIVATION and DIMENSIONS_FACTURATION below, this form is shown
                // without hiding the main window.
                case "FERMETURE_FACTURATION":
                    {
                        // FERMETURE DE LA FACTURATION
                        FrmFermetureFacturation01 lfrmFermetureFacturation01 = new FrmFermetureFacturation01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmFermetureFacturation01.ShowDialog();
                    }
                    break;
                #endregion

                #region OPTIONS_ACTIVATION
                case "OPTIONS_ACTIVATION":
                    {
                        // OPTIONS D'ACTIVATION
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        // Hide-then-modal: the options form opens only after the main window is
                        // hidden.
                        FrmOptionActiv01 lfrmOptionActiv01 = new FrmOptionActiv01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmOptionActiv01.ShowDialog();
                    }
                    break;
                #endregion

                #region DIMENSIONS_FACTURATION
                case "DIMENSIONS_FACTURATION":
                    {
                        // DIMENSIONS FACTURATION
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmDimensions01 lfrmDimensions01 = new FrmDimensions01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmDimensions01.ShowDialog();
                    }
                    break;
                #endregion

                #region NEW_ENTITE
                // Takes strMouliLoc by ref, so any state the new-entity processing leaves there
                // stays for the rest of the run.
                case "NEW_ENTITE":
                    {
                        // TRAITER LES OPERATIONS NECESSAIRES AU LANCEMENT APRES CHGT VERSION
                        this.newEntite01.LancerTraitementOnNewEntite(ref this.strMouliLoc);
                    }
                    break;
                #endregion

                #region TRANSFERT_MISSIONS_COMPLET
                case "TRANSFERT_MISSIONS_COMPLET":
                    {
                        // FENETRE CHANGEMENT GROUPE
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        // Both TRANSFERT_MISSIONS_* actions hide the main window first and then
                        // open their own modal form, each with a different form class.
                        FrmChgtMisGrp01 lfrmChgtMisGrp = new FrmChgtMisGrp01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmChgtMisGrp.ShowDialog();
                    }
                    break;
                #endregion

                #region TRANSFERT_MISSIONS_SIMPLIFIE
                case "TRANSFERT_MISSIONS_SIMPLIFIE":
                    {
                        // FENETRE CHANGEMENT GROUPE
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmChgtMisGrp02 lfrmChgtMisGrp = new FrmChgtMisGrp02(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmChgtMisGrp.ShowDialog();
                    }
                    break;
                #endregion

                #region RECUP_TPS_ZENTERA
                // RECUP_TPS_ZENTERA, RECUP_TPS_EXCEL, RECUP_FACTURES_EXCEL and
                // RECUP_HISTO_COLL_EXCEL each hide the main window and then show their own import
                // form modally.
                case "RECUP_TPS_ZENTERA":
                    {
                        // FENETRE RECUP ZENTERA
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmRecupZentera01 lfrmRecupZentera = new FrmRecupZentera01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmRecupZentera.ShowDialog();
                    }
                    break;
                #endregion
                
                #region RECUP_TPS_EXCEL
                case "RECUP_TPS_EXCEL":
                    {
                        // FENETRE RECUP TEMPS DEPUIS EXCEL
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmRecupTempsExcel01 lfrmRecupTempsExcel = new FrmRecupTempsExcel01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmRecupTempsExcel.ShowDialog();
                    }
                    break;
                #endregion
                
                #region RECUP_FACTURES_EXCEL
                case "RECUP_FACTURES_EXCEL":
                    {
                        // FENETRE RECUP FACTURES DEPUIS EXCEL
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmRecupFactureExcel01 lfrmRecupFactExcel = new FrmRecupFactureExcel01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmRecupFactExcel.ShowDialog();
                    }
                    break;
                #endregion

                #region RECUP_HISTO_COLL_EXCEL
                case "RECUP_HISTO_COLL_EXCEL":
                    {
                        // FENETRE RECUP HISTO COLL DEPUIS EXCEL
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmRecupHistoColl01 lfrmRecupHistoColl = new FrmRecupHistoColl01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmRecupHistoColl.ShowDialog();
                    }
                    break;
                #endregion

                #region MAINT_BASE_SQL01
                // MAINT_BASE_SQL01 to MAINT_BASE_SQL09 differ only in the form class. Every case
                // declares its own lfrmMaintenance, which compiles only because each sits in its
                // own braces; C# treats the whole switch block as one scope for locals.
                case "MAINT_BASE_SQL01":
                    {
                        // FENETRE MAINT_BASE_SQL SURVEILLER/BLOQUAGE 
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmMaintenanceSQL01 lfrmMaintenance = new FrmMaintenanceSQL01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmMaintenance.ShowDialog();
                    }
                    break;
                #endregion

                #region MAINT_BASE_SQL02
                // Same pattern with FrmMaintenanceSQL02. Only the class name changes from case to
                // case.
                case "MAINT_BASE_SQL02":
                    {
                        // FENETRE MAINT_BASE_SQL TYPE BLOQUAGE 
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmMaintenanceSQL02 lfrmMaintenance = new FrmMaintenanceSQL02(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmMaintenance.ShowDialog();
                    }
                    break;
                #endregion

                #region MAINT_BASE_SQL03
                case "MAINT_BASE_SQL03":
                    {
                        // FENETRE MAINT_BASE_SQL TYPE BLOQUAGE 
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmMaintenanceSQL03 lfrmMaintenance = new FrmMaintenanceSQL03(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmMaintenance.ShowDialog();
                    }
                    break;
                #endregion

                #region MAINT_BASE_SQL04
                case "MAINT_BASE_SQL04":
                    {
                        // FENETRE MAINT_BASE_SQL TYPE BLOQUAGE 
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmMaintenanceSQL04 lfrmMaintenance = new FrmMaintenanceSQL04(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmMaintenance.ShowDialog();
                    }
                    break;
                #endregion

                #region MAINT_BASE_SQL05
                case "MAINT_BASE_SQL05":
                    {
                        // FENETRE MAINT_BASE_SQL TYPE BLOQUAGE 
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmMaintenanceSQL05 lfrmMaintenance = new FrmMaintenanceSQL05(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmMaintenance.ShowDialog();
                    }
                    break;
                #endregion

                #region MAINT_BASE_SQL06
                case "MAINT_BASE_SQL06":
                    {
                        // FENETRE MAINT_BASE_SQL TYPE BLOQUAGE 
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmMaintenanceSQL06 lfrmMaintenance = new FrmMaintenanceSQL06(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmMaintenance.ShowDialog();
                    }
                    break;
                #endregion

                #region MAINT_BASE_SQL07
                case "MAINT_BASE_SQL07":
                    {
                        // FENETRE MAINT_BASE_SQL TYPE BLOQUAGE 
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmMaintenanceSQL07 lfrmMaintenance = new FrmMaintenanceSQL07(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmMaintenance.ShowDialog();
                    }
                    break;
                #endregion

                #region MAINT_BASE_SQL08
                case "MAINT_BASE_SQL08":
                    {
                        // FENETRE MAINT_BASE_SQL TYPE BLOQUAGE 
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmMaintenanceSQL08 lfrmMaintenance = new FrmMaintenanceSQL08(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmMaintenance.ShowDialog();
                    }
                    break;
                #endregion

                #region MAINT_BASE_SQL09
                case "MAINT_BASE_SQL09":
                    {
                        // FENETRE MAINT_BASE_SQL TYPE BLOQUAGE 
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmMaintenanceSQL09 lfrmMaintenance = new FrmMaintenanceSQL09(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmMaintenance.ShowDialog();
                    }
                    break;
                #endregion
                
                #region MODIF_STATUS_LIGNE_PROD
                case "MODIF_STATUS_LIGNE_PROD":
                    {
                        // production01 receives ArgumentsDAO.strArg. No form or window call
                        // surrounds it here.
                        this.production01.LancerModifStatusLigneProductionWithArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region MODIF_JUSTIF_FMO_LIGNE_PROD
                // The action code is MODIF_JUSTIF_FM_LIGNE_PROD; the region is named
                // MODIF_JUSTIF_FMO_LIGNE_PROD.
                case "MODIF_JUSTIF_FM_LIGNE_PROD":
                    {
                        // The region reads MODIF_JUSTIF_FMO_LIGNE_PROD while the code matched is
                        // MODIF_JUSTIF_FM_LIGNE_PROD; the call goes to saisieTemps10.
                        this.saisieTemps10.LancerGererJustificatifsFMWithBaseSQL(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region FORM_AFF_LIEN_PROLFA
                case "FORM_AFF_LIEN_PROLFA":
                    {
                        // The main window is hidden before the detail form opens. The form is
                        // opened inside the handler, not here.
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        this.factures05.LancerAppelDetailFromNbreLigneFactureWithStruArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region ADD_FACT_MAN
                case "ADD_FACT_MAN":
                    {
                        // FORM AJOUT FACTURE MANUELLE
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        // The invoice form and the credit-note form in the next case are both
                        // opened inside factureManuelle02, after the main window is hidden.
                        this.factureManuelle02.LancerOuvrirFormAjoutFactureManuelle(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region ADD_AVOIR_FACTVENTE
                case "ADD_AVOIR_FACTVENTE":
                    {
                        // FORM AJOUT AVOIR SUR FACTURE
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        this.factureManuelle02.LancerOuvrirFormAjoutAvoirFacture(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region GESTION_MISSIONCODE
                case "GESTION_MISSIONCODE":
                    {
                        // GESTION DU MISSION CODE
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        // Missions07 and Missions08 open their management screens themselves. This
                        // case and the next only hide the main window first.
                        this.ClassesDAO.Missions07.LancerOuvrirGestionMissionCode(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region GESTION_MISSIONMILLESIME
                case "GESTION_MISSIONMILLESIME":
                    {
                        // GESTION DU MISSION MILLESIME
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        this.ClassesDAO.Missions08.LancerOuvrirGestionMissionMillesime(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region GERER_CODES_PRODUITS
                case "GERER_CODES_PRODUITS":
                    {
                        // GESTION DES CODES PRODUITS
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        // Hide-then-modal. The GERER_DATAS_* codes that follow use the same
                        // pattern, each with its own form class.
                        FrmGestionCodeProduits01 lfrmGestionCodeProduits = new FrmGestionCodeProduits01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmGestionCodeProduits.ShowDialog();
                    }
                    break;
                #endregion

                #region GERER_DATAS_HISTO_ENTCOL
                case "GERER_DATAS_HISTO_ENTCOL":
                    {
                        // GESTION DES DONNEES ENTITE/PRODUIT/COLLABORATEUR/HEURES/FRAIS DEPLACEMENTS
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmDatasHistoEntCol01 lfrmDatasHistoEntCol = new FrmDatasHistoEntCol01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmDatasHistoEntCol.ShowDialog();
                    }
                    break;
                #endregion

                #region GERER_DATAS_DISTKILOMDOQ
                case "GERER_DATAS_DISTKILOMDOQ":
                    {
                        // GESTION DES DONNEES CODE DOQUATRE/DICTANCE KILOM
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmDistKilomDoq01 lfrmDistKilomDoq = new FrmDistKilomDoq01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmDistKilomDoq.ShowDialog();
                    }
                    break;
                #endregion

                #region GERER_DATAS_DISTKILOMSITEGEO
                case "GERER_DATAS_DISTKILOMSITEGEO":
                    {
                        // GESTION DES DONNEES SITE GEO/DICTANCE KILOM
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmDistKilomSiteGeo01 lfrmDistKilomSiteGeo = new FrmDistKilomSiteGeo01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmDistKilomSiteGeo.ShowDialog();
                    }
                    break;
                #endregion
                
                #region DENUMEROTER_FACTURE
                // A local FacturesDenum01 is built for this action only, like the readers near the
                // top of the switch. Unlike them, its launch call receives strArg.
                case "DENUMEROTER_FACTURE":
                    {
                        //RENDRE FACTURE DENUMEROTER SAUF SI FACTURE REEDITEE
                        FacturesDenum01 lFacturesDenum01 = new FacturesDenum01(this.ArgumentsDAO, this.ClassesDAO);
                        lFacturesDenum01.LancerDenumeroterFacturesWithStruArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region ENVOI_FACTURE_MAIL
                case "ENVOI_FACTURE_MAIL":
                    {
                        // ENVOYER LES FACTURES SELON CONTENU REPERTOIRE GEREPERTOIRE\MAIL TO BE SENDED
                        this.factureMail01.LancerEnvoyerFacturesParMailWithStruArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region ENVOI_FACTURE_MAIL_CHOIX
                case "ENVOI_FACTURE_MAIL_CHOIX":
                    {
                        // ENVOYER LES FACTURES VIA FORM AVEC CHOIX DOSSIER
                        this.gestionEnvoiMailsFact01.LancerEnvoyerFacturesParMailAvecChoix();
                    }
                    break;
                #endregion

                #region EXPORT_DATAS_DOSSIERS_XLS
                case "EXPORT_DATAS_DOSSIERS_XLS":
                    {
                        // OUVRIR UNE FORM POUR EXPORTER CONTENU DOSSIERS SUR EXCEL
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        // Hides the main window first, unlike SAIS_PATH_FILENAME_XLS.
                        FrmExportExcelDossiers01 lFrmExportExcelDossiers = new FrmExportExcelDossiers01(this.ArgumentsDAO, this.ClassesDAO);
                        lFrmExportExcelDossiers.ShowDialog();
                    }
                    break;
                #endregion

                #region EXPORT_DATAS_PROFACMIS_XLS
                case "EXPORT_DATAS_PROFACMIS_XLS":
                    {
                        // OUVRIR UNE FORM POUR EXPORTER LE CONTENU PROFACMIS SUR EXCEL
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmExportExcelProFacReg01 lFrmExportExcelProFac = new FrmExportExcelProFacReg01(this.ArgumentsDAO, this.ClassesDAO);
                        lFrmExportExcelProFac.ShowDialog();
                    }
                    break;
                #endregion

                #region PARAM_ENVOI_FACTURE_MAIL
                case "PARAM_ENVOI_FACTURE_MAIL":
                    {
                        // OUVRIR FORM PARAME ENVOI MAIL FACTURE
                        this.mailFacture01.LancerOpenFormMailFacture(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region PARAM_ENVOI_RELREL_MAIL
                case "PARAM_ENVOI_RELREL_MAIL":
                    {
                        //OUVRIR FORM PARAME ENVOI MAIL RELEVE RELANCE
                        this.ClassesDAO.RelevesRelances04.LancerOpenFormMailRelRel(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region MODIF_ACT_ANNUELLE_PRIBEREL
                case "MODIF_ACT_ANNUELLE_PRIBEREL":
                    {
                        // OUVRIR MODIF. ACTIVITE ANNUELLE PRIBEREL
                        this.budgetsActivites03.LancerOuvrirModifActAnnuellePriberel01(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region SAISIE_TEMPS_ONECOLLAB
                case "SAISIE_TEMPS_ONECOLLAB":
                    {
                        // OUVRIR SAISIE DES TEMPS POUR UN COLLABORATEUR
                        this.saisieTemps01.LancerOuvrirSaisieTempsOneColl(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region OPEN_LETT_MISS_PAR_DOSSIER
                case "OPEN_LETT_MISS_PAR_DOSSIER":
                    {
                        // OUVRIR LETTRE DE MISSION PAR DOSSIER
                        this.modelesBudgets01.LancerOuvrirLettreMissionParDossier(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region OPEN_PRIBEREL_PLANN_MULTICOLLAB
                case "OPEN_PRIBEREL_PLANN_MULTICOLLAB":
                    {
                        // OUVRIR BUDGETS ET PLANNING POUR DOSSIER SELECTIONNE
                        this.equipesPriberel01.LancerOuvrirPlannMultiColl(this.ArgumentsDAO.strArg, null);
                    }
                    break;
                #endregion
                
                #region OPEN_PRIBEREL_PLANN_ONECOLLAB
                case "OPEN_PRIBEREL_PLANN_ONECOLLAB":
                    {
                        // OUVRIR BUDGETS ET PLANNING POUR DOSSIER SELECTIONNE
                        this.budgetsActivites03.LancerOuvrirPlannOneColl(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region OPEN_PRIBEREL_PAR_DOSSIER
                case "OPEN_PRIBEREL_PAR_DOSSIER":
                    {
                        // OUVRIR BUDGETS TEMPS POUR DOSSIER 
                        this.modelesBudgets01.LancerOuvrirBudgetTempsParDossier(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region OPEN_ETATS_PRIBEREL_MISS
                case "OPEN_ETATS_PRIBEREL_MISS":
                    {
                        // OUVRIR ETATS BUDGET TEMPS
                        this.modelesBudgets01.LancerOuvrirEtatsBudgetTemps(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region OPEN_ETATS_FACTURATION
                case "OPEN_ETATS_FACTURATION":
                    {
                        // OUVRIR ETATS REFERENCE FACTURATION
                        this.ClassesDAO.EtatFactu01.LancerOuvrirNewEtatsAccessVBNetWithStruArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region OPEN_MODELE_PRIBEREL_MISS
                case "OPEN_MODELE_PRIBEREL_MISS":
                    {
                        // OUVRIR MODELE MISSION BUDGETS
                        this.modelesBudgets01.LancerOuvrirModeleBudgetOrMission(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region APPLIQUER_MODELE_ON_MISS
                case "APPLIQUER_MODELE_ON_MISS":
                    {
                        // APPLIQUER MODELE BUDGETS FACTURATION
                        this.modelesBudgets01.LancerAppliquerModeleOnMissionBudgetFacturation(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region ENREG_MISS_COMME_MODELE
                case "ENREG_MISS_COMME_MODELE":
                    {
                        // ENREGISTRER MISSION COMME MODELE BUDGETS FACTURATION
                        this.modelesBudgets01.LancerEnregistrerMissionCommeModeleBudgetFacturation(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region CREER_PRIBEREL_RAFALE_FROM_MODELE
                case "CREER_PRIBEREL_RAFALE_FROM_MODELE":
                    {
                        // CREER MISSION DEPUIS MODELE
                        this.creerBudgetRafale01.LancerCreerPriberelRafaleFromModele(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region RECOND_PRIBEREL_DOSSALLDOSS
                case "RECOND_PRIBEREL_DOSSALLDOSS":
                    {
                        // RECONDUIRE BUDGET SUR TOUS LES DOSSIERS
                        this.ClassesDAO.RecondBudgets01.LancerReconduireBudgetDossAllDoss(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region AFFECTER_TEMPS_PRIBEREL
                case "AFFECTER_TEMPS_PRIBEREL":
                    {
                        // AFFECTATION DES TEMPS COLLABORATEURS
                        this.budgetsActivites03.LancerOuvrirPriberelPlanning01(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region OUVRIR_ALERTES_PRIBEREL
                case "OUVRIR_ALERTES_PRIBEREL":
                    {
                        // OUVRIR ALERTES
                        this.budgetsActivites03.LancerOuvrirAlertesPriberel(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region TRANSFERER_DEVIS_FACTURATION
                case "TRANSFERER_DEVIS_FACTURATION":
                    {
                        // TRANSFERER VERS FACTURATION
                        this.budgetsActivites03.LancerOuvrirTransfererDevisVersFacturation(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region TRANSFERER_DEVIS_BUDBGETS_TEMPS
                case "TRANSFERER_DEVIS_BUDBGETS_TEMPS":
                    {
                        // TRANSFERER VERS BUDGETS TEMPS
                        this.budgetsActivites03.LancerOuvrirTransfererDevisVersBudgetsTemps(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region MAJ_DATAS_MODELE_DEVIS
                case "MAJ_DATAS_MODELE_DEVIS":
                    {
                        // MISE A JOUR DATAS BUDGET / MODELE 
                        this.budgetsActivites03.LancerOuvrirMajDatasModeleDevis(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region OUVRIR_MODE_RGLT_PREDEFINI
                case "OUVRIR_MODE_RGLT_PREDEFINI":
                    {
                        // MODIFIER LE REGLEMENT A VENIR
                        this.budgetsActivites03.LancerOuvrirModeRgltPredefini(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region OUVRIR_CALENDRIERS_PLANNINGS_PRIBEREL
                case "OUVRIR_CALENDRIERS_PLANNINGS_PRIBEREL":
                    {
                        this.budgetsActivites03.LancerOuvrirCalendriersEtPlanningsPriberelWithStruArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region OUVRIR_PERIODICITES_PRIBEREL
                case "OUVRIR_PERIODICITES_PRIBEREL":
                    {
                        // OUVRIR PERIODICITES BUDGET
                        this.budgetsActivites03.LancerOuvrirPeriodicitePriberel(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region FILTRER_DOSS_MISS_FACTU
                case "FILTRER_DOSS_MISS_FACTU":
                    {
                        // FILTRER DOSSIERS/MISSIONS FACTURATION
                        this.filtrerDossMissFact01.LancerFiltrerMissDossFactu(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region FACTURER_ACT_NONPREV
                case "FACTURER_ACT_NONPREV":
                    {
                        // FACTURER ACT. NON PREVUES
                        this.facturationAnp01.LancerOuvrirFacturerActivitesNonPrevues(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region MAJ_DATAS_REFACTACTPREV
                // MAJ_DATAS_REFACTACTPREV and the GestionMissions01 to 03 cases below call their
                // methods with no arguments at all, so none of them receives strArg from this
                // switch.
                case "MAJ_DATAS_REFACTACTPREV":
                    {
                        // MAJ DATAS REFACTACTPREV
                        this.ClassesDAO.GestionMissions04.LancerMajDatasRefFactActPrevAndOpenForm();
                    }
                    break;
                #endregion
                
                #region FACTURER_ACT_NONPREV_MAJ_ETAT
                case "FACTURER_ACT_NONPREV_MAJ_ETAT":
                    {
                        // FACTURER ACT. NON PREVUES ET MAJ ETAT DE FACTURATION
                        this.facturationAnp01.LancerOuvrirFacturerActivitesNonPrevuesMajEtatWithStruArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region FACTURER_ACT_NONPREV_MAJ_ETAT_SAISIETP
                case "FACTURER_ACT_NONPREV_MAJ_ETAT_SAISIETP":
                    {
                        //FACTURER ACT. NON PREVUES ET MAJ ETAT DE FACTURATION POUR SAISIE TP
                        this.facturationAnp02.LancerOuvrirFacturerActivitesNonPrevMajEtatSaisieTPWithStruArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region AUGMENTER_HONORAIRES_MISSION
                case "AUGMENTER_HONORAIRES_MISSION":
                    {
                        // AUGMENTER LES HONORAIRES DES MISSIONS
                        this.ClassesDAO.Honoraires01.LancerAugmentationHonorairesMissions(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region VERR_DEVERR_MISSIONS
                case "VERR_DEVERR_MISSIONS":
                    {
                        //VERROUILLER DEVERROUILLER MISSIONS
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmVerrDeverrMiss01 lfrmVerrDeverrMiss = new FrmVerrDeverrMiss01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmVerrDeverrMiss.ShowDialog();
                    }
                    break;
                #endregion

                #region CREER_MISSIONS_WITH_MODELE
                case "CREER_MISSIONS_WITH_MODELE":
                    {
                        // CREER MISSIONS AVEC MODELE MISSION
                        this.ClassesDAO.GestionMissions03.LancerCreationMissionsAvecModeleMission();
                    }
                    break;
                #endregion
                
                #region IMP_PLAN_FACT_MISS_WITH_REGLES
                case "IMP_PLAN_FACT_MISS_WITH_REGLES":
                    {
                        //IMPORTER PLAN FACTURATION VALO MISSIONS AVEC REGLES 
                        this.ClassesDAO.GestionMissions02.LancerImportPlanFacturationMissionsAvecRegles();
                    }
                    break;
                #endregion
                
                #region IMP_PLAN_FACT_MISS_WITHOUT_REGLES
                case "IMP_PLAN_FACT_MISS_WITHOUT_REGLES":
                    {
                        //IMPORTER PLAN FACTURATION VALO MISSIONS SANS REGLES 
                        this.ClassesDAO.GestionMissions02.LancerImportPlanFacturationMissionsSansRegles();
                    }
                    break;
                #endregion
                
                #region IMP_LSTACT_REFFACTACTPREV_WITH_ACTIVITES
                case "IMP_LSTACT_REFFACTACTPREV_WITH_ACTIVITES":
                    {
                        //IMPORTER LISTES D'ACTIVITES OU NON PRISES EN COMPTE POUR REFACTACTPREV AVEC ACTIVITES
                        this.ClassesDAO.GestionMissions02.LancerImportListeActivitesRefFactActPrevWithActivites();
                    }
                    break;
                #endregion

                #region IMP_LSTACT_REFFACTACTPREV_WITHOUR_ACTIVITES
                // The action code ends in WITHOUT_ACTIVITES, while the region name reads WITHOUR.
                case "IMP_LSTACT_REFFACTACTPREV_WITHOUT_ACTIVITES":
                    {
                        //IMPORTER LISTES D'ACTIVITES OU NON PRISES EN COMPTE POUR REFACTACTPREV SANS ACTIVITES
                        this.ClassesDAO.GestionMissions02.LancerImportListeActivitesRefFactActPrevWithoutActivites();
                    }
                    break;
                #endregion

                #region RECOND_PLAN_FACT_MISS_WITH_REGLES
                case "RECOND_PLAN_FACT_MISS_WITH_REGLES":
                    {
                        //RECONDUIRE UN PLAN FACT AVEC REGLES
                        this.ClassesDAO.GestionMissions01.LancerRecondPlanFacturationMissionsAvecPlan();
                    }
                    break;
                #endregion
                
                #region RECOND_PLAN_FACT_MISS_WITHOUT_REGLES
                case "RECOND_PLAN_FACT_MISS_WITHOUT_REGLES":
                    {
                        //RECONDUIRE UN PLAN FACT SANS REGLES
                        this.ClassesDAO.GestionMissions01.LancerRecondPlanFacturationMissionsSansPlan();
                    }
                    break;
                #endregion

                #region REPORT_SOLDE_MISSION
                case "REPORT_SOLDE_MISSION":
                    {
                        // REPORTER LE SOLDE DES ENCOURS EN COMPTE CLIENT
                        this.ClassesDAO.Missions11.bLancerReporterSoldeWithStruArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region CREER_MILL_SUIVANT
                case "CREER_MILL_SUIVANT":
                    {
                        // CREER LA MISSION MILLESIME SUIVANT
                        this.ClassesDAO.Missions05.LancerCreerMillSuivantPrecedentWithStruArg(this.ArgumentsDAO.strArg, 1);
                    }
                    break;
                #endregion
                
                #region CREER_MILL_PRECEDENT
                case "CREER_MILL_PRECEDENT":
                    {
                        // CREER LA MISSION MILLESIME PRECEDENT
                        this.ClassesDAO.Missions05.LancerCreerMillSuivantPrecedentWithStruArg(this.ArgumentsDAO.strArg, 2);
                    }
                    break;
                #endregion
                
                #region CREER_ONE_MISSION
                case "CREER_ONE_MISSION":
                    {
                        //CREER 1 SEULE MISSION
                        this.ClassesDAO.Missions05.LancerCreerOneMission(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region SUPPRIMER_ONE_MISSION
                case "SUPPRIMER_ONE_MISSION":
                    {
                        // SUPPRIMER UNE SEULE MISSION
                        this.ClassesDAO.Missions09.LancerSupprimerOneMission(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region TRANSFERT_CHGT_ONE_MISSION
                case "TRANSFERT_CHGT_ONE_MISSION":
                    {
                        // TRANSFERER CHANGEMENT DE MISSION
                        this.transfertMissions02.LancerChangerOneMissionWithStruArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region ARCH_DESARCH_DOSS_GRPDOSS
                case "ARCH_DESARCH_DOSS_GRPDOSS":
                    {
                        // ARCHIVER DOSSIERES
                        this.ClassesDAO.DossiersCoala01.LancerArchiverDesarchiverDossiersOneGroupeDossiers(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region RECH_DOSS_INEXISTANTS_DP
                case "RECH_DOSS_INEXISTANTS_DP":
                    {
                        // RECHERCHER DOSSIERS INEXISTANTS DP
                        //OUVRIR UNE FORM POUR EXPORTER CONTENU
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        // Hide-then-modal search form. RECH_COLL_INEXISTANTS_IN_COALA below
                        // follows the same pattern.
                        FrmRechDossiersInexistDP01 lfrmRechDossiersInexistDP01 = new FrmRechDossiersInexistDP01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmRechDossiersInexistDP01.ShowDialog();
                    }
                    break;
                #endregion
                
                #region RECH_COLL_INEXISTANTS_IN_COALA
                case "RECH_COLL_INEXISTANTS_IN_COALA":
                    {
                        // RECHERCHER COLLABORATEURS INEXISTANTS TEMPS DU SITES PAR RAPPORT A COALA 
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmRechCollabosInexist01 lfrmRechCollabosInexist01 = new FrmRechCollabosInexist01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmRechCollabosInexist01.ShowDialog();
                    }
                    break;
                #endregion
                #region MAJ_NO_ORDRE_REGLES_MIS_MOD
                case "MAJ_NO_ORDRE_REGLES_MIS_MOD":
                    {
                        //TESTER MAJ NOORDREREGLE DES REGLESMISSIONMODELE
                        this.gestionDatasHistoEntCol04.LancerMajNumeroOrdreReglesMissionOrModele(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region TEMP_AFFECTER_ACOMPTES_MAROC
                // The action code is AFFECTER_ACOMPTES_MAROC; the region is named
                // TEMP_AFFECTER_ACOMPTES_MAROC.
                case "AFFECTER_ACOMPTES_MAROC":
                    {
                        //GENERER TABLE TEMPORAIRE ENTRE TACOMPTES ET FACTACOMPTE
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        // The region is TEMP_AFFECTER_ACOMPTES_MAROC, but the code matched is
                        // AFFECTER_ACOMPTES_MAROC. The form is shown modally after the main window
                        // is hidden.
                        FrmAffecterAcomptesMaroc lfrmAffecterAcomptesMaroc = new FrmAffecterAcomptesMaroc(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmAffecterAcomptesMaroc.ShowDialog();
                    }
                    break;
                #endregion
                
                #region MODIF_TAUX_TVA_MISSIONS
                case "MODIF_TAUX_TVA_MISSIONS":
                    {
                        // MODIFIER LE TAUX DE TVA
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        // MODIF_TAUX_TVA_MISSIONS and MODIF_COMPTE_VENTE_MISFACMOF both hide the
                        // main window and then show their own modal form.
                        FrmModifTauxTVA01 lfrmModifTauxTVA01 = new FrmModifTauxTVA01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmModifTauxTVA01.ShowDialog();
                    }
                    break;
                #endregion
                
                #region MODIF_COMPTE_VENTE_MISFACMOF
                case "MODIF_COMPTE_VENTE_MISFACMOF":
                    {
                        // MODIFIER LE COMPTE DES VENTES
                        this.ArgumentsDAO.CacherFenFrmMain01();
                        FrmModifComptesRegMisFac01 lfrmModifComptesRegMisFac01 = new FrmModifComptesRegMisFac01(this.ArgumentsDAO, this.ClassesDAO);
                        lfrmModifComptesRegMisFac01.ShowDialog();
                    }
                    break;
                #endregion

                #region GESTION_CLASSES
                case "GESTION_CLASSES":
                    {
                        // GESTIONNAIRE CLASSES FICHIER GESTION CABINET
                        this.classesAppli01.LancerGestionnaireClassesFichiersGestionCabinet(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region TRANSFORMER
                case "TRANSFORMER":
                    {
                    }
                    break;
                #endregion
                
                #region MOT_DE_PASSE_DU_JOUR
                case "MOT_DE_PASSE_DU_JOUR":
                    {
                    }
                    break;
                #endregion
                
                #region CONVERT_HTML_TO_PDF
                case "CONVERT_HTML_TO_PDF":
                    {
                        // HTML VERS PDF
                        this.devisWord08.LancerConvertHtmlToPdf(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region DEVIS_PRESENTATION_WORD
                case "DEVIS_PRESENTATION_WORD":
                    {
                        // GENERER FICHIER WORD A PARTIR D'UN DEVIS DE PRESENTATION
                        this.devisWord01.LancerGenererDevisPresentationWithWord(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region DEVISPM_PARAMETRES_EDITION
                case "DEVISPM_PARAMETRES_EDITION":
                    {
                        // OUVRIR PARAMETRES EDITION DEVIS/LETTRE DE MISSION
                        this.budgetsActivites03.LancerOuvrirParametresEditionDevisLettreMission(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region LETTMISSOLD_PARAMETRES_EDITION
                case "LETTMISSOLD_PARAMETRES_EDITION":
                    {
                        //OUVRIR PARAMETRES EDITION LETTRE/MISSION LOGICIEL ACCESS
                        this.budgetsActivites03.LancerOuvrirParametresEditionLettMissOld(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region PREIMPRSEPA_PARAMETRES_EDITION
                case "PREIMPRSEPA_PARAMETRES_EDITION":
                    {
                        //OUVRIR PARAMETRES EDITION PRE-IMPRESSION MANDAT SEPA
                        this.ClassesDAO.PrelvtSEPA06.LancerOuvrirParametresEditionPreImprSepa(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region IMPR_LETTMISSOLD
                case "IMPR_LETTMISSOLD":
                    {
                        //IMPRIMER LETTRE DE MISSION LOGICIEL ACCESS
                        this.budgetsActivites03.LancerImprimerLettreMissionOld(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region IMPR_PREIMPRSEPA
                case "IMPR_PREIMPRSEPA":
                    {
                        // IMPRIMER PRE-IMPRESSION DE MANDAT SEPA
                        this.ClassesDAO.PrelvtSEPA06.LancerImprimerPreImprimeSEPA(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region CALC_RUM_SEPA
                case "CALC_RUM_SEPA":
                    {
                        // PrelvtSEPA08 is the third PrelvtSEPA member in this switch, after 01 and
                        // 06.
                        this.ClassesDAO.PrelvtSEPA08.LancerGenerationAutomatiqueRUMSepaWithStruArg(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region MODELES_LETTMISSOLD
                case "MODELES_LETTMISSOLD":
                    {
                        // MODIFIER MODELES LETTRE DE MISSION LOGICIEL ACCESS
                        this.budgetsActivites03.LancerModifierModelesLettreMissionOld(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion

                #region VOIR_COMPTE_CLIENT
                case "VOIR_COMPTE_CLIENT":
                    {
                        //OUVRIR COMPTE CLIENT POUR DOSSIER
                        this.budgetsActivites03.LancerOuvrirVoirCompteClientForMain(this.ArgumentsDAO.strArg);
                    }
                    break;
                #endregion
                
                #region "MSG_BOX"
                // The region name is written in quotes, which #region accepts as plain text. The
                // case shows a fixed message with Interaction.MsgBox, which blocks until it is
                // dismissed.
                case "MSG_BOX":
                    {
                        // AFFICHAGE MESSAGEBOX:
                        Interaction.MsgBox("essai");
                    }
                    break;
                #endregion
                
                #region OSFULLNAME
                // A new ComputerInfo is created for this single read. Nothing from it is kept
                // after the case ends.
                case "OSFULLNAME":
                    {
                        // AFFICHAGE VERSION SYSTEME 
                        Microsoft.VisualBasic.Devices.ComputerInfo MyComputerInfo = new Microsoft.VisualBasic.Devices.ComputerInfo();
                        // OSFullName comes from Microsoft.VisualBasic ComputerInfo and is shown
                        // as-is in a dialog. The first argument of DialogMess is passed as true.
                        this.ClassesDAO.CopyLibrary.DialogMess(true, MyComputerInfo.OSFullName, "Sage Gestion Cabinet Experts");
                    }
                    break;
                #endregion
            }
        }
        #endregion
        #endregion
    }
}
