/*
 * Drives a Windows Forms editor for budget and billing models, split between a tree of models,
 * attribute tab pages and six editable grids. The constructor first builds its helper objects from
 * the shared ArgumentsDAO and ClassesDAO, then creates the designer controls, then subscribes
 * every menu, button, tree, combo, radio and text-box handler. The handlers here share per-form
 * state: the current entity record in gStrDosEntite, and one set of load, leave, row-validating
 * and position fields for each grid. The invoice text pickers copy a chosen text into a text box,
 * cut to 500 characters, and save at once through bEnregistrerOneModeleFrm. The colour menu
 * redraws the models only when its dialog reports validation.
 */
using CalneLia;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using BillingDAO.EtatsGI2Priberel;
using CalneLia.BillingCore.ConstantsTypes;
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Microsoft.VisualBasic;

namespace BillingDAO.Forms
{
    public partial class FrmModeleBudget01 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Combo helper built in the constructor from the same ArgumentsDAO and ClassesDAO as the
        /// other helpers, so it must be created after those properties are set.
        /// </summary>
        private ClsForDataCombo clsForDataComboMofNoEnregPrdModeValorisation;
        /// <summary>
        /// Form-wide flags and the current filter and entity records follow; the picker dialog
        /// below reads gStrDosEntite, so it must hold the current entity before any picker button
        /// is clicked.
        /// </summary>
        private bool gbDroitsLectureSeuleFrm;
        private bool gbDroitsAucunFrm;
        private bool gbDroitAdmPriberelFrm;
        private bool gbTestZonesRgltFrm;
        private bool gbTestTypeGestionPriberelFrm;
        private bool gbLoadTreeViewFrm;
        /// <summary>
        /// The six grids of the form; each has a matching leave flag, load flag, row-validating
        /// flag, saved Point and ClsTabControl below, so a new grid needs an entry in every one of
        /// those groups.
        /// </summary>
        private CustomDataGridView dtgGridFactActPrev;
        private CustomDataGridView dtgGridPlanFacturation;
        private CustomDataGridView dtgGridBudgetGlobalPriberel;
        private CustomDataGridView dtgGridActivitesPriberel;
        private CustomDataGridView dtgGridActivitesLettMiss;
        private CustomDataGridView dtgGridBudgetGlobalLettMiss;
        private StruFiltrePrcp01 gStrFiltrePrcp01;
        private TableDossiers gStrDosEntite;
        private TableDossierSuppl gStrDopEntite;
        /// <summary>
        /// Leave flags, one per grid, in the same order as the grid fields above.
        /// </summary>
        private bool gbLeaveDtgGridPlanFacturationFrm;
        private bool gbLeaveDtgGridBudgetGlobalFrm;
        private bool gbLeaveDtgGridFactActPrevFrm;
        private bool gbLeaveDtgGridActivitesPriberelFrm;
        private bool gbLeaveDtgGridActivitesLettMissFrm;
        private bool gbLeaveDtgGridBudgetGlobalLettMissFrm;
        /// <summary>
        /// Load flags, one per grid, in the same grid order.
        /// </summary>
        private bool gbLoadDtgGridPlanFacturationFrm;
        private bool gbLoadDtgGridBudgetGlobalFrm;
        private bool gbLoadDtgGridFactActPrevFrm;
        private bool gbLoadDtgGridActivitesPriberelFrm;
        private bool gbLoadDtgGridActivitesLettMissFrm;
        private bool gbLoadDtgGridBudgetGlobalLettMissFrm;
        /// <summary>
        /// Row-validating flags, one per grid, in the same grid order.
        /// </summary>
        private bool gbRowValidatingDtgGridPlanFacturationFrm;
        private bool gbRowValidatingDtgGridBudgetGlobalFrm;
        private bool gbRowValidatingDtgGridFactActPrevFrm;
        private bool gbRowValidatingDtgGridActivitesPriberelFrm;
        private bool gbRowValidatingDtgGridActivitesLettMissFrm;
        private bool gbRowValidatingDtgGridBudgetGlobalLettMissFrm;
        /// <summary>
        /// Saved cell position for each grid, as a Point; a default Point is (0, 0) until something
        /// assigns it.
        /// </summary>
        private Point gPositionCurrDtgGridPlanFacturationFrm;
        private Point gPositionCurrDtgGridBudgetGlobalFrm;
        private Point gPositionCurrDtgGridFactActPrevFrm;
        private Point gPositionCurrDtgGridActivitesPriberelFrm;
        private Point gPositionCurrDtgGridActivitesLettMissFrm;
        private Point gPositionCurrDtgGridBudgetGlobalLettMissFrm;
        /// <summary>
        /// Public so the code that opens the form can read or set it; the constructor leaves it at
        /// false.
        /// </summary>
        public bool gbModifModeleBudgetTempsFrm;
        /// <summary>
        /// Public entity code; the constructor never assigns it, so it stays null unless a caller
        /// sets it.
        /// </summary>
        public string gvszCodeEntiteFrm;
        /// <summary>
        /// Nullable, so null means no record number is held yet; that is a different state from
        /// record number 0.
        /// </summary>
        private int? gvlNoEnregPrdVpdForAddActivitesPriberelFrm;
        /// <summary>
        /// Collaborator code that goes with the two nullable record numbers around it; null until
        /// assigned.
        /// </summary>
        private string gvszCodeCollaboVpdForAddActivitesPriberelFrm;
        private int? gvlNoEnregMbuVpdForAddActivitesPriberelFrm;
        /// <summary>
        /// Tab helpers for the attribute pages and the grid pages; field initializers run before
        /// the constructor body, so all of them exist before InitializeComponent is called.
        /// </summary>
        private ClsTabControl clsTabAttributsModFact01 = new ClsTabControl();
        private ClsTabControl clsTabAttributsModFact02 = new ClsTabControl();
        private ClsTabControl clsTabAttributsModFact03 = new ClsTabControl();
        private ClsTabControl clsTabAttributsModFact04 = new ClsTabControl();
        private ClsTabControl clsTabAttributsRefActPrev01 = new ClsTabControl();
        private ClsTabControl clsTabAttributsPriberel01 = new ClsTabControl();
        /// <summary>
        /// One tab helper per grid page, six in all, in the same grid order as the grid fields.
        /// </summary>
        private ClsTabControl clsTabGridPlanFacturation = new ClsTabControl();
        private ClsTabControl clsTabGridBudgetGlobalPriberel = new ClsTabControl();
        private ClsTabControl clsTabGridFactActPrev = new ClsTabControl();
        private ClsTabControl clsTabGridActivitesPriberel = new ClsTabControl();
        private ClsTabControl clsTabGridActivitesLettMiss = new ClsTabControl();
        private ClsTabControl clsTabGridBudgetGlobalLettMiss = new ClsTabControl();
        /// <summary>
        /// Context menu for the payment mode, created with the form so it exists before any handler
        /// runs.
        /// </summary>
        private ContextMenuStrip contextMenuModeRgltFrm = new ContextMenuStrip();
        /// <summary>
        /// Data helper created eagerly with the form, like the tab helpers.
        /// </summary>
        private ClsDatasExeCpt01 gClsDatasExeCpt01 = new ClsDatasExeCpt01();
        /// <summary>
        /// Activation and visibility flags; each stays false until some code sets it.
        /// </summary>
        private bool gbFactActPrevActivationFrm;
        private bool gbReglesACRABULIActivationFrm;
        private bool gbModPlanFactColumnRangVisibleFrm;
        private bool gbModPlanFactColumnCodeSectAnaVisibleFrm;

