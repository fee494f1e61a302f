/*
 * Shows a budget carry-over grid and lets the user either save or assign a collaborator across all
 * of its lines. On load it builds the main filter, creates the grid inside panelForGrid333, copies
 * the public fields into two fresh structures and asks ClassesDAO.ReporterHeures02 to fill the
 * grid. Each Traitements menu click rebuilds both structures from the same fields and hands them
 * to a ReporterHeures02 save or assign operation. The public fields are read at load and on every
 * menu click, so they must be set before the form is shown, and gbValiderResFrm tells the caller
 * after closing whether a save succeeded.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;

#endregion

namespace BillingDAO.Forms
{
    public partial class FrmPriberelReportHeures02 : Form
    {
        #region Private Fields

        /// <summary>
        /// Stays null until AddDataGridFrm runs at load; TransfDatasToStruGridGenerFrm copies this
        /// reference, so it must be called only after the grid exists.
        /// </summary>
        private CustomDataGridView dtgGrid;

        #endregion

        //Variables déclarées pour cette précédure, mais envoyées via les arguments à d'autres procédures
        #region Public Fields

        public int? gvlNoEnregTbeForReportHeuresFrm;
        /// <summary>
        /// These values are never changed here; each call to TransfDatasToStruPlannCollPriberel
        /// copies them, null values included, into strPlannReportHeures.
        /// </summary>
        public int? gvlNoEnregBuaForReportHeuresFrm;
        public int? gvlNoEnregMisForReportHeuresFrm;
        public int? gvlNoColonneForReportHeuresFrm;
        public int? gvlNbreMinutesForReportHeuresFrm;
        public string gszCodeCollaboForReportHeuresFrm;
        public string gszCodeDossierForReportHeuresFrm;
        public string gszCodeAppliForReportHeuresFrm;
        public string gszTypeTraitement;
        public DateTime? gvDateMoisCourantFrm;
        /// <summary>
        /// Reset to false at load and by Fermer, and set to true only when
        /// mnuReporterLeBudget_Click sees bTraitementOk, so a caller reading it after the form
        /// closes gets true only after a successful save.
        /// </summary>
        public bool gbValiderResFrm;

        #endregion

        //Variables déclarées pour cette procédure
        #region Private Fields

        private CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;

        #endregion

        //Contenu de cette procédure
        #region Properties

        private ArgumentsDAO ArgumentsDAO { get; set; }

        private ClassesDAO ClassesDAO { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        private DataGridView01 DataGridView01 { get; set; }

        private AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// The helpers are built first, but the Click handlers can only be attached after
        /// InitializeComponent, because the menu item fields are still null until it creates them.
        /// </summary>
        public FrmPriberelReportHeures02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
            AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;
            Load += FrmPriberelReportHeures02_Load;
            mnuReporterLeBudget.Click += mnuReporterLeBudget_Click;
            mnuAffecterCollabToolStripMenuItem.Click += mnuAffecterCollabToolStripMenuItem_Click;
            mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The ref argument is replaced by a newly created and initialized structure, so nothing
        /// the caller set on the value it passed is kept; only strArg and the copied public fields
        /// end up in it.
        /// </summary>
        private void TransfDatasToStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            var myTableCollaborateurVerrou = new TableCollaborateurVerrou();
            var myTableCollaborateurs = new TableCollaborateurs();
            strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();
            strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregTbeForReportHeuresFrm = gvlNoEnregTbeForReportHeuresFrm;
            strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregBuaForReportHeuresFrm = gvlNoEnregBuaForReportHeuresFrm;
            strPlannCollPriberelArg.strPlannReportHeures.vlNoEnregMisForReportHeuresFrm = gvlNoEnregMisForReportHeuresFrm;
            strPlannCollPriberelArg.strPlannReportHeures.vlNoColonneForReportHeuresFrm = gvlNoColonneForReportHeuresFrm;
            strPlannCollPriberelArg.strPlannReportHeures.vlNbreMinutesForReportHeuresFrm = gvlNbreMinutesForReportHeuresFrm;
            strPlannCollPriberelArg.strPlannReportHeures.szCodeCollaboForReportHeuresFrm = gszCodeCollaboForReportHeuresFrm;
            strPlannCollPriberelArg.strPlannReportHeures.szCodeDossierForReportHeuresFrm = gszCodeDossierForReportHeuresFrm;
            strPlannCollPriberelArg.strPlannReportHeures.szCodeAppliForReportHeuresFrm = gszCodeAppliForReportHeuresFrm;
            strPlannCollPriberelArg.strPlannReportHeures.vMoisCourantForReport = gvDateMoisCourantFrm;
            strPlannCollPriberelArg.strPlannReportHeures.szTypeTraitement = gszTypeTraitement;
        } //TransfDatasToStruPlannCollPriberel

        /// <summary>
        /// Like TransfDatasToStruPlannCollPriberel, this replaces the caller's structure; it
        /// carries the current filter, the grid and the counter label, with the entity and group
        /// codes left empty.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.lblCompteur = lblCompteur01;
            strGridGenerFormArg.szCodeEntiteFrm = "";
            strGridGenerFormArg.szCodeGroupeFrm = "";
            strGridGenerFormArg.szTypeTraitement = gszTypeTraitement;
        } //TransfDatasToStruGridGenerFrm

        private void AddDataGridFrm()
        {
            // Adding the grid to panelForGrid333 after the form's Controls moves it, since a
            // WinForms control has only one parent; with Dock set to Fill the panel then sizes it,
            // so the Location and Size below have no lasting effect.
            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            Controls.Add(dtgGrid);
            panelForGrid333.Controls.Add(dtgGrid);
            dtgGrid.Dock = DockStyle.Fill;
            dtgGrid.Location = new Point(2, 2);
            dtgGrid.Margin = new Padding(3, 3, 3, 3);
            dtgGrid.Size = new Size(700, 550);
            // Every grid event is wired here, once, when the grid is created.
            dtgGrid.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGrid.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGrid.CellLeave += dtgDataGridView_CellLeave;
            dtgGrid.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGrid.CellParsing += dtgDataGridView_CellParsing;
        } //AddDataGridFrm

        /// <summary>
        /// Order matters: the filter must be computed and the grid added before
        /// TransfDatasToStruGridGenerFrm, which copies gStrFiltrePrcp01 and dtgGrid, and both
        /// structures must be filled before the loading call.
        /// </summary>
        private void FrmPriberelReportHeures02_Load(object sender, EventArgs e)
        {
            var strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();
            gbValiderResFrm = false;
            gStrFiltrePrcp01 = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            AddDataGridFrm();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            // Default counter text telling the user to use the Traitements menu; it is set before
            // the grid is loaded, and the counter label is handed to the loader in
            // strGridGenerForm.
            var szStrCompteur = "Cliquer sur le menu 'Traitements' pour ";
            szStrCompteur += "reporter le budget";
            lblCompteur01.Text = szStrCompteur;
            ClassesDAO.ReporterHeures02.ChargerTableauGeneriqueForReporterPriberelGlobForForm(
                ref strGridGenerForm,
                ref strPlannCollPriberel);
            // CanFocus is false when the grid is not visible or enabled, and focus is only moved
            // to it in that case.
            if (dtgGrid.CanFocus)
                ActiveControl = dtgGrid;
        } //FrmPriberelReportHeures02_Load

        /// <summary>
        /// Saves through ReporterHeures02; when bTraitementOk comes back false the form stays open
        /// and gbValiderResFrm keeps its value.
        /// </summary>
        private void mnuReporterLeBudget_Click(object sender, EventArgs e)
        {
            var strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            ClassesDAO.ReporterHeures02.EnregistrerOneNewCollabToAllLinesReporterPriberelGlob(ref strGridGenerForm,
                ref strPlannCollPriberel);
            if (strPlannCollPriberel.strPlannReportHeures.bTraitementOk)
            {
                gbValiderResFrm = true;
                Close();
            }
        } //mnuReporterLeBudget_Click

        /// <summary>
        /// Runs the assign operation on the same freshly built structures, but unlike the save it
        /// neither closes the form nor changes gbValiderResFrm.
        /// </summary>
        private void mnuAffecterCollabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            ClassesDAO.ReporterHeures02.AffecterOneNewCollabToAllLinesReporterPriberelGlob(ref strGridGenerForm,
                ref strPlannCollPriberel);
        } //mnuAffecterCollabToolStripMenuItem_Click

        /// <summary>
        /// Closing through this menu always reports no validation to the caller.
        /// </summary>
        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gbValiderResFrm = false;
            Close();
        } //mnuFermerToolStripMenuItem_Click

        /// <summary>
        /// This and the four grid handlers below only forward the event to the DataGridView01
        /// helper built in the constructor from the same ArgumentsDAO and ClassesDAO.
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        } //dtgGrid_CurrentCellDirtyStateChanged

        private void dtgDataGridView_PreviewKeyDown(
            object sender,
            PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        } //dtgDataGridView_PreviewKeyDown

        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        } //dtgDataGridView_CellLeave

        private void dtgDataGridView_CellFormatting(
            object sender,
            DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        } //dtgDataGridView_CellFormatting

        private void dtgDataGridView_CellParsing(
            object sender,
            DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        } //dtgDataGridView_CellParsing

        #endregion
    }
}
