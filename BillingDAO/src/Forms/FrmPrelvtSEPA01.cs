/*
 * Windows Forms screen for preparing, listing and producing SEPA direct debits ("prélèvements").
 * The constructor first builds helper objects that all share the caller's ArgumentsDAO and
 * ClassesDAO pair, then creates the designer controls, then attaches every event handler and
 * assigns button images. That order matters, because the controls exist only once
 * InitializeComponent has run. Private boolean flags record which loading or initialisation
 * routine is in progress, so that change events raised while a routine fills a control can be told
 * apart from user actions. szRenvTitreFromFilePrlvtExistant010203Frm builds a display title for a
 * selected debit from where its data comes from, its debit number, its date and, optionally, its
 * file number.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;


namespace BillingDAO.Forms
{
    public partial class FrmPrelvtSEPA01 : Form
    {
        /// <summary>
        /// Data-combo helper for the entity list, created in the constructor from the shared DAO
        /// pair. It is one of four ClsForDataCombo instances, and each list keeps its own instance.
        /// </summary>
        private ClsForDataCombo clsForDataComboEntite;
        /// <summary>
        /// Shared argument context passed in by the caller and handed on to every helper built in
        /// the constructor. It must be assigned before those helpers are created.
        /// </summary>
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Shared class library context from the caller. It also provides the Library date
        /// formatter used when building debit titles.
        /// </summary>
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Query helper built from the same DAO pair as the other helpers.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Data-combo helper for the case-file (dossier) list, separate from the entity helper.
        /// </summary>
        private ClsForDataCombo clsForDataComboDossier;
        /// <summary>
        /// Data-combo helper for the billing group list.
        /// </summary>
        private ClsForDataCombo clsForDataComboGrpFact;
        /// <summary>
        /// Data-combo helper for the list of debits kept in history.
        /// </summary>
        private ClsForDataCombo clsForDataComboPrlvtHisto;

        // Arguments structure : Les infos d'un evt tir/tim
        private CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;
        // Arguments structure : Un mois saisi en debut de session
        public DateTime? gvMoisSelectionneFrm = null;
        /// <summary>
        /// Entity code that stays public, so code outside the form can set or read it.
        /// </summary>
        public string gszCodeEntiteVpdFrm;

        // No du prelevement auquel un PSA sera rattaché
        // Null si valeur incorrecte.
        private int? gvlNoEnregPsaGenereFrm = null;
        /// <summary>
        /// Grid helper built from the shared ArgumentsDAO and ClassesDAO in the constructor.
        /// </summary>
        private Libraries.DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Loading flag for the entity controls, false until a loading routine sets it. It lets the
        /// entity change handler tell programmatic filling apart from user choice.
        /// </summary>
        private bool gbLoadEntiteOnFrm = false;


        /// <summary>
        /// Loading flag for the entity data controls, false at construction like the other flags.
        /// </summary>
        private bool gbLoadDatasEntiteOnFrm = false;
        // A true quand la procedure d'init des ctrl des infos bancaires est execute
        private bool gbLoadInfoBancairesFrm = false;
        // A true quand la procedure d'init des ctrl des infos bancaires est execute en automatique
        // Permet de ne pas mump l'evt
        private bool gbEnregInfoBancairesFrm = false;
        // A true quand la procedure PrvctvValidatedactivate est execute
        private bool gbEvtValidatedActivateFrm = false;
        /// <summary>
        /// Set while the grid of history debit files is being filled, so that selection events
        /// raised during the fill can be recognised.
        /// </summary>
        private bool gbLoadGridFilesPrlvtHistoFrm = false;
        /// <summary>
        /// Same role as the flag above, for the grid of files of the debit in progress.
        /// </summary>
        private bool gbLoadGridFilesPrlvtEnCoursFrm = false;
        /// <summary>
        /// Event flag tied to the history debit combo dbcPrlvtsHisto, false at construction.
        /// </summary>
        private bool gbEvtDbcHistoPrlvtFrm = false;
        /// <summary>
        /// Event flag tied to the existing files combo dbcFilesPrlvtsExistants, false at
        /// construction.
        /// </summary>
        private bool gbEvtDbcFilePrlvtFrm = false;

        // Wrappers controles du grid des lignes echeances
        private Libraries.CustomDataGridView dtgGridEcheances = null;
        // Wrappers controles du grid des lignes preparations prelevements
        private Libraries.CustomDataGridView dtgGridFilesPrlvtHisto = null;
        /// <summary>
        /// Grid wrapper for the files of the debit in progress. It is null until assigned after
        /// construction, so code using it must not run before then.
        /// </summary>
        private Libraries.CustomDataGridView dtgGridFilesPrlvtEnCours = null;

        /// <summary>
        /// Record-writing helper built from the shared DAO pair.
        /// </summary>
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Table update helper built from the shared DAO pair.
        /// </summary>
        private UpdateTables03 UpdateTables03 { get; set; }
        /// <summary>
        /// Currency helper built from the shared DAO pair.
        /// </summary>
        private Libraries.Devise01 Devise01 { get; set; }
        /// <summary>
        /// Flag initialised to false, kept alongside the other state flags of the form.
        /// </summary>
        private bool gbNewTimeBudgetFrm = false ;
        /// <summary>
        /// When true, the amount column of the SEPA due-date grid is meant to be read-only. It
        /// starts false, so amounts start out editable.
        /// </summary>
        private bool gbColumnMontantNonModifiableInGridEcheancePrlvtSepaFrm = false;

        /// <summary>
        /// Designer container for components that need disposing along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer controls from here on are declared internal and stay null until
        /// InitializeComponent assigns them. They are grouped by tab: history debits, existing
        /// files, debit in progress and entity data.
        /// </summary>
        internal TextBox txtIdentifCreancierSEPAHistoPrlvt;
        internal Label Label18;
        internal Label Label21;
        internal TextBox txtSiretEntitePrlvtHisto;
        internal Label Label22;
        internal Button cmdDelOneLineFilePrlvtHisto;
        internal Panel panelGridFilesPrlvtHisto;
        internal GroupBox grpDatasEntiteHistoPrlvt;
        internal TextBox txtCodeBICEntitePrlvtHisto;
        internal TextBox txtIbanEntitePrlvtHisto;
        internal Label Label23;
        internal TextBox txtNameEmetteurEntitePrlvtHisto;
        internal Label Label24;
        internal TextBox txtSommeTotalePrlvtHisto;
        internal Label Label26;
        internal TextBox txtNombrePrlvtsPrlvtHisto;
        internal Label Label27;
        internal TabPage TabPagePrlvtsHisto;
        internal Label lblLstPrlvtsHisto;
        internal ComboBox dbcPrlvtsHisto;
        internal TabControl TabControl2;
        internal TabPage TabPageFilesPrlvtExistants;
        internal Button cmdEnvoiFileXmlSepaParMail03;
        internal Button cmdEmplacementFileXmlSepa03;
        internal GroupBox grpDatasEnteteFileSelect;
        internal Label Label20;
        internal TextBox txtSiretEntiteFilePrlvt;
        internal TextBox txtCodeBICEntiteFilePrlvt;
        internal Label Label13;
        internal TextBox txtIbanEntiteFilePrlvt;
        internal Label Label12;
        internal TextBox txtNameEmetteurEntiteFilePrlvt;
        internal Label Label11;
        internal TextBox txtIdentifInterneFilePrlvt;
        internal Label Label10;
        internal TextBox txtSommeTotaleFilePrlvt;
        internal Label Label9;
        internal TextBox txtNombrePrlvtsFilePrlvt;
        internal Label Label7;
        internal TextBox txtDateHeureGenerFilePrlvt;
        internal Label Label6;
        internal TextBox txtEmplacementFilePrlvtExistant;
        internal Label Label3;
        internal Label lblLstFilesPrlvtsExistants;
        internal ComboBox dbcFilesPrlvtsExistants;
        internal Button cmdSupprimerOneFilePrlvtSepa;
        internal TabPage TabPagePrlvtEnCours;
        internal Panel panelGridFilesPrlvtEnCours;
        internal ComboBox dbcGroupeFacturation;
        internal Label Label2;
        internal Label Label31;
        internal MaskedTextBox txtDateFinSelEcheance;
        internal Label Label30;
        internal MaskedTextBox txtDateDebutSelEcheance;
        internal ComboBox dbcDossier;
        internal Label Label19;
        internal TabPage tabPageDatasDescription;
        internal GroupBox grpFiltrePrepaPrlvt;
        internal GroupBox grpDatasEntite;
        internal Button cmdAideChkGenererUnFichierXmlParTypeSequenceSepa;
        internal CheckBox chkGenererUnFichierXmlParTypeSequenceSepa;
        internal TextBox txtNomBanqueEntite;
        internal Label Label32;
        internal GroupBox grpGestionRUMSepa;
        internal Button cmdAideTxtNbreChiffresInNumeroRUMSepaEntite;
        internal MaskedTextBox txtNbreChiffresInNumeroRUMSepaEntite;
        internal Label lblNbreChiffresInNumeroRUMSepaEntite;
        internal MaskedTextBox txtDernierNumeroRUMAttribueSepaEntite;
        internal Label lblDernierNumeroRUMAttribueSepaEntite;
        internal Label lblRadicalRUMSepaEntite;
        internal TextBox txtRadicalRUMSepaEntite;
        internal Label Label15;
        internal TextBox txtSiretEntite;
        internal Label Label14;
        internal TextBox txtCodeBICEntite;
        internal Label Label4;
        internal TextBox txtIbanEntite;
        internal Label Label16;
        internal Label Label5;
        internal TextBox txtEntiteNomDossier;
        internal TextBox txtIdentifCreancierSEPA;
        internal ComboBox dbcInformationsBancairesMission;
        internal Label Label8;
        internal TextBox txtEntiteRaisonSociale;
        internal Label Label17;
        /// <summary>
        /// Main tab control holding the due-date grid page and the entity description page.
        /// </summary>
        internal TabControl TabControl1;
        internal TabPage tabPageGridPrlvt;
        internal Panel panelDataGridAndLabel;
        internal Panel panelGridEcheances;
        internal Panel panelTitreAndButtonsEcheances;
        internal Panel panelTitreOnTitreEcheances;
        internal Label lblTitreGridPrlvt;
        internal Panel panelButtonsOnTitreEcheances;
        internal Button cmdFileSvtOnEcheance;
        internal Button cmdFilePcdtOnEcheance;
        internal Panel panelTotauxGrid;
        internal Label lblMontantTotalEcheanceInGrid;
        internal Label lblNombreLinesInGrid;
        internal Panel panelButtonDatasGridEcheances;
        internal Button cmdModifDatesEchOnGrid;
        internal Button cmdRazLinesGridEcheances;
        internal Button cmdDelOneLineGridEcheances;
        internal Button cmdSupprimerOneHistoPrlvtSepa;
        /// <summary>
        /// Menu entries for pre-printed SEPA data, mandate printing, and RUM or mandate
        /// maintenance. Their Click handlers are attached in the constructor.
        /// </summary>
        internal ToolStripMenuItem mnuDataPreimprimeSEPAToolStripMenuItem;
        internal ToolStripMenuItem mnuExportExcelDataPreimprimeSEPASimplifieToolStripMenuItem;
        internal ToolStripMenuItem mnuExportExcelDataPreimprimeSEPADetailleToolStripMenuItem;
        internal ToolStripMenuItem mnuImpressionDataPreimprimeSEPASimplifieToolStripMenuItem;
        internal ToolStripMenuItem mnuAffecterRUMToDossiersToolStripMenuItem;
        internal ToolStripMenuItem mnuAffecterDateSignateurMandatSEPAToolStripMenuItem;
        internal ToolStripMenuItem mnuCorrigerMandatsSEPAToolStripMenuItem;
        internal ToolStripMenuItem ParamètresToolStripMenuItem;
        internal ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
        internal ToolStripMenuItem mnuParamEditionPreImprSEPAToolStripMenuItem;
        internal ToolStripMenuItem mnuImprimerMandatSEPAEnRafaleToolStripMenuItem;
        internal Panel panelChoixCollabo;
        internal Button cmdExportExcelPrlvt;
        internal Button cmdEmplacementFileXmlSepa01;
        internal Button cmdAideDbcEntite;
        internal Button cmdProduireFichierPrlvt;
        internal Button cmdPreparerPrlvt;
        internal Button cmdImprimerPrlvt;
        internal Button cmdMoisSvt;
        internal Button cmdMoisPcdt;
        internal Label Label1;
        /// <summary>
        /// Month selector for the planning period, with previous and next buttons beside it.
        /// </summary>
        internal ComboBox dbcMoisPlanning;
        internal ComboBox dbcEntites;
        internal Label lblDbcEntites;
        internal ToolStripMenuItem mnuImprimerMandatSEPAOneDossierToolStripMenuItem;
        internal MenuStrip MenuStrip1;
        internal ToolStripMenuItem FichierToolStripMenuItem;
        internal ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal ToolStripMenuItem TraitementsToolStripMenuItem;
        internal ToolStripMenuItem mnuPreparerPrlvtsToolStripMenuItem;
        internal ToolStripMenuItem mnuProduireFichierSEPAToolStripMenuItem;
        internal ToolStripMenuItem mnuSupprimerOnePrlvtHistoToolStripMenuItem;
        internal ToolStripMenuItem mnuImprimerPrlvtToolStripMenuItem;
        internal ToolStripMenuItem mnuExporterExcelPrlvtToolStripMenuItem;
        internal ToolStripMenuItem mnuImprimerMandatSEPAToolStripMenuItem;

        /// <summary>
        /// Builds the form for one shared ArgumentsDAO and ClassesDAO pair. The helpers come first,
        /// the designer controls second, and the event wiring and button images last.
        /// </summary>
        public FrmPrelvtSEPA01(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            // Both contexts are stored before any helper is built, because DataGridView01,
            // Devise01 and the combo helpers read them through the properties.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // The remaining helpers receive the constructor arguments directly, so they share the
            // same instances as the properties.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(ArgumentsDAO, ClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            UpdateTables03 = new UpdateTables03(myArgumentsDAO, myClassesDAO);
            Devise01 = new Libraries.Devise01(ArgumentsDAO, ClassesDAO);
            // Four independent combo helpers are created, one per list, so that filling one list
            // does not touch the state of another.
            clsForDataComboEntite = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDossier = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboGrpFact = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboPrlvtHisto = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            // Appel necessaire à la conception
            InitializeComponent();

            // The form icon comes from the shared resource class, like the button images set
            // further down.
            Icon = EnumResources.copieTableSqlSvr;

            // Carte des evenements du programme
            this.Load += new EventHandler(FrmPrelvtSEPA01_Load);
            // Event wiring must follow InitializeComponent. Before that call the control fields
            // are null, and subscribing to an event on a null field throws NullReferenceException.
            this.mnuFermerToolStripMenuItem.Click += new EventHandler(mnuFermerToolStripMenuItem_Click);
            // Selection changes on the four data combos lead to handlers of this form. The loading
            // flags above let those handlers ignore changes made while the lists are filled.
            this.dbcPrlvtsHisto.SelectedValueChanged += new EventHandler(dbcPrlvtsHisto_SelectedValueChanged);
            this.dbcFilesPrlvtsExistants.SelectedValueChanged += new EventHandler(dbcFilesPrlvtsExistants_SelectedValueChanged);
            this.dbcInformationsBancairesMission.SelectedValueChanged += new EventHandler(dbcInformationsBancairesMission_SelectedValueChanged);
            // Changing the planning month raises SelectedValueChanged, and the previous and next
            // month buttons below have their own Click handlers.
            this.dbcMoisPlanning.SelectedValueChanged += new EventHandler(dbcMoisPlanning_SelectedValueChanged);
            this.dbcEntites.SelectedValueChanged += new EventHandler(dbcEntites_SelectedValueChanged);
            this.cmdMoisPcdt.Click += new EventHandler(cmdMoisPcdt_Click);
            // Most command buttons get both a Click handler and a MouseHover handler. The hover
            // handler is attached separately and does not trigger the action.
            this.cmdMoisPcdt.MouseHover += new EventHandler(cmdMoisPcdt_MouseHover);
            this.cmdEnvoiFileXmlSepaParMail03.Click += new EventHandler(cmdEnvoiFileXmlSepaParMail03_Click);
            this.cmdMoisSvt.Click += new EventHandler(cmdMoisSvt_Click);
            this.cmdMoisSvt.MouseHover += new EventHandler(cmdMoisSvt_MouseHover);
            this.cmdDelOneLineFilePrlvtHisto.MouseHover += new EventHandler(cmdDelOneLineFilePrlvtHisto_MouseHover);
            this.cmdDelOneLineFilePrlvtHisto.Click += new EventHandler(cmdDelOneLineFilePrlvtHisto_Click);
            this.cmdModifDatesEchOnGrid.MouseHover += new EventHandler(cmdModifDatesEchOnGrid_MouseHover);
            this.cmdModifDatesEchOnGrid.Click += new EventHandler(cmdModifDatesEchOnGrid_Click);
            this.cmdDelOneLineGridEcheances.MouseHover += new EventHandler(cmdDelOneLineGridEcheances_MouseHover);
            this.cmdDelOneLineGridEcheances.Click += new EventHandler(cmdDelOneLineGridEcheances_Click);
            this.cmdRazLinesGridEcheances.MouseHover += new EventHandler(cmdRazLinesGridEcheances_MouseHover);
            this.cmdRazLinesGridEcheances.Click += new EventHandler(cmdRazLinesGridEcheances_Click);
            // Menu items and toolbar buttons for the same action, such as preparing debits or
            // producing the SEPA file, have separate handlers.
            this.mnuPreparerPrlvtsToolStripMenuItem.Click += new EventHandler(mnuPreparerPrlvtsToolStripMenuItem_Click);
            this.mnuProduireFichierSEPAToolStripMenuItem.Click += new EventHandler(mnuProduireFichierSEPAToolStripMenuItem_Click);
            this.mnuSupprimerOnePrlvtHistoToolStripMenuItem.Click += new EventHandler(mnuSupprimerOnePrlvtHistoToolStripMenuItem_Click);
            this.mnuChoixDesCouleursToolStripMenuItem.Click += new EventHandler(mnuChoixDesCouleursToolStripMenuItem_Click);
            this.mnuParamEditionPreImprSEPAToolStripMenuItem.Click += new EventHandler(mnuParamEditionPreImprSEPAToolStripMenuItem_Click);
            this.mnuImprimerMandatSEPAEnRafaleToolStripMenuItem.Click += new EventHandler(mnuImprimerMandatSEPAEnRafaleToolStripMenuItem_Click);
            this.mnuImprimerMandatSEPAOneDossierToolStripMenuItem.Click += new EventHandler(mnuImprimerMandatSEPAOneDossierToolStripMenuItem_Click);
            this.mnuImpressionDataPreimprimeSEPASimplifieToolStripMenuItem.Click += new EventHandler(mnuImpressionDataPreimprimeSEPASimplifieToolStripMenuItem_Click);
            this.cmdFileSvtOnEcheance.Click += new EventHandler(cmdFileSvtOnEcheance_Click);
            this.cmdFileSvtOnEcheance.MouseHover += new EventHandler(cmdFileSvtOnEcheance_MouseHover);
            this.cmdFilePcdtOnEcheance.Click += new EventHandler(cmdFilePcdtOnEcheance_Click);
            this.cmdFilePcdtOnEcheance.MouseHover += new EventHandler(cmdFilePcdtOnEcheance_MouseHover);
            this.cmdExportExcelPrlvt.Click += new EventHandler(cmdExportExcelPrlvt_Click);
            this.cmdExportExcelPrlvt.MouseHover += new EventHandler(cmdExportExcelPrlvt_MouseHover);
            this.mnuExporterExcelPrlvtToolStripMenuItem.Click += new EventHandler(mnuExporterExcelPrlvtToolStripMenuItem_Click);
            this.cmdImprimerPrlvt.Click += new EventHandler(cmdImprimerPrlvt_Click);
            this.cmdImprimerPrlvt.MouseHover += new EventHandler(cmdImprimerPrlvt_MouseHover);
            this.cmdPreparerPrlvt.Click += new EventHandler(cmdPreparerPrlvt_Click);
            this.cmdPreparerPrlvt.MouseHover += new EventHandler(cmdPreparerPrlvt_MouseHover);
            this.cmdProduireFichierPrlvt.Click += new EventHandler(cmdProduireFichierPrlvt_Click);
            this.cmdProduireFichierPrlvt.MouseHover += new EventHandler(cmdProduireFichierPrlvt_MouseHover);
            this.cmdSupprimerOneFilePrlvtSepa.Click += new EventHandler(cmdSupprimerOneFilePrlvtSepa_Click);
            this.cmdSupprimerOneFilePrlvtSepa.MouseHover += new EventHandler(cmdSupprimerOneFilePrlvtSepa_MouseHover);
            this.cmdSupprimerOneHistoPrlvtSepa.Click += new EventHandler(cmdSupprimerOneHistoPrlvtSepa_Click);
            this.cmdSupprimerOneHistoPrlvtSepa.MouseHover += new EventHandler(cmdSupprimerOneHistoPrlvtSepa_MouseHover);
            this.mnuImprimerPrlvtToolStripMenuItem.Click += new EventHandler(mnuImprimerPrlvtToolStripMenuItem_Click);
            this.cmdAideDbcEntite.Click += new EventHandler(cmdAideDbcEntite_Click);
            this.cmdAideChkGenererUnFichierXmlParTypeSequenceSepa.Click += new EventHandler(cmdAideChkGenererUnFichierXmlParTypeSequenceSepa_Click);
            this.cmdAideTxtNbreChiffresInNumeroRUMSepaEntite.Click += new EventHandler(cmdAideTxtNbreChiffresInNumeroRUMSepaEntite_Click);
            this.mnuExportExcelDataPreimprimeSEPASimplifieToolStripMenuItem.Click += new EventHandler(mnuExportExcelDataPreimprimeSEPASimplifieToolStripMenuItem_Click);
            this.mnuExportExcelDataPreimprimeSEPADetailleToolStripMenuItem.Click += new EventHandler(mnuExportExcelDataPreimprimeSEPADetailleToolStripMenuItem_Click);
            this.mnuCorrigerMandatsSEPAToolStripMenuItem.Click += new EventHandler(mnuCorrigerMandatsSEPAToolStripMenuItem_Click);
            this.mnuAffecterDateSignateurMandatSEPAToolStripMenuItem.Click += new EventHandler(mnuAffecterDateSignateurMandatSEPAToolStripMenuItem_Click);
            this.mnuAffecterRUMToDossiersToolStripMenuItem.Click += new EventHandler(mnuAffecterRUMToDossiersToolStripMenuItem_Click);
            // The "one XML file per sequence type" check box reacts to every change in its checked
            // state, whether the user or code changed it.
            this.chkGenererUnFichierXmlParTypeSequenceSepa.CheckedChanged += new EventHandler(chkGenererUnFichierXmlParTypeSequenceSepa_CheckedChanged);
            // Validated fires only after focus leaves the masked date box and validation has not
            // been cancelled, so half-typed dates do not reach the handler.
            this.txtDateDebutSelEcheance.Validated += new EventHandler(txtDateDebutSelEcheance_Validated);
            this.txtDateFinSelEcheance.Validated += new EventHandler(txtDateFinSelEcheance_Validated);

            // Images are assigned in code after InitializeComponent, so they replace any image the
            // designer set. Two buttons reuse SupprCroixRouge and two reuse Open.
            cmdExportExcelPrlvt.Image = EnumResources.ExcelSmall;
            cmdEmplacementFileXmlSepa01.Image = EnumResources.Open;
            cmdAideDbcEntite.Image = EnumResources.AideSepa;
            cmdProduireFichierPrlvt.Image = EnumResources.GenererFichierSepa;
            cmdPreparerPrlvt.Image = EnumResources.GenererEcheancesSepa;
            cmdSupprimerOneHistoPrlvtSepa.Image = EnumResources.SupprimerEcheanceSepa;
            cmdImprimerPrlvt.Image = EnumResources.ImprimerSepa;
            cmdDelOneLineFilePrlvtHisto.Image = EnumResources.Supprimer;
            cmdEnvoiFileXmlSepaParMail03.Image = EnumResources.message;
            cmdEmplacementFileXmlSepa03.Image = EnumResources.Open;
            cmdSupprimerOneFilePrlvtSepa.Image = EnumResources.SupprCroixRouge;
            cmdModifDatesEchOnGrid.Image = EnumResources.AffecterHeuresOneSemaine ;
            cmdRazLinesGridEcheances.Image = EnumResources.SupprCroixRouge ;
            cmdDelOneLineGridEcheances.Image = EnumResources.Supprimer ;
        }


        /// <summary>
        /// Renvoie le titre du prlvt selectionne, selon l'origine des donnees
        /// </summary>
        /// <param name="bWithNoFileArg">Ajoute le n° de fichier au titre</param>
        /// <returns>Le titre</returns>
        private string szRenvTitreFromFilePrlvtExistant010203Frm(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg, ConstantsTypes.EnumPrlvtSepaOrigData enumPrlvtSepaOrigDataArg, bool bWithNoFileArg)
        {
            // Starts empty. If the origin matches no case below, the title starts directly with "
            // n° ".
            string szRenvTitreFromFilePrlvtExistant010203FrmRet = "";

            // Picks the title prefix from the data origin. The struct is passed by ref, which
            // avoids copying it, and this method only reads from it.
            switch (enumPrlvtSepaOrigDataArg)
            {
                // *** ATTENTION , ne pas renseigner ciPrlvtSepaFromTimAndTir, pas utilisee

                case ConstantsTypes.EnumPrlvtSepaOrigData.ciPrlvtSepaPrlvtEnCours:
                // The in-progress and history origins share one branch. The in-progress text is
                // set first and then replaced for history.
                case ConstantsTypes.EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto: // Table E :  Prélèvements en histo
                    // Example: for ciPrlvtSepaPrlvtEnCours the prefix stays "Prélèvement en
                    // cours".
                    szRenvTitreFromFilePrlvtExistant010203FrmRet = "Prélèvement en cours";
                    // Only the history origin gets its own prefix here.
                    if (enumPrlvtSepaOrigDataArg == ConstantsTypes.EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto)
                        szRenvTitreFromFilePrlvtExistant010203FrmRet = "Historique des prélèvements";
                    break;
                // Debits read from a generated debit file get their own prefix.
                case ConstantsTypes.EnumPrlvtSepaOrigData.ciPrlvtSepaOneFilePrlvt:   // Table EF :  Fichiers des prélèvements
                    szRenvTitreFromFilePrlvtExistant010203FrmRet = "Fichier du prélèvement";


                    break;
            }

            // Appends the debit number and its file date, formatted by the shared Library helper.
            // Example: history origin, number "12" and file "3" with bWithNoFileArg true give
            // "Historique des prélèvements n° 12 du <formatted date> fichier n° 3".
            szRenvTitreFromFilePrlvtExistant010203FrmRet = szRenvTitreFromFilePrlvtExistant010203FrmRet + " n° "
                                                           + strPrlvtSepaArg.strFileSepaExistant.vszNoPrlvt
                                                           + " du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strPrlvtSepaArg.strFileSepaExistant.vDateFilePrlvt);
            // The file number is optional, so callers can choose a shorter title without it.
            if (bWithNoFileArg)
            {
                szRenvTitreFromFilePrlvtExistant010203FrmRet = szRenvTitreFromFilePrlvtExistant010203FrmRet
                                                               + " fichier n° " + strPrlvtSepaArg.strFileSepaExistant.vszNoFilePrlvt;
            }

            // Returns the title built above; the switch leaves the prefix empty when no case
            // matches.
            return szRenvTitreFromFilePrlvtExistant010203FrmRet;
        }
    }
}