        /// <summary>
        /// Designer-held container and controls; every one of them is null until
        /// InitializeComponent runs, so no handler can be attached before that call.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Menu items: Fichier holds close, Traitements holds the model and activity actions, and
        /// several toolbar buttons further down get their own handlers beside these items.
        /// </summary>
        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem TraitementsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuPeriodicitePriberelToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuModifPriberelAndMissionsToolStripMenuItem;
        /// <summary>
        /// The split container holds the model tree on one side and the attribute and grid panels
        /// on the other.
        /// </summary>
        internal System.Windows.Forms.SplitContainer SplitContainerTrvAndGrids;
        internal System.Windows.Forms.Panel panelGridAllTableauxModele;
        internal System.Windows.Forms.Panel panelAttributs;
        internal System.Windows.Forms.TabControl TabControlAttributs;
        internal System.Windows.Forms.TabPage TabPageAttributsModFact01;
        internal System.Windows.Forms.TabPage TabPageAttributsModFact03;
        internal System.Windows.Forms.TabPage TabPageAttributsModFact02;
        internal System.Windows.Forms.TabPage TabPageAttributsPriberel01;
        /// <summary>
        /// Grid tab pages, one for each of the six grids; selecting a page raises
        /// TabControlGrids_Selected.
        /// </summary>
        internal System.Windows.Forms.TabControl TabControlGrids;
        internal System.Windows.Forms.TabPage TabPageGridPlanFacturation;
        internal System.Windows.Forms.TabPage TabPageGridBudgetGlobalPriberel;
        internal System.Windows.Forms.TabPage TabPageGridActivitesPriberel;
        internal System.Windows.Forms.ToolStripMenuItem mnuAddModeleToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuAffecterReporterCloturerLesActivitesToolStripMenuItem;
        internal System.Windows.Forms.TreeView trvModeles;
        internal System.Windows.Forms.Label Label6;
        /// <summary>
        /// Model attributes: budget type, length in months, paid-leave option, billing day, payment
        /// delay and payment mode.
        /// </summary>
        internal System.Windows.Forms.ComboBox dbcTypeBudgetMission;
        internal System.Windows.Forms.MaskedTextBox txtDureeModeleInMonths;
        public System.Windows.Forms.Label lblTxtDureeModeleMois;
        internal System.Windows.Forms.CheckBox chkBudgetPriseEnCompteCongesPayesAllMonth;
        internal System.Windows.Forms.MaskedTextBox txtJourFacturation;
        internal System.Windows.Forms.ComboBox dbcDelaiReglement;
        internal System.Windows.Forms.ComboBox dbcModeReglement;
        public System.Windows.Forms.Label Label7;
        public System.Windows.Forms.Label Label9;
        public System.Windows.Forms.Label Label10;
        /// <summary>
        /// Payment-date panel with its day box and the radio buttons that choose how the date is
        /// set.
        /// </summary>
        internal System.Windows.Forms.Panel PanelDateReglement;
        internal System.Windows.Forms.MaskedTextBox txtJourDateReglement;
        public System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.GroupBox grpImpressionFactures;
        internal System.Windows.Forms.RadioButton optDateRgltMoisSuivant20;
        internal System.Windows.Forms.RadioButton optDateRgltMoisSuivant10;
        internal System.Windows.Forms.RadioButton optDateRgltIndefini;
        internal System.Windows.Forms.RadioButton optDateRgltDateDeFacture;
        internal System.Windows.Forms.RadioButton optDateRgltDeCeMois;
        internal System.Windows.Forms.RadioButton optDateRgltMoisSuivant;
        internal System.Windows.Forms.RadioButton optDateRgltFinDeMois;
        /// <summary>
        /// Invoice texts: comment, title, label and footer, each filled by its picker button.
        /// </summary>
        public System.Windows.Forms.TextBox txtCommentaireFactureModele;
        public System.Windows.Forms.Label Label15;
        public System.Windows.Forms.TextBox txtTitreFactureModele;
        public System.Windows.Forms.Label Label16;
        public System.Windows.Forms.TextBox txtLibelleFactureModele;
        public System.Windows.Forms.Label Label17;
        public System.Windows.Forms.TextBox txtPiedFactureModele;
        public System.Windows.Forms.Label Label18;
        /// <summary>
        /// Schedule settings: number of instalments, week or day interval and schedule type.
        /// </summary>
        internal System.Windows.Forms.Panel PanelEcheancier;
        internal System.Windows.Forms.MaskedTextBox txtNombreEcheances;
        public System.Windows.Forms.Label Label21;
        internal System.Windows.Forms.MaskedTextBox txtSemainesJoursIntervalle;
        public System.Windows.Forms.Label Label20;
        internal System.Windows.Forms.ComboBox dbcTypeEcheance;
        public System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.TabPage TabPageGridActivitesLettMiss;
        internal System.Windows.Forms.TabPage TabPageGridBudgetGlobalLettMiss;
        /// <summary>
        /// Each grid has a button panel with add, delete, reset and redisplay buttons, and a panel
        /// that hosts the grid itself.
        /// </summary>
        internal System.Windows.Forms.Panel panelButtonDatasPlanFacturationMission;
        internal System.Windows.Forms.Button cmdRazPlanFacturation;
        internal System.Windows.Forms.Button cmdReafficherPlanFacturation;
        internal System.Windows.Forms.Button cmdDelOneLinePlanFacturation;
        internal System.Windows.Forms.Button cmdAddOneLinePlanFacturation;
        internal System.Windows.Forms.Panel panelDataGridPlanFacturation;
        /// <summary>
        /// Total budget hours box, with help buttons for it and for the paid-leave option.
        /// </summary>
        internal System.Windows.Forms.MaskedTextBox txtHeuresTotalesBudget;
        public System.Windows.Forms.Label lblTxtHeuresTotalesBudget;
        internal System.Windows.Forms.Button cmdAideTxtHeuresTotalesBudget;
        internal System.Windows.Forms.Button cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth;
        internal System.Windows.Forms.Panel panelJourFactModeDelaiReglt;
        internal System.Windows.Forms.Panel panelButtonDatasPriberelGlobal;
        internal System.Windows.Forms.Button cmdDelOneLinePriberelGlobalPriberel;
        internal System.Windows.Forms.Button cmdAjoutOneLinePriberelGlobalPriberel;
        internal System.Windows.Forms.Panel panelButtonDatasPriberelDetaille;
        internal System.Windows.Forms.Button cmdDelOneLineActivitesPriberel;
        internal System.Windows.Forms.Button cmdAjoutOneLineActivitesPriberel;
        internal System.Windows.Forms.Panel panelButtonDatasActPrevLettMiss;
        internal System.Windows.Forms.Button cmdDelOneLineActPrevLettMiss;
        internal System.Windows.Forms.Button cmdAjoutOneLineActPrevLettMiss;
        internal System.Windows.Forms.Panel panelButtonDatasPriberelPrevuLettMiss;
        internal System.Windows.Forms.Button cmdDelOneLinePriberelPrevLettMiss;
        internal System.Windows.Forms.Button cmdAjoutOneLinePriberelPrevLettMiss;
        internal System.Windows.Forms.Panel panelDataGridPriberelGlobal;
        internal System.Windows.Forms.Panel panelDataGridPriberelDetaille;
        internal System.Windows.Forms.Panel panelDataGridActPrevLettMiss;
        internal System.Windows.Forms.Panel panelDataGridPriberelPrevLettMiss;
        internal System.Windows.Forms.Button cmdAideGridPlanFacturation;
        internal System.Windows.Forms.ToolStripMenuItem mnuReafficherModelesToolStripMenuItem;
        internal System.Windows.Forms.Button cmdRazPriberelGlobalPriberel;
        internal System.Windows.Forms.Button cmdRazActivitesPriberel;
        internal System.Windows.Forms.Button cmdRazActPrevLettMiss;
        internal System.Windows.Forms.Button cmdRazPriberelPrevLettMiss;
        internal System.Windows.Forms.ToolStripMenuItem ParametresToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
        internal System.Windows.Forms.TabPage TabPageGridFactActPrev;
        internal System.Windows.Forms.Panel panelDataGridFactActPrev;
        internal System.Windows.Forms.Panel panelButtonDatasFactActPrev;
        internal System.Windows.Forms.Button cmdRazAllLinesFactActPrev;
        internal System.Windows.Forms.Button cmdDelOneLineFactActPrev;
        internal System.Windows.Forms.Button cmdAjoutOneLineFactActPrev;
        /// <summary>
        /// Reference checkboxes for planned billing activities: budget, engagement letter and
        /// mission.
        /// </summary>
        internal System.Windows.Forms.TabPage TabPageAttributsRefActPrev01;
        internal System.Windows.Forms.GroupBox grpReferentielFactActPrev;
        internal System.Windows.Forms.CheckBox chkRefActPrevBudget;
        internal System.Windows.Forms.CheckBox chkRefActPrevLettreMission;
        internal System.Windows.Forms.CheckBox chkRefActPrevMission;
        internal System.Windows.Forms.Button cmdReafficherActPrevLettMiss;
        /// <summary>
        /// Toolbar buttons; they receive their own Click and MouseHover handlers in the
        /// constructor.
        /// </summary>
        internal System.Windows.Forms.Panel panelBarreOutilsAndSplitContainer;
        internal System.Windows.Forms.Panel panelBarreOutilsModFact;
        internal System.Windows.Forms.Button cmdReafficherModeles;
        internal System.Windows.Forms.Button cmdPlanifierTachesCollabo;
        internal System.Windows.Forms.Button cmdAddOneModele;
        internal System.Windows.Forms.Button cmdModifPriberelAndMissions;
        internal System.Windows.Forms.Button cmdPeriodicitePriberel;
        internal System.Windows.Forms.Button cmdOuvrirAbsences;
        internal System.Windows.Forms.TabPage TabPageAttributsModFact04;
        /// <summary>
        /// Valuation-mode combo, shown on the fourth attribute page.
        /// </summary>
        internal System.Windows.Forms.ComboBox dbcModeValorisation;
        public System.Windows.Forms.Label lblDbcModeValorisationLM;
        internal System.Windows.Forms.Button cmdGraphiqueModeleHeuresMois;
        internal System.Windows.Forms.ToolStripMenuItem mnuGraphiquesPriberelToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuGraphNbreHeuresParMoisToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuGraphRepartParActivitéToolStripMenuItem;
        /// <summary>
        /// Picker buttons for the four invoice texts; each click runs
        /// ChoiceLibelleCommentaireOnFrm.
        /// </summary>
        public System.Windows.Forms.Button cmdChoixPiedFactureModele;
        public System.Windows.Forms.Button cmdChoixLibelleFactureModele;
        public System.Windows.Forms.Button cmdChoixTitreFactureModele;
        public System.Windows.Forms.Button cmdChoixCommentaireFactureModele;
        /// <summary>
        /// Option and help button for shifting renewed budgets by one year.
        /// </summary>
        internal System.Windows.Forms.Button cmdAideChkBudgetRecondDecalerOneYear;
        internal System.Windows.Forms.CheckBox chkBudgetRecondDecalerOneYear;
        internal System.Windows.Forms.Button cmdReafficherBudgetGlobalPriberel;
        internal System.Windows.Forms.Button cmdReafficherActivitesPriberel;
        internal System.Windows.Forms.Button cmdReafficherPriberelPrevLettMiss;
        internal System.Windows.Forms.Button cmdReafficherFactActPrev;

