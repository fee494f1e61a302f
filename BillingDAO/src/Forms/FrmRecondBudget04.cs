/*
 * Shows a grid of rows for budget reconduction and lets the user check rows, export them or run
 * the reconduction from the menus. The constructor wires the menu handlers. Load reads the main
 * filter into gStrFiltrePrcp01, creates the grid inside panelForGrid555, builds the check-box
 * context menu and asks ClassesDAO.RecondBudgets04 to fill the grid. Each later action builds
 * fresh StruGridGenerForm and StruRecondPriberel values from the form's state and passes them by
 * ref to the ClassesDAO helpers that do the work. Grid events go unchanged to a DataGridView01
 * helper.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CalneLia.BillingCore.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    public partial class FrmRecondBudget04
    {
        #region Déclarations des variables

        /// <summary>
        /// Created in AddDataGridFrm during Load and null before it. Every handler that copies it
        /// into a StruGridGenerForm therefore depends on Load having run first.
        /// </summary>
        private CustomDataGridView dtgGrid;

        /// <summary>
        /// Shared with every helper this form builds. Its strArg and strFiltrePrcp01 members are
        /// read when the structs are filled and the filter is loaded.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Filled once in Load from AppliFiltrePrcp01. Both TransfDatas methods then copy it into
        /// each struct they build.
        /// </summary>
        private StruFiltrePrcp01 gStrFiltrePrcp01;
        private CalneLia.BillingCore.Database.AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }

        /// <summary>
        /// Nothing in this form assigns these public fields. TransfDatasToStruRecondPriberel and
        /// TransfDatasToStruGridGenerFrm copy them into a new struct on Load and on each menu
        /// action, so a value set before the form is shown reaches every call.
        /// </summary>
        public string gszOrigDataRecondBudgetBudget;
        public string gszCodeDossier;
        public string gszTypeGestionBudgetMissionReconduit;
        public int? gvlYearForRecondPriberel;
        public string gszTypeTraitement;

        /// <summary>
        /// A single instance lives for the form's lifetime.
        /// InitialiseContextMenuStripGridDeverrouillerFrm fills it, and every StruGridGenerForm
        /// carries it to the grid helpers.
        /// </summary>
        private ContextMenuStrip contextMenuChkBoxGridDeverrouillerFrm = new ContextMenuStrip();

        #endregion
        #region Constructeurs/Destructeurs

        public FrmRecondBudget04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // The ArgumentsDAO and ClassesDAO properties are set before the helpers are built,
            // because DataGridView01 and AppliFiltrePrcp01 read them.
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
            this.AppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            // The Designer creates the menu items here. The Click handlers below must be attached
            // after this call, or their targets would still be null.
            this.InitializeComponent();
            this.Icon = EnumResources.copieTableSqlSvr;

            this.Load += new System.EventHandler(this.FrmRecondBudget04_Load);
            this.mnuReconduireBudgets.Click += new System.EventHandler(this.mnuReconduireBudgets_Click);
            this.mnuCocherToutesLesLignesToolStripMenuItem.Click += new System.EventHandler(this.mnuCocherToutesLesLignesToolStripMenuItem_Click);
            this.mnuDecocherToutesLesLignesToolStripMenuItem.Click += new System.EventHandler(this.mnuDecocherToutesLesLignesToolStripMenuItem_Click);
            this.mnuExporterVersExcelToolStripMenuItem.Click += new System.EventHandler(this.mnuExporterVersExcelToolStripMenuItem_Click);
            this.mnuFermerToolStripMenuItem.Click += new System.EventHandler(this.mnuFermerToolStripMenuItem_Click);
        }

        #endregion
        #region Méthodes/Fonctions
        /// <summary>
        /// The ref argument is replaced by a new instance, so any setup the caller did on it is
        /// discarded. The result carries the filter, the application code set by
        /// RensCodeApplicationTmiForCreePriberel, the public dossier, type and year fields, and
        /// null old/new record numbers.
        /// </summary>
        private void TransfDatasToStruRecondPriberel(ref ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            strRecondPriberelArg = new ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelArg.Initialize();
            strRecondPriberelArg.strArg = ArgumentsDAO.strArg;
            strRecondPriberelArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();
            strRecondPriberelArg.szOrigDataRecondBudgetBudget = gszOrigDataRecondBudgetBudget;
            // Each new struct starts with both record numbers cleared. Values from an earlier run
            // cannot leak into a later call.
            strRecondPriberelArg.vlNoEnregMisOld = null;
            strRecondPriberelArg.vlNoEnregMisNew = null;
            strRecondPriberelArg.szCodeDossierOrModele = gszCodeDossier;
            strRecondPriberelArg.szTypeGestionBudgetMissionReconduit = gszTypeGestionBudgetMissionReconduit;
            strRecondPriberelArg.vlYearForRecondPriberel = gvlYearForRecondPriberel;
        }
        /// <summary>
        /// The argument is replaced by a new instance, as in TransfDatasToStruRecondPriberel.
        /// szActionCocherDecocher is therefore assigned only after this call, as the handlers below
        /// do.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Whatever the caller passed in is discarded and replaced with a fresh struct. The
            // struct then gets the form's grid, counter label and context menu, so the callee acts
            // directly on this form's controls.
            strGridGenerFormArg = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.lblCompteur = this.lblCompteur01;
            strGridGenerFormArg.lNoColCocherDecocher = 1;
            strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller = contextMenuChkBoxGridDeverrouillerFrm;
            strGridGenerFormArg.szTypeTraitement = gszTypeTraitement;
        }
        /// <summary>
        /// The sender's Name picks the action, using one of the four names set in
        /// InitialiseContextMenuStripGridDeverrouillerFrm. For example, "toutCocher" goes to the
        /// header-column routine, while "cocher" goes to the multi-line routine. Any other name
        /// does nothing.
        /// </summary>
        private void contextMenuGridDeverrouillerFrm_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerFormArg = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);

            // Assigned after TransfDatasToStruGridGenerFrm, because that call replaces the struct
            // and would drop an earlier value.
            strGridGenerFormArg.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

            switch (strGridGenerFormArg.szActionCocherDecocher)
            {
                case "cocher":
                    ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueMultiLinesForForm(ref strGridGenerFormArg);
                    break;
                case "decocher":
                    ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueMultiLinesForForm(ref strGridGenerFormArg);
                    break;
                case "toutCocher":
                    ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormArg);
                    break;
                case "toutDecocher":
                    ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormArg);
                    break;
                default:
                    break;
            }
        }
        private void InitialiseContextMenuStripGridDeverrouillerFrm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Clearing first means a repeated call still leaves exactly four items, each with one
            // Click handler.
            contextMenuChkBoxGridDeverrouillerFrm.Items.Clear();
            ToolStripMenuItem mnuItem = new ToolStripMenuItem();

            // These Name values are the keys matched by the switch in
            // contextMenuGridDeverrouillerFrm_Click. Renaming one without changing the other
            // silently disables that item.
            mnuItem.Name = "cocher";
            mnuItem.Text = "Cocher les lignes sélectionnées";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuItem);
            mnuItem.Click += this.contextMenuGridDeverrouillerFrm_Click;

            mnuItem = new ToolStripMenuItem();
            mnuItem.Name = "decocher";
            mnuItem.Text = "Décocher les lignes sélectionnées";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuItem);
            mnuItem.Click += this.contextMenuGridDeverrouillerFrm_Click;

            mnuItem = new ToolStripMenuItem();
            mnuItem.Name = "toutCocher";
            mnuItem.Text = "Cocher toutes les lignes";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuItem);
            mnuItem.Click += this.contextMenuGridDeverrouillerFrm_Click;

            mnuItem = new ToolStripMenuItem();
            mnuItem.Name = "toutDecocher";
            mnuItem.Text = "Décocher toutes les lignes";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(mnuItem);
            mnuItem.Click += this.contextMenuGridDeverrouillerFrm_Click;
        }
        private void AddDataGridFrm()
        {
            this.dtgGrid = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

            // A control has only one parent, so the second Add moves the grid from the form into
            // panelForGrid555. There it fills the space between the menu strip and the counter
            // panel.
            this.Controls.Add(this.dtgGrid);
            this.panelForGrid555.Controls.Add(this.dtgGrid);

            this.dtgGrid.Dock = DockStyle.Fill;
            this.dtgGrid.Location = new System.Drawing.Point(2, 2);
            this.dtgGrid.Margin = new System.Windows.Forms.Padding(3);
            this.dtgGrid.Size = new System.Drawing.Size(700, 550);

            this.dtgGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.dtgGrid_CurrentCellDirtyStateChanged);
            this.dtgGrid.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dtgDataGridView_PreviewKeyDown);
            this.dtgGrid.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgDataGridView_CellLeave);
            this.dtgGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgDataGridView_CellFormatting);
            this.dtgGrid.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dtgDataGridView_CellParsing);
        }
        /// <summary>
        /// The order matters. The filter must be loaded and the grid created before
        /// TransfDatasToStruGridGenerFrm copies them, and the struct must be complete before the
        /// grid is filled.
        /// </summary>
        private void FrmRecondBudget04_Load(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerFormArg = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruRecondPriberel strRecondPriberelArg = new ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            strRecondPriberelArg.Initialize();
            strGridGenerFormArg.Initialize();
            // Passed by ref, so AppliFiltrePrcp01 may also update ArgumentsDAO.strFiltrePrcp01
            // while producing the filter kept here.
            gStrFiltrePrcp01 = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

            AddDataGridFrm();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelArg);
            InitialiseContextMenuStripGridDeverrouillerFrm(ref strGridGenerFormArg);

            string strTmp;
            strTmp = "Cliquer sur le menu 'Traitements' pour " + 
                     "reconduire les budgets";
            // This hint is written before the grid is filled. It stays visible unless the loader,
            // which receives this label through the struct, changes it.
            this.lblCompteur01.Text = strTmp;

            ClassesDAO.RecondBudgets04.ChargerTableauGeneriqueForRecondPriberelDossAllDossForForm(ref strGridGenerFormArg, ref strRecondPriberelArg);
        }
        /// <summary>
        /// Rebuilds both structs from the current form state, so rows checked since Load are seen
        /// by ReconduireBudgetDossAllDoss.
        /// </summary>
        private void mnuReconduireBudgets_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerFormArg = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruRecondPriberel strRecondPriberelArg = new ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            strRecondPriberelArg.Initialize();
            strGridGenerFormArg.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelArg);

            ClassesDAO.RecondBudgets04.ReconduireBudgetDossAllDoss(ref strGridGenerFormArg, ref strRecondPriberelArg);

            // The form closes only when the callee sets bReconduire to true. Otherwise it stays
            // open with the grid as it is.
            if (strRecondPriberelArg.bReconduire)
                this.Close();
        }
        private void mnuCocherToutesLesLignesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerFormArg = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);

            strGridGenerFormArg.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);

            // Uses the same action key and routine as the "toutCocher" context menu item, so the
            // menu and the context menu behave the same way.
            strGridGenerFormArg.szActionCocherDecocher = "toutCocher";
            ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormArg);
        }
        private void mnuDecocherToutesLesLignesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerFormArg = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);

            strGridGenerFormArg.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);

            strGridGenerFormArg.szActionCocherDecocher = "toutDecocher";
            ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormArg);
        }
        private void mnuExporterVersExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerFormArg = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruRecondPriberel strRecondPriberelArg = new ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            strRecondPriberelArg.Initialize();
            strGridGenerFormArg.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelArg);

            // Built the same way as for the reconduction, so the export sees the same filter,
            // dossier and year values as the grid.
            ClassesDAO.RecondBudgets02.ExporterVersExcelRecondPriberelDetaille(ref strGridGenerFormArg, ref strRecondPriberelArg, false);
        }
        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// These five handlers only forward the grid's events to the DataGridView01 instance
        /// created in the constructor, so editing, key handling and cell formatting and parsing are
        /// defined there.
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }
        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }
        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }
        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }
        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }

        #endregion
    }
}
