/*
 * A WinForms maintenance window over the billing data: the controls are grouped on tab pages for
 * anomaly search and correction, folder (dossier), collaborator and product code changes or
 * deletions, extracted folders, calendar and week types, and comment labels. The constructor
 * stores the two shared context objects and builds from them a query helper, a filter helper, two
 * comment-label helpers and eighteen combo data helpers. It then builds the controls, sets the
 * icon and a title carrying the server name, and subscribes the Load handler plus every button and
 * combo handler. The handlers run later, when the user acts on the controls, and they share the
 * state held in the fields below.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibelleCommentaire;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using LanvaFen.Tools;

namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL01 : Form
    {
        #region   property
        /// <summary>
        /// Starts as null and the constructor never assigns it, so any code that reads it must open
        /// or assign a connection first.
        /// </summary>
        private System.Data.SqlClient.SqlConnection ObjetConnection = null;

        /// <summary>
        /// Set once in the constructor from the first argument and passed on to every helper the
        /// constructor builds, so all of them work from the same arguments object.
        /// </summary>
        private ArgumentsDAO  ArgumentsDAO        { get; set; }
        /// <summary>
        /// Set once in the constructor and shared with the helpers in the same way; the title at
        /// construction time also reads the server name through its Library member.
        /// </summary>
        private ClassesDAO ClassesDAO        { get; set; }

        /// <summary>
        /// Built from the same two context objects as the combo helpers. Its methods are not called
        /// anywhere in the constructor, so it is created ready for the handlers to use.
        /// </summary>
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Unlike the other helpers, it is built from the single value
        /// ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR. That is why the constructor assigns the
        /// ArgumentsDAO property first.
        /// </summary>
        private AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }
        /// <summary>
        /// Two separate comment-label helpers are kept, 01 and 02, and both are built from the same
        /// argument pair. The tab pages tabPageLibComm1 and tabPageLibComm2 each hold a set of
        /// comment-label controls.
        /// </summary>
        private BillingDAO.LibelleCommentaire.LibelleComm01 LibelleComm01 { get; set; }
        private BillingDAO.LibelleCommentaire.LibelleComm02 LibelleComm02 { get; set; }

        /// <summary>
        /// One ClsForDataCombo per combo box or selection use, eighteen in all, from the folder to
        /// delete down to the week type. Each starts as null and gets its own instance in the
        /// constructor, so no two lists share a helper object.
        /// </summary>
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboDosSuppr = null;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboDosChgtOld  = null;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboCollSuppr = null;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboCollOld01 = null;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboCollOld02 = null;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboCollNew  = null;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboProdSuppr = null;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboProdOld  = null;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboProdNew  = null;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboCatChgt = null;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboCatSuppr = null;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboDossierEffacerExtrait = null;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboEntOrigLibComm  = null;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboEntDestLibComm  = null;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboEntRenameLibComm = null;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboCommentaireRename = null;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboCalendrierType = null;
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboSemaineType = null;

        /// <summary>
        /// Never set in the constructor, so it holds false, the bool default, until other code
        /// changes it.
        /// </summary>
        private bool gbLoadForm;

        /// <summary>
        /// A struct, so it already holds its default value and is never null. Until code assigns
        /// it, every field is zero, null or false.
        /// </summary>
        private StruFiltrePrcp01 gStrFiltrePrcp01;

        #endregion

        #region   controls
        /// <summary>
        /// Starts as null and is not assigned in the constructor.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The tab pages and their controls are reached by the handlers through these fields. None
        /// of them exists until InitializeComponent runs in the constructor.
        /// </summary>
        internal System.Windows.Forms.TabPage tabPageRechercher;
        internal System.Windows.Forms.GroupBox grpRechercher;
        /// <summary>
        /// In this group only cmdRechercherAnomalie gets a handler in the constructor. The radio
        /// buttons get none, so checking one of them does nothing until the search button is
        /// clicked.
        /// </summary>
        internal System.Windows.Forms.RadioButton optRechercherMissionsAvecLibelleEnDouble;
        internal System.Windows.Forms.RadioButton optMissionAvecMillIncoherentPeriode;
        internal System.Windows.Forms.RadioButton optDossiersCompteClientInexistant;
        internal System.Windows.Forms.RadioButton optDossiersCompteClientExemplaireMultiple;
        internal System.Windows.Forms.RadioButton optDossiersSansMission;
        internal System.Windows.Forms.RadioButton optDossPresentsDansPlusieursGrpesFactSynthese;
        internal System.Windows.Forms.RadioButton optRechercherMissionsAvecCodeEnDouble;
        internal System.Windows.Forms.RadioButton optRechercherDossiersSansNom;
        internal System.Windows.Forms.RadioButton optReglesMissionsExemplaireMultiple;
        internal System.Windows.Forms.RadioButton optReglesForfaitAvecMontantNULL;
        internal System.Windows.Forms.RadioButton optReglesMissionAvecCategorieInconnue;
        internal System.Windows.Forms.RadioButton optMissionsPlanFacturationChevaucheBULI;
        /// <summary>
        /// Subscribed to cmdRechercherAnomalie_Click in the constructor.
        /// </summary>
        internal System.Windows.Forms.Button cmdRechercherAnomalie;
        internal System.Windows.Forms.RadioButton optMissionsAvecMillesimeIncorrect;
        internal System.Windows.Forms.RadioButton optMissionsSansPlanFacturation;
        internal System.Windows.Forms.RadioButton optLignesFactureIdentifDiffFacture;
        internal System.Windows.Forms.RadioButton optLignesFacturesIdentifDiffLigneProd;
        internal System.Windows.Forms.RadioButton optFacturesSansLignesFacture;
        internal System.Windows.Forms.RadioButton optDossiersSiretExemplaireMultiple;
        internal System.Windows.Forms.RadioButton optDossPresentsDansPlusieursGrpesFactDetail;
        internal System.Windows.Forms.Label Label31;
        internal System.Windows.Forms.TabPage tabPageCorriger;
        internal System.Windows.Forms.GroupBox grpCorriger;
        internal System.Windows.Forms.Label Label32;
        /// <summary>
        /// As on the search page, the correction options get no handlers of their own. Only
        /// cmdCorriger is subscribed, to cmdCorriger_Click.
        /// </summary>
        internal System.Windows.Forms.RadioButton optCorrigerDossiersSansNom;
        internal System.Windows.Forms.Button cmdCorriger;
        internal System.Windows.Forms.RadioButton optSupprReglesMissionCategorieInconnue;
        internal System.Windows.Forms.RadioButton optSupprReglesForfaitAvecMontantNULL;
        internal System.Windows.Forms.Button cmdLancerRegenererProduits;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.Label Label16;
        /// <summary>
        /// The constructor subscribes its SelectedValueChanged to
        /// dbcCategorieChgtProd_SelectedValueChanged, so a change of category runs code straight
        /// away instead of waiting for a button click.
        /// </summary>
        internal System.Windows.Forms.ComboBox dbcCategorieChgtProd;
        internal System.Windows.Forms.Button cmdChangerCodeProduit;
        internal System.Windows.Forms.TabPage tabPageProduitsII;
        internal System.Windows.Forms.Panel Panel5;
        internal System.Windows.Forms.Panel Panel13;
        internal System.Windows.Forms.TextBox txtNameFeuilleExcelProduitSuppr01;
        internal System.Windows.Forms.Label Label46;
        /// <summary>
        /// Declared public, while most controls here are internal, so code outside the assembly can
        /// reach this button.
        /// </summary>
        public System.Windows.Forms.Button cmdChoixFileExcelProduitSuppr01;
        internal System.Windows.Forms.TextBox txtPathFileNameExcelProduitSuppr01;
        internal System.Windows.Forms.Label Label47;
        internal System.Windows.Forms.Button cmdAideLancerSupprimerProduit;
        internal System.Windows.Forms.GroupBox grpProduitSelectForSuppr;
        /// <summary>
        /// The product code to delete is picked here. The category combo dbcCategorieSupprProd on
        /// the same page has its own selection-changed handler.
        /// </summary>
        internal System.Windows.Forms.ComboBox dbcCodeProduitSuppr;
        internal System.Windows.Forms.Label Label18;
        internal System.Windows.Forms.Label Label20;
        /// <summary>
        /// Subscribed through SelectedValueChanged to dbcCategorieSupprProd_SelectedValueChanged in
        /// the constructor.
        /// </summary>
        internal System.Windows.Forms.ComboBox dbcCategorieSupprProd;
        internal System.Windows.Forms.GroupBox GroupBox6;
        internal System.Windows.Forms.Button cmdAideOpt02SupprProduitsFileExcel;
        /// <summary>
        /// The three deletion modes, by Excel file, by processing journal and single product, get
        /// no handlers of their own. Only cmdLancerSupprimerProduit01 and the help buttons are
        /// subscribed.
        /// </summary>
        internal System.Windows.Forms.RadioButton opt02SupprProduitsFileExcel;
        internal System.Windows.Forms.RadioButton opt02SupprProduitJournalTraitement;
        internal System.Windows.Forms.RadioButton opt02SupprimerOneProduit;
        internal System.Windows.Forms.Button cmdLancerSupprimerProduit01;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.TabPage tabPageProduitsIII;
        internal System.Windows.Forms.TabPage tabPageDossiersExtraits;
        internal System.Windows.Forms.Panel Panel8;
        internal System.Windows.Forms.Button cmdAfficherDossiersExtraits;
        internal System.Windows.Forms.Label Label21;
        internal System.Windows.Forms.Panel Panel7;
        /// <summary>
        /// Clicking it runs cmdEffacerAllDossExtraits_Click. That is a separate handler from
        /// cmdEffacerOneDossExtrait_Click, which serves the single-folder button below.
        /// </summary>
        internal System.Windows.Forms.Button cmdEffacerAllDossExtraits;
        internal System.Windows.Forms.Label Label25;
        internal System.Windows.Forms.Label Label24;
        internal System.Windows.Forms.Panel Panel6;
        internal System.Windows.Forms.Button cmdEffacerOneDossExtrait;
        internal System.Windows.Forms.Label Label22;
        /// <summary>
        /// Its list is fed through clsForDataComboDossierEffacerExtrait, one of the eighteen
        /// helpers built in the constructor.
        /// </summary>
        internal System.Windows.Forms.ComboBox dbcDossierEffacerExtrait;
        internal System.Windows.Forms.Label Label23;
        internal System.Windows.Forms.Label Label51;
        internal System.Windows.Forms.TextBox txtNewCodeCommentaire;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.TabPage tabPageCalendriers;
        internal System.Windows.Forms.Label Label60;
        internal System.Windows.Forms.Panel Panel15;
        internal System.Windows.Forms.Label Label61;
        internal System.Windows.Forms.TextBox txtNewLibelleCalendrierType02;
        internal System.Windows.Forms.Label Label56;
        internal System.Windows.Forms.TextBox txtNewCodeCalendrierType02;
        internal System.Windows.Forms.Label Label57;
        /// <summary>
        /// Subscribed through SelectedValueChanged to
        /// dbcCodeCalendrierTypeOld02_SelectedValueChanged. The rename itself runs only when
        /// cmdRenommerCodeCalendrierType is clicked.
        /// </summary>
        internal System.Windows.Forms.ComboBox dbcCodeCalendrierTypeOld02;
        internal System.Windows.Forms.Button cmdRenommerCodeCalendrierType;
        internal System.Windows.Forms.Label Label58;
        internal System.Windows.Forms.Label Label59;
        internal System.Windows.Forms.TabPage tabPageSemaineType;
        internal System.Windows.Forms.Label Label62;
        internal System.Windows.Forms.Panel Panel16;
        internal System.Windows.Forms.Label Label63;
        internal System.Windows.Forms.TextBox txtNewLibelleSemaineType02;
        internal System.Windows.Forms.Label Label64;
        internal System.Windows.Forms.TextBox txtNewCodeSemaineType02;
        internal System.Windows.Forms.Label Label65;
        /// <summary>
        /// Subscribed through SelectedValueChanged to dbcCodeSemaineTypeOld02_SelectedValueChanged.
        /// This pairs with the calendar-type combo above, and cmdRenommerCodeSemaineType does the
        /// rename.
        /// </summary>
        internal System.Windows.Forms.ComboBox dbcCodeSemaineTypeOld02;
        internal System.Windows.Forms.Button cmdRenommerCodeSemaineType;
        internal System.Windows.Forms.Label Label66;
        internal System.Windows.Forms.Label Label67;
        /// <summary>
        /// Subscribed to cmdRenommerLibCom_Click. It works together with dbcEntiteRenameLibComm,
        /// which has its own selection handler.
        /// </summary>
        internal System.Windows.Forms.Button cmdRenommerLibCom;
        internal System.Windows.Forms.Button cmdQuitter;
        internal System.Windows.Forms.Label Label50;
        internal System.Windows.Forms.TabPage tabPageLibComm1;
        internal System.Windows.Forms.Label Label45;
        internal System.Windows.Forms.Button cmdLancerLibComm;
        internal System.Windows.Forms.Label Label44;
        internal System.Windows.Forms.ComboBox dbcEntiteDestLibComm;
        internal System.Windows.Forms.Label Label43;
        internal System.Windows.Forms.ComboBox dbcEntiteOrigLibComm;
        internal System.Windows.Forms.GroupBox GroupBox5;
        /// <summary>
        /// The four modes, edit destination, edit origin, copy and transfer, get no handlers of
        /// their own. cmdLancerLibComm runs the chosen mode through cmdLancerLibComm_Click.
        /// </summary>
        internal System.Windows.Forms.RadioButton optLibCommEditerEntDest;
        internal System.Windows.Forms.RadioButton optLibCommEditerEntOrig;
        internal System.Windows.Forms.RadioButton optLibCommCopier;
        internal System.Windows.Forms.RadioButton optLibCommTransferer;
        internal System.Windows.Forms.Label Label42;
        internal System.Windows.Forms.ComboBox dbcCommentaireRename;
        internal System.Windows.Forms.Label Label49;
        internal System.Windows.Forms.Label Label48;
        /// <summary>
        /// The constructor subscribes its SelectedValueChanged to
        /// dbcEntiteRenameLibComm_SelectedValueChanged.
        /// </summary>
        internal System.Windows.Forms.ComboBox dbcEntiteRenameLibComm;
        internal System.Windows.Forms.TabPage tabPageLibComm2;
        internal System.Windows.Forms.ComboBox dbcCodeProduitNew;
        internal System.Windows.Forms.Label Label36;
        internal System.Windows.Forms.Button cmdAideLancerSupprDossier01;
        internal System.Windows.Forms.GroupBox GroupBox2;
        /// <summary>
        /// Public, like the other selection and file-choice buttons, and subscribed to
        /// cmdSelectDossierSuppr01_Click.
        /// </summary>
        public System.Windows.Forms.Button cmdSelectDossierSuppr01;
        internal System.Windows.Forms.TextBox txtNomDossierSelSuppr01;
        internal System.Windows.Forms.TextBox txtCodeDossierSelSuppr01;
        internal System.Windows.Forms.Button cmdLancerSupprDossier01;
        internal System.Windows.Forms.Label Label33;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Button cmdAideOpt01SupprDossiersFileExcel;
        /// <summary>
        /// These options, including the ones named with Coala, get no handlers in the constructor.
        /// Only the launch button cmdLancerSupprDossier01 and the two help buttons do.
        /// </summary>
        internal System.Windows.Forms.RadioButton opt01SupprDossiersFileExcel;
        internal System.Windows.Forms.RadioButton opt01SupprDossierJournalTraitement;
        internal System.Windows.Forms.RadioButton opt01SupprOneDossier01;
        internal System.Windows.Forms.RadioButton opt01SupprDossInexistInCoala;
        internal System.Windows.Forms.RadioButton opt01EditerDossInexistInCoala;
        internal System.Windows.Forms.RadioButton opt01SupprDossSansMissInexistInCoala;
        internal System.Windows.Forms.RadioButton opt01EditerDossSansMissInexistInCoala;
        internal System.Windows.Forms.TabPage tabPageCollaborateurs1;
        internal System.Windows.Forms.Panel Panel14;
        public System.Windows.Forms.Label Label52;
        internal System.Windows.Forms.Button cmdChangerCodesCollaboWithFile;
        public System.Windows.Forms.Button cmdChoixFichierChgtCodeCollabo;
        /// <summary>
        /// Holds the path of the file used by cmdChangerCodesCollaboWithFile. The file-choice
        /// button cmdChoixFichierChgtCodeCollabo has its own click handler.
        /// </summary>
        internal System.Windows.Forms.TextBox txtPathFileNameChgtCodeCollaboWithFile;
        internal System.Windows.Forms.Label Label53;
        internal System.Windows.Forms.Label Label54;
        internal System.Windows.Forms.Panel Panel12;
        internal System.Windows.Forms.Label Label38;
        internal System.Windows.Forms.TextBox txtNewCodeCollabo02;
        internal System.Windows.Forms.Label Label39;
        /// <summary>
        /// Its list comes from clsForDataComboCollOld02. The first panel uses
        /// clsForDataComboCollOld01 and clsForDataComboCollNew, so each panel keeps its own helper.
        /// </summary>
        internal System.Windows.Forms.ComboBox dbcCodeCollaboOld02;
        internal System.Windows.Forms.Button cmdChangerCodeCollabo02;
        internal System.Windows.Forms.Label Label40;
        internal System.Windows.Forms.Label Label41;
        internal System.Windows.Forms.Panel Panel3;
        internal System.Windows.Forms.Button cmdAideChangerCodeCollabo01;
        internal System.Windows.Forms.Button cmdChangerCodeCollabo01;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.ComboBox dbcCodeCollaboNew01;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.ComboBox dbcCodeCollaboOld01;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.TextBox txtNameFeuilleExcelDossierSuppr01;
        internal System.Windows.Forms.Label Label12;
        public System.Windows.Forms.Button cmdChoixFileExcelDossierSuppr01;
        /// <summary>
        /// Holds all the tab pages. The constructor does not select a page, so the form opens on
        /// whichever tab the control setup leaves selected.
        /// </summary>
        internal System.Windows.Forms.TabControl TabControl1;
        internal System.Windows.Forms.TabPage tabPageDossiers1;
        internal System.Windows.Forms.Label Label55;
        internal System.Windows.Forms.Panel Panel10;
        /// <summary>
        /// Public, like Label52 and Label68 on the other change-by-file panels.
        /// </summary>
        public System.Windows.Forms.Label lblAideOnChgtCodesDossierWithFileTxt;
        internal System.Windows.Forms.Button cmdChangerCodesDossierWithFile;
        public System.Windows.Forms.Button cmdChoixFichierChgtCodeDossier;
        internal System.Windows.Forms.TextBox txtPathFileNameChgtCodeDossierWithFile;
        internal System.Windows.Forms.Label Label30;
        internal System.Windows.Forms.Label Label29;
        internal System.Windows.Forms.Panel Panel9;
        internal System.Windows.Forms.Label Label28;
        internal System.Windows.Forms.TextBox txtNouveauCodeDossier;
        internal System.Windows.Forms.Label Label27;
        internal System.Windows.Forms.ComboBox dbcDossierClientChangerOld;
        internal System.Windows.Forms.Button cmdChangerCodeDossier;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label26;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Button cmdSupprimerDossier;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.ComboBox dbcDossierClientSuppr;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TabPage tabPageDossiers2;
        internal System.Windows.Forms.Panel panelChoixExcel;
        /// <summary>
        /// Holds the Excel file path for the dossier deletion; cmdChoixFileExcelDossierSuppr01 is
        /// subscribed to fill the choice. txtNameFeuilleExcelDossierSuppr01 holds the sheet name.
        /// </summary>
        internal System.Windows.Forms.TextBox txtPathFileNameExcelDossierSuppr01;
        internal System.Windows.Forms.Label lblPathFileNameExcel;
        internal System.Windows.Forms.TabPage tabPageCollaborateurs2;
        internal System.Windows.Forms.Panel Panel2;
        internal System.Windows.Forms.Button cmdSupprimerOneCollabo;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.ComboBox dbcCodeCollaboSuppr;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.TabPage tabPageCollaborateurs3;
        internal System.Windows.Forms.Panel Panel11;
        internal System.Windows.Forms.TextBox txtNameFeuilleExcelCollaboSuppr01;
        internal System.Windows.Forms.Label Label34;
        public System.Windows.Forms.Button cmdChoixFileExcelCollaboSuppr01;
        internal System.Windows.Forms.TextBox txtPathFileNameExcelCollaboSuppr01;
        internal System.Windows.Forms.Label Label37;
        internal System.Windows.Forms.Button cmdAideLancerSupprCollabo01;
        internal System.Windows.Forms.GroupBox GroupBox3;
        public System.Windows.Forms.Button cmdSelectCollaboSuppr01;
        internal System.Windows.Forms.TextBox txtNomCollaboSelSuppr01;
        internal System.Windows.Forms.TextBox txtCodeCollaboSelSuppr01;
        internal System.Windows.Forms.Button cmdLancerSupprCollabo01;
        internal System.Windows.Forms.Label Label35;
        internal System.Windows.Forms.GroupBox GroupBox4;
        internal System.Windows.Forms.Button cmdAideOpt02SupprCollaboWithoutDataFileExcel;
        /// <summary>
        /// Both file options, with data and without data, have their own help button subscribed in
        /// the constructor, but the options themselves get no handlers.
        /// </summary>
        internal System.Windows.Forms.RadioButton opt02SupprCollaboWithDatasFileExcel;
        internal System.Windows.Forms.Button cmdAideOpt02SupprCollaboWithDatasFileExcel;
        internal System.Windows.Forms.RadioButton opt02SupprCollaboWithoutDataFileExcel;
        internal System.Windows.Forms.RadioButton opt02SupprCollaboJournalTraitement;
        internal System.Windows.Forms.RadioButton opt02SupprimerOneColl;
        internal System.Windows.Forms.RadioButton opt02SupprimerCollInexistInCoala;
        internal System.Windows.Forms.RadioButton opt02EditerCollInexistInCoala;
        internal System.Windows.Forms.RadioButton opt02SupprimerCollSansLigneTPInexistInCoala;
        internal System.Windows.Forms.RadioButton opt02EditerCollSansLigneTPInexistInCoala;
        internal System.Windows.Forms.TabPage tabPageProduitsI;
        internal System.Windows.Forms.Panel Panel17;
        public System.Windows.Forms.Label Label68;
        internal System.Windows.Forms.Button cmdChangerCodesProduitWithFile;
        public System.Windows.Forms.Button cmdChoixFichierChgtCodeProduit;
        internal System.Windows.Forms.TextBox txtPathFileNameChgtCodeProduitWithFile;
        internal System.Windows.Forms.Label Label69;
        internal System.Windows.Forms.Label Label70;
        internal System.Windows.Forms.Panel Panel4;
        /// <summary>
        /// Paired with dbcCodeProduitNew, each fed by its own helper, clsForDataComboProdOld and
        /// clsForDataComboProdNew. cmdChangerCodeProduit starts the change.
        /// </summary>
        internal System.Windows.Forms.ComboBox dbcCodeProduitOld;
        internal System.Windows.Forms.Label Label15;
        #endregion

        #region   New
        /// <summary>
        /// Both arguments are kept in properties and also handed to every helper built here. A null
        /// argument would not fail when it is stored; it would fail at
        /// ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR and again at the title line.
        /// </summary>
        public FrmMaintenanceSQL01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Must come before the helpers are built, because the AppliFiltrePrcp01 line reads the
            // ArgumentsDAO property and the combo helpers read both properties. Moving it below
            // them would pass null.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // Reads the parameters directly and not the properties. These are the same references,
            // since the properties were assigned just above.
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            LibelleComm01 = new BillingDAO.LibelleCommentaire.LibelleComm01(myArgumentsDAO, myClassesDAO);
            LibelleComm02 = new BillingDAO.LibelleCommentaire.LibelleComm02(myArgumentsDAO, myClassesDAO);
            // Each helper is a separate instance with the same two context objects, so all
            // eighteen lists query through one shared context while keeping their own helper
            // state.
            clsForDataComboDosSuppr = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosChgtOld = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCollSuppr = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCollOld01 = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCollOld02 = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCollNew = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboProdSuppr = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboProdOld = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboProdNew = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCatChgt = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCatSuppr = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDossierEffacerExtrait = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboEntOrigLibComm = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboEntDestLibComm = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboEntRenameLibComm = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCommentaireRename = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCalendrierType = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboSemaineType = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            // Creates the control fields. Every subscription and property access below needs it
            // first; any += on a control placed before this line would throw
            // NullReferenceException, since the control fields are still null.
            InitializeComponent();
            // Sets the window icon from EnumResources.copieTableSqlSvr, after InitializeComponent
            // so this icon is the one the form keeps.
            this.Icon = EnumResources.copieTableSqlSvr;
            // Appends the server-name suffix to the current title instead of replacing it. For
            // example, a title "A" with a suffix "B" gives "AB".
            this.Text = this.Text + ClassesDAO.Library.szGetNomServeurWithTiret();
            // FrmMaintenanceSQL01_Load runs when the form is about to be shown for the first time,
            // after this constructor has finished. Anything it needs from the fields above is
            // therefore already built.
            Load += FrmMaintenanceSQL01_Load;
            // Handlers are subscribed here, after InitializeComponent. Each += adds one more
            // subscription, so running these lines a second time on the same form would make each
            // click run its handler twice.
            cmdQuitter.Click += new System.EventHandler(cmdQuitter_Click);
            cmdSupprimerDossier.Click += new System.EventHandler(cmdSupprimerDossier_Click);
            cmdAideChangerCodeCollabo01.Click += new System.EventHandler(cmdAideChangerCodeCollabo01_Click);
            cmdChangerCodeCollabo01.Click += new System.EventHandler(cmdChangerCodeCollabo01_Click);
            cmdChangerCodeCollabo02.Click += new System.EventHandler(cmdChangerCodeCollabo02_Click);
            cmdRenommerCodeCalendrierType.Click += new System.EventHandler(cmdRenommerCodeCalendrierType_Click);
            cmdRenommerCodeSemaineType.Click += new System.EventHandler(cmdRenommerCodeSemaineType_Click);
            // One of five combo boxes wired to SelectedValueChanged in this constructor. The other
            // four are dbcCategorieSupprProd, dbcEntiteRenameLibComm, dbcCodeCalendrierTypeOld02
            // and dbcCodeSemaineTypeOld02.
            dbcCategorieChgtProd.SelectedValueChanged += new System.EventHandler(dbcCategorieChgtProd_SelectedValueChanged);
            dbcCategorieSupprProd.SelectedValueChanged += new System.EventHandler(dbcCategorieSupprProd_SelectedValueChanged);
            cmdChangerCodeProduit.Click += new System.EventHandler(cmdChangerCodeProduit_Click);
            // The handler name does not match the button: cmdAideLancerSupprimerProduit is wired
            // to cmdAideSupprimerProduit_Click. Search by the handler name when tracing this
            // button.
            cmdAideLancerSupprimerProduit.Click += new System.EventHandler(cmdAideSupprimerProduit_Click);
            cmdAideOpt02SupprProduitsFileExcel.Click += new System.EventHandler(cmdAideOpt02SupprProduitsFileExcel_Click);
            cmdChoixFileExcelProduitSuppr01.Click += new System.EventHandler(cmdChoixFileExcelProduitSuppr01_Click);
            cmdLancerSupprimerProduit01.Click += new System.EventHandler(cmdLancerSupprimerProduit01_Click);
            cmdSupprimerOneCollabo.Click += new System.EventHandler(cmdSupprimerOneCollabo_Click);
            // The search and correct buttons are the only entry points for their pages, because
            // the radio buttons on those pages are not subscribed.
            cmdRechercherAnomalie.Click += new System.EventHandler(cmdRechercherAnomalie_Click);
            cmdCorriger.Click += new System.EventHandler(cmdCorriger_Click);
            cmdEffacerOneDossExtrait.Click += new System.EventHandler(cmdEffacerOneDossExtrait_Click);
            cmdEffacerAllDossExtraits.Click += new System.EventHandler(cmdEffacerAllDossExtraits_Click);
            cmdAfficherDossiersExtraits.Click += new System.EventHandler(cmdAfficherDossiersExtraits_Click);
            cmdChangerCodeDossier.Click += new System.EventHandler(cmdChangerCodeDossier_Click);
            cmdChoixFichierChgtCodeDossier.Click += new System.EventHandler(cmdChoixFichierChgtCodeDossier_Click);
            cmdChoixFichierChgtCodeProduit.Click += new System.EventHandler(cmdChoixFichierChgtCodeProduit_Click);
            cmdChoixFichierChgtCodeCollabo.Click += new System.EventHandler(cmdChoixFichierChgtCodeCollabo_Click);
            // The three change-by-file buttons, for dossier, product and collaborator, each have
            // their own handler. Each pairs with the file-choice button subscribed just above it.
            cmdChangerCodesDossierWithFile.Click += new System.EventHandler(cmdChangerCodesDossierWithFile_Click);
            cmdChangerCodesProduitWithFile.Click += new System.EventHandler(cmdChangerCodesProduitWithFile_Click);
            cmdChangerCodesCollaboWithFile.Click += new System.EventHandler(cmdChangerCodesCollaboWithFile_Click);
            cmdLancerRegenererProduits.Click += new System.EventHandler(cmdLancerRegenererProduits_Click);
            cmdSelectDossierSuppr01.Click += new System.EventHandler(cmdSelectDossierSuppr01_Click);
            cmdLancerSupprDossier01.Click += new System.EventHandler(cmdLancerSupprDossier01_Click);
            cmdSelectCollaboSuppr01.Click += new System.EventHandler(cmdSelectCollaboSuppr01_Click);
            // The help buttons get their own handlers, kept apart from the launch buttons they sit
            // next to.
            cmdAideLancerSupprDossier01.Click += new System.EventHandler(cmdAideLancerSupprDossier01_Click);
            cmdAideOpt01SupprDossiersFileExcel.Click += new System.EventHandler(cmdAideOpt01SupprDossiersFileExcel_Click);
            cmdChoixFileExcelDossierSuppr01.Click += new System.EventHandler(cmdChoixFileExcelDossierSuppr01_Click);
            cmdLancerSupprCollabo01.Click += new System.EventHandler(cmdLancerSupprCollabo01_Click);
            cmdAideLancerSupprCollabo01.Click += new System.EventHandler(cmdAideLancerSupprCollabo01_Click);
            cmdAideOpt02SupprCollaboWithoutDataFileExcel.Click += new System.EventHandler(cmdAideOpt02SupprCollaboWithoutDataFileExcel_Click);
            cmdAideOpt02SupprCollaboWithDatasFileExcel.Click += new System.EventHandler(cmdAideOpt02SupprCollaboWithDatasFileExcel_Click);
            cmdChoixFileExcelCollaboSuppr01.Click += new System.EventHandler(cmdChoixFileExcelCollaboSuppr01_Click);
            cmdLancerLibComm.Click += new System.EventHandler(cmdLancerLibComm_Click);
            cmdRenommerLibCom.Click += new System.EventHandler(cmdRenommerLibCom_Click);
            // The selection handlers are subscribed last, after all the Click handlers. A
            // selection change made by setup code before this line would not reach them.
            dbcEntiteRenameLibComm.SelectedValueChanged += new System.EventHandler(dbcEntiteRenameLibComm_SelectedValueChanged);
            dbcCodeCalendrierTypeOld02.SelectedValueChanged += new System.EventHandler(dbcCodeCalendrierTypeOld02_SelectedValueChanged);
            dbcCodeSemaineTypeOld02.SelectedValueChanged += new System.EventHandler(dbcCodeSemaineTypeOld02_SelectedValueChanged);
        }
        #endregion
    }
}