        /// <summary>
        /// Order of the constructor matters: the properties come first, then InitializeComponent,
        /// then the event wiring.
        /// </summary>
        public FrmModeleBudget01(ArgumentsDAO myArgumentsDAO,ClassesDAO myClassesDAO)
        {
            // Assigned first because the DataGridView01 helper and the combo helper below read
            // these properties rather than the parameters; moved lower, those helpers would
            // receive null.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Each helper gets the same pair of dependency objects, so they all share one argument
            // and class context.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO,myClassesDAO);
            ContextMenuStrip01 = new ContextMenuStrip01(myArgumentsDAO,myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO,ClassesDAO);
            EtatPriberelModele01 = new EtatPriberelModele01(myArgumentsDAO,myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO,myClassesDAO);
            clsForDataComboMofNoEnregPrdModeValorisation = new ClsForDataCombo(ArgumentsDAO,ClassesDAO);

            // Creates the designer controls; every subscription below needs them to exist.
            InitializeComponent();
            // Sets the window icon from the shared resource class.
            this.Icon = EnumResources.copieTableSqlSvr;
            // Load and FormClosed bracket the life of the form; the setup done on open and the
            // cleanup done on close sit in those two handlers.
            this.Load += FrmModeleBudget01_Load;
            this.FormClosed += FrmModeleBudget01_FormClosed;
            // Three of the four pickers pass "C" and only the label picker passes "L"; all four
            // cap the text at 500 characters.
            this.cmdChoixCommentaireFactureModele.Click += cmdChoixCommentaireFactureModele_Click;
            this.cmdChoixLibelleFactureModele.Click += cmdChoixLibelleFactureModele_Click;
            this.cmdChoixPiedFactureModele.Click += cmdChoixPiedFactureModele_Click;
            this.cmdChoixTitreFactureModele.Click += cmdChoixTitreFactureModele_Click;
            // Menu handlers; several toolbar buttons further down offer similar actions through
            // separate handlers.
            this.mnuChoixDesCouleursToolStripMenuItem.Click += mnuChoixDesCouleursToolStripMenuItem_Click;
            this.mnuReafficherModelesToolStripMenuItem.Click += mnuReafficherModelesToolStripMenuItem_Click;
            this.mnuAddModeleToolStripMenuItem.Click += mnuAddModeleToolStripMenuItem_Click;
            this.mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Click += mnuAffecterReporterCloturerLesActivitesToolStripMenuItem_Click;
            this.mnuModifPriberelAndMissionsToolStripMenuItem.Click += mnuModifPriberelAndMissionsToolStripMenuItem_Click;
            this.mnuGraphNbreHeuresParMoisToolStripMenuItem.Click += mnuGraphNbreHeuresParMoisToolStripMenuItem_Click;
            this.mnuGraphRepartParActivitéToolStripMenuItem.Click += mnuGraphRepartParActivitéToolStripMenuItem_Click;
            this.mnuPeriodicitePriberelToolStripMenuItem.Click += mnuPeriodicitePriberelToolStripMenuItem_Click;
            this.mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
            // Both mouse click and selection are handled, so one click that changes the selected
            // node can raise both handlers.
            this.trvModeles.NodeMouseClick += trvModeles_NodeMouseClick;
            this.trvModeles.AfterSelect += trvModele_AfterSelect;
            this.cmdAideGridPlanFacturation.Click += cmdAideGridPlanFacturation_Click;
            this.cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth.Click += cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth_Click;
            this.cmdAideChkBudgetRecondDecalerOneYear.Click += cmdAideChkBudgetRecondDecalerOneYear_Click;
            this.cmdAideTxtHeuresTotalesBudget.Click += cmdAideTxtHeuresTotalesBudget_Click;
            // Runs when the user switches grid tabs.
            this.TabControlGrids.Selected += TabControlGrids_Selected;
            // SelectedValueChanged also fires when code or data binding changes the value, not
            // only on user choice.
            this.dbcTypeBudgetMission.SelectedValueChanged += dbcTypeBudgetMission_SelectedValueChanged;
            this.dbcDelaiReglement.SelectedValueChanged += dbcDelaiReglement_SelectedValueChanged;
            // CheckedChanged fires for the radio button being cleared as well as the one being
            // set, so one switch raises two of these handlers; each must look at Checked.
            this.optDateRgltDateDeFacture.CheckedChanged += optDateRgltDateDeFacture_CheckedChanged;
            this.optDateRgltDeCeMois.CheckedChanged += optDateRgltDeCeMois_CheckedChanged;
            this.optDateRgltFinDeMois.CheckedChanged += optDateRgltFinDeMois_CheckedChanged;
            this.optDateRgltIndefini.CheckedChanged += optDateRgltIndefini_CheckedChanged;
            this.optDateRgltMoisSuivant.CheckedChanged += optDateRgltMoisSuivant_CheckedChanged;
            this.optDateRgltMoisSuivant10.CheckedChanged += optDateRgltMoisSuivant10_CheckedChanged;
            this.optDateRgltMoisSuivant20.CheckedChanged += optDateRgltMoisSuivant20_CheckedChanged;
            // Validating runs when focus leaves the box and can cancel the move, which keeps focus
            // on a bad day value.
            this.txtJourDateReglement.Validating += txtJourDateReglement_Validating;
            this.txtJourFacturation.Validating += txtJourFacturation_Validating;
            // Schedule type changes can switch how the schedule fields behave, so this handler
            // reacts to each new value.
            this.dbcTypeEcheance.SelectedValueChanged += dbcTypeEcheance_SelectedValueChanged;
            // Activities grid: add, delete, reset and redisplay, with hover handlers on add,
            // delete and reset.
            this.cmdAjoutOneLineActivitesPriberel.Click += cmdAjoutOneLineActivitesPriberel_Click;
            this.cmdAjoutOneLineActivitesPriberel.MouseHover += cmdAjoutOneLineActivitesPriberel_MouseHover;
            this.cmdDelOneLineActivitesPriberel.Click += cmdDelOneLineActivitesPriberel_Click;
            this.cmdDelOneLineActivitesPriberel.MouseHover += cmdDelOneLineActivitesPriberel_MouseHover;
            this.cmdRazActivitesPriberel.MouseHover += cmdRazActivitesPriberel_MouseHover;
            this.cmdRazActivitesPriberel.Click += cmdRazActivitesPriberel_Click;
            this.cmdReafficherActivitesPriberel.Click += cmdReafficherActivitesPriberel_Click;
            // Planned billing activities grid, wired on the same pattern.
            this.cmdAjoutOneLineFactActPrev.Click += cmdAjoutOneLineFactActPrev_Click;
            this.cmdAjoutOneLineFactActPrev.MouseHover += cmdAjoutOneLineFactActPrev_MouseHover;
            this.cmdDelOneLineFactActPrev.Click += cmdDelOneLineFactActPrev_Click;
            this.cmdDelOneLineFactActPrev.MouseHover += cmdDelOneLineFactActPrev_MouseHover;
            this.cmdRazAllLinesFactActPrev.MouseHover += cmdRazAllLinesFactActPrev_MouseHover;
            this.cmdRazAllLinesFactActPrev.Click += cmdRazAllLinesFactActPrev_Click;
            this.cmdReafficherFactActPrev.Click += cmdReafficherFactActPrev_Click;
            // Global budget grid, wired on the same pattern.
            this.cmdAjoutOneLinePriberelGlobalPriberel.Click += cmdAjoutOneLinePriberelGlobalPriberel_Click;
            this.cmdAjoutOneLinePriberelGlobalPriberel.MouseHover += cmdAjoutOneLinePriberelGlobalPriberel_MouseHover;
            this.cmdDelOneLinePriberelGlobalPriberel.Click += cmdDelOneLinePriberelGlobalPriberel_Click;
            this.cmdDelOneLinePriberelGlobalPriberel.MouseHover += cmdDelOneLinePriberelGlobalPriberel_MouseHover;
            this.cmdReafficherBudgetGlobalPriberel.Click += cmdReafficherBudgetGlobalPriberel_Click;
            this.cmdRazPriberelGlobalPriberel.MouseHover += cmdRazPriberelGlobalPriberel_MouseHover;
            this.cmdRazPriberelGlobalPriberel.Click += cmdRazPriberelGlobalPriberel_Click;
            // Engagement-letter activities grid, wired on the same pattern.
            this.cmdAjoutOneLineActPrevLettMiss.Click += cmdAjoutOneLineActPrevLettMiss_Click;
            this.cmdAjoutOneLineActPrevLettMiss.MouseHover += cmdAjoutOneLineActPrevLettMiss_MouseHover;
            this.cmdDelOneLineActPrevLettMiss.Click += cmdDelOneLineActPrevLettMiss_Click;
            this.cmdDelOneLineActPrevLettMiss.MouseHover += cmdDelOneLineActPrevLettMiss_MouseHover;
            this.cmdRazActPrevLettMiss.MouseHover += cmdRazActPrevLettMiss_MouseHover;
            this.cmdRazActPrevLettMiss.Click += cmdRazActPrevLettMiss_Click;
            this.cmdReafficherActPrevLettMiss.Click += cmdReafficherActPrevLettMiss_Click;
            // Engagement-letter planned budget grid, wired on the same pattern.
            this.cmdAjoutOneLinePriberelPrevLettMiss.Click += cmdAjoutOneLinePriberelPrevLettMiss_Click;
            this.cmdAjoutOneLinePriberelPrevLettMiss.MouseHover += cmdAjoutOneLinePriberelPrevLettMiss_MouseHover;
            this.cmdDelOneLinePriberelPrevLettMiss.Click += cmdDelOneLinePriberelPrevLettMiss_Click;
            this.cmdDelOneLinePriberelPrevLettMiss.MouseHover += cmdDelOneLinePriberelPrevLettMiss_MouseHover;
            this.cmdRazPriberelPrevLettMiss.MouseHover += cmdRazPriberelPrevLettMiss_MouseHover;
            this.cmdRazPriberelPrevLettMiss.Click += cmdRazPriberelPrevLettMiss_Click;
            this.cmdReafficherPriberelPrevLettMiss.Click += cmdReafficherPriberelPrevLettMiss_Click;
            // Billing plan grid; its handler names are used exactly as they are declared.
            this.cmdAddOneLinePlanFacturation.Click += cmdAddOneLinePlanFacturation_Click;
            this.cmdAddOneLinePlanFacturation.MouseHover += cmdAddOneLInePlanFacturation_MouseHover;
            this.cmdDelOneLinePlanFacturation.Click += cmdDelOneLinePlanFacturation_Click;
            this.cmdDelOneLinePlanFacturation.MouseHover += cmdDelOneLinePlanFacturation_MouseHover;
            this.cmdReafficherPlanFacturation.Click += cmdReafficherPlanFacturation_Click;
            this.cmdRazPlanFacturation.Click += cmdRazPlanFacturation_Click;
            // Toolbar buttons, each with a click and a hover handler.
            this.cmdGraphiqueModeleHeuresMois.Click += cmdGraphiqueModeleHeuresMois_Click;
            this.cmdGraphiqueModeleHeuresMois.MouseHover += cmdGraphiqueModeleHeuresMois_MouseHover;
            this.cmdPlanifierTachesCollabo.Click += cmdPlanifierTachesCollabo_Click;
            this.cmdPlanifierTachesCollabo.MouseHover += cmdPlanifierTachesCollabo_MouseHover;
            this.cmdPeriodicitePriberel.Click += cmdPeriodicitePriberel_Click;
            this.cmdPeriodicitePriberel.MouseHover += cmdPeriodicitePriberel_MouseHover;
            this.cmdModifPriberelAndMissions.Click += cmdModifPriberelAndMissions_Click;
            this.cmdModifPriberelAndMissions.MouseHover += cmdModifPriberelAndMissions_MouseHover;
            this.cmdAddOneModele.Click += cmdAddOneModele_Click;
            this.cmdAddOneModele.MouseHover += cmdAddModele_MouseHover;
            this.cmdReafficherModeles.Click += cmdReafficherModeles_Click;
            this.cmdReafficherModeles.MouseHover += cmdReafficherModeles_MouseHover;
            this.cmdOuvrirAbsences.Click += cmdOuvrirAbsences_Click;
            this.cmdOuvrirAbsences.MouseHover += cmdOuvrirAbsences_MouseHover;
        }

        /// <summary>
        /// Set once in the constructor and read by every handler; being private, they can only be
        /// replaced from inside this class.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ContextMenuStrip01 ContextMenuStrip01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        private EtatPriberelModele01 EtatPriberelModele01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Opens the comment picker in modal mode for the given text type, and on validation writes
        /// the chosen text, cut to the given length, into the passed text box and saves the model
        /// at once.
        /// </summary>
        private void ChoiceLibelleCommentaireOnFrm(ref System.Windows.Forms.TextBox txtControlArg, string szTypeCommentaireArg, int lLenghtMaxArg)
        {
            // A new dialog is created for each call, so no earlier choice carries over to the next
            // one.
            var frm = new FrmChoixCommentaire01(ArgumentsDAO,ClassesDAO);
            {
                // The dialog is given the text type, the record number of the current entity, a
                // flag saying a comment is required and a flag letting it open and close the
                // database itself.
                frm.gszTypeCommentaireVpdFrm = szTypeCommentaireArg;
                frm.gvlNoEnregEntiteVpdFrm = gStrDosEntite.vlDosNoEnreg;
                frm.gbCommentaireObligatoireVpdFrm = true;
                frm.gbOpenCloseDatabaseFrm = true;
                // ShowDialog blocks until the picker is closed, so the result fields are final
                // when the next line reads them.
                frm.ShowDialog();
            }
            // On cancel, both the text box and the stored model are left unchanged.
            if (frm.gbValiderResFrm)
            {
                // Strings.Left keeps at most lLenghtMaxArg characters: with 500, a 620-character
                // choice keeps the first 500, and a 40-character choice is kept whole.
                txtControlArg.Text = Strings.Left(ClassesDAO.CopyLibrary.szNullVide(frm.gszLibelleCommentaireResFrm), lLenghtMaxArg);
                // The control's Name is the only argument given to the save routine, so renaming a
                // text box changes what that routine receives.
                bEnregistrerOneModeleFrm(txtControlArg.Name);
            }
        }
        /// <summary>
        /// Comment picker: type "C", at most 500 characters.
        /// </summary>
        private void cmdChoixCommentaireFactureModele_Click(object sender, System.EventArgs e)
        {
            ChoiceLibelleCommentaireOnFrm(ref txtCommentaireFactureModele, "C", 500);
        }

        /// <summary>
        /// Label picker: type "L", at most 500 characters.
        /// </summary>
        private void cmdChoixLibelleFactureModele_Click(object sender, System.EventArgs e)
        {
            ChoiceLibelleCommentaireOnFrm(ref txtLibelleFactureModele, "L", 500);
        }
        /// <summary>
        /// Footer picker: type "C", at most 500 characters.
        /// </summary>
        private void cmdChoixPiedFactureModele_Click(object sender, System.EventArgs e)
        {
            ChoiceLibelleCommentaireOnFrm(ref txtPiedFactureModele, "C", 500);
        }

        /// <summary>
        /// Title picker: type "C", at most 500 characters.
        /// </summary>
        private void cmdChoixTitreFactureModele_Click(object sender, System.EventArgs e)
        {
            ChoiceLibelleCommentaireOnFrm(ref txtTitreFactureModele, "C", 500);
        }

        /// <summary>
        /// Opens the grid colour dialog for the current user and redraws the models only if the
        /// user validates.
        /// </summary>
        private void mnuChoixDesCouleursToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The user id from the argument object is passed so the dialog handles that user's
            // colour choices.
            var frmChoiceColorsGrid01 = new FrmChoiceColorsGrid01(ArgumentsDAO,ClassesDAO) { gszCodeCollaboFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm() };
            frmChoiceColorsGrid01.ShowDialog();
            // On cancel the current display is kept as it is.
            if (frmChoiceColorsGrid01.gbValiderFrm)
            {
                // Reloads the model display so it is drawn again after the colours have been
                // validated.
                ReafficherModelesFrm();
            }

        }
    }
}
