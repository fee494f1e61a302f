/*
 * Shows a checkable grid of rows and lets the user check or uncheck them, create budgets from the
 * checked rows, or export to Excel. The caller fills the public fields, then Load builds the
 * filter, creates the grid inside panelForGrid333 and asks ClassesDAO.CreerBudgetRafale01 to fill
 * it. Every menu action rebuilds fresh StruGridGenerForm and StruRecondPriberel structures through
 * the two TransfDatas helpers, which read the shared dtgGrid, gStrFiltrePrcp01 and public fields.
 * Load sets both of those, so the menu handlers rely on it having run. Grid events go unchanged to
 * DataGridView01, and context-menu clicks are routed by item Name.
 */
using System;
using System.Collections; // ArrayList, CollectionBase, IEnumerator, Hashtable
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;
using BillingDAO.LibrariesBdd;
using Point = System.Drawing.Point;

namespace BillingDAO.Forms
{
    public partial class FrmCreerBudgetRafale01 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created once with the form. Its items are rebuilt in
        /// InitialiseContextMenuStripGridDeverrouillerFrm, and it is handed to the library through
        /// contextMenuChkBoxGridDeverrouiller in each grid structure.
        /// </summary>
        private ContextMenuStrip contextMenuChkBoxGridDeverrouillerFrm = new ContextMenuStrip();
        /// <summary>
        /// Null until AddDataGridFrm runs in Load. TransfDatasToStruGridGenerFrm and every menu
        /// handler use it, so none of them can work before Load.
        /// </summary>
        private CustomDataGridView dtgGrid;

        // to call global funct. there is a problem with property we cannot use ref, out or ", in order to avoid this I declare a private property
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Receives every grid event that the handlers at the end of the class forward, so grid
        /// editing behaviour lives there rather than in this form.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }
        /// <summary>
        /// Built from ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR and used only in Load, to compute
        /// gStrFiltrePrcp01.
        /// </summary>
        private AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }

        #region DtgDataGridView Procedure for DataGridView

        /// <summary>
        /// Set once in Load, then copied into every structure that either TransfDatas helper
        /// builds.
        /// </summary>
        private CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;
        private bool gbLeaveDtgGridFrm;
        /// <summary>
        /// The caller sets these public fields before showing the form. Load and every menu action
        /// read them, and vlYearForCreePriberel receives the nullable year unchanged.
        /// </summary>
        public string gszCodeModele;
        public string gszTypeGestionBudgetMissionCree;
        public int? gvlYearForCreerPriberel;
        public string gszTypeTraitement;

        /// <summary>
        /// The helper objects are created before InitializeComponent, and the handlers are wired
        /// here. The grid itself is not created until Load.
        /// </summary>
        public FrmCreerBudgetRafale01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
            AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            InitializeComponent();
            this.Icon = EnumResources.copieTableSqlSvr;
            this.Load += FrmCreerBudgetRafale01_Load;
            mnuCreerLesBudgets.Click += mnuCreerLesBudgets_Click;
            mnuCocherToutesLesLignesToolStripMenuItem.Click += mnuCocherToutesLesLignesToolStripMenuItem_Click;
            mnuDecocherToutesLesLignesToolStripMenuItem.Click += mnuDecocherToutesLesLignesToolStripMenuItem_Click;
            mnuExporterVersExcelToolStripMenuItem.Click += mnuExporterVersExcelToolStripMenuItem_Click;
            mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
        }

        /// <summary>
        /// The ref parameter is overwritten with a new, initialized structure, so anything the
        /// caller did to its own instance, including calling Initialize, is discarded. The record
        /// numbers and origin string are fixed values that are set on every call.
        /// </summary>
        private void TransfDatasToStruRecondPriberel(ref ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            strRecondPriberelArg = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelArg.Initialize();
            strRecondPriberelArg.strArg = ArgumentsDAO.strArg;
            strRecondPriberelArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();
            strRecondPriberelArg.szOrigDataRecondBudgetBudget = "";
            strRecondPriberelArg.vlNoEnregMisOld = 1;
            strRecondPriberelArg.vlNoEnregMisNew = null;
            strRecondPriberelArg.szCodeModeleForCreePriberel = gszCodeModele;
            strRecondPriberelArg.szTypeGestionBudgetMissionCree = gszTypeGestionBudgetMissionCree;
            strRecondPriberelArg.vlYearForCreePriberel = gvlYearForCreerPriberel;
            // Assigned after RensCodeApplicationTmiForCreePriberel, so this fixed code is the one the
            // structure carries.
            strRecondPriberelArg.szCodeApplicationTmiForCreePriberel = "TMI_CREER_MISS02";
        } // TransfDatasToStruRecondPriberel

        /// <summary>
        /// Like TransfDatasToStruRecondPriberel, this replaces the caller's structure. The grid must
        /// already exist, because grdDataGrid takes dtgGrid as it is now.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            // strFiltrePrcp01 is assigned before SetCodePaysAndDecimalesForMonnaie is called, so
            // that call sees the filter that Load computed.
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.lblCompteur = lblCompteur01;
            strGridGenerFormArg.lNoColCocherDecocher = 0;
            strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller = contextMenuChkBoxGridDeverrouillerFrm;
            strGridGenerFormArg.szCodeEntiteFrm = "";
            strGridGenerFormArg.szCodeGroupeFrm = "";
            strGridGenerFormArg.szTypeTraitement = gszTypeTraitement;
        }

        /// <summary>
        /// Shared by all four context-menu items. The clicked item's Name becomes
        /// szActionCocherDecocher, and the library reads the action from there. "cocher" and
        /// "decocher" go to the multi-line method, while "toutCocher" and "toutDecocher" go to the
        /// header-column method. A Name that matches no case does nothing.
        /// </summary>
        private void contextMenuGridDeverrouillerFrm_Click(object sender, System.EventArgs e)
        {
            StruGridGenerForm stru = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            // This Initialize result is thrown away, because TransfDatasToStruGridGenerFrm
            // replaces stru with a new structure.
            stru.Initialize();
            TransfDatasToStruGridGenerFrm(ref stru);

            // The cast holds for all four items built in
            // InitialiseContextMenuStripGridDeverrouillerFrm. The case labels below must match the
            // Names given there.
            stru.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;
            switch (stru.szActionCocherDecocher)
            {
                case "cocher":
                    {
                        ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueMultiLinesForForm(ref stru);
                        break;
                    }

                case "decocher":
                    {
                        ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueMultiLinesForForm(ref stru);
                        break;
                    }

                case "toutCocher":
                    {
                        ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref stru);
                        break;
                    }

                case "toutDecocher":
                    {
                        ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref stru);
                        break;
                    }
            }
        }

        /// <summary>
        /// Clears the items first, so calling this again does not add each entry twice and does not
        /// leave duplicate Click handlers. Each Name is the action key read by
        /// contextMenuGridDeverrouillerFrm_Click, and each Text is only the label shown to the
        /// user.
        /// </summary>
        private void InitialiseContextMenuStripGridDeverrouillerFrm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            contextMenuChkBoxGridDeverrouillerFrm.Items.Clear();

            ToolStripMenuItem toolStripMenu;
            // for the context menu
            toolStripMenu = new ToolStripMenuItem();
            toolStripMenu.Name = "cocher";
            toolStripMenu.Text = "Cocher les lignes sélectionnées";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(toolStripMenu);
            toolStripMenu.Click += new System.EventHandler(contextMenuGridDeverrouillerFrm_Click);

            toolStripMenu = new ToolStripMenuItem();
            toolStripMenu.Name = "decocher";
            toolStripMenu.Text = "Décocher les lignes sélectionnées";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(toolStripMenu);
            toolStripMenu.Click += new System.EventHandler(contextMenuGridDeverrouillerFrm_Click);

            toolStripMenu = new ToolStripMenuItem();
            toolStripMenu.Name = "toutCocher";
            toolStripMenu.Text = "Cocher toutes les lignes";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(toolStripMenu);
            toolStripMenu.Click += new System.EventHandler(contextMenuGridDeverrouillerFrm_Click);

            toolStripMenu = new ToolStripMenuItem();
            toolStripMenu.Name = "toutDecocher";
            toolStripMenu.Text = "Décocher toutes les lignes";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(toolStripMenu);
            toolStripMenu.Click += new System.EventHandler(contextMenuGridDeverrouillerFrm_Click);
        }

        /// <summary>
        /// The grid is added to the form and then to panelForGrid333. A control can have only one
        /// parent, so it ends up in the panel. With DockStyle.Fill, the panel's size decides the
        /// grid's bounds, not the Location and Size set here.
        /// </summary>
        private void AddDataGridFrm()
        {
            dtgGrid = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);
            this.Controls.Add(dtgGrid);
            panelForGrid333.Controls.Add(dtgGrid);
            dtgGrid.Dock = DockStyle.Fill;
            dtgGrid.Location = new Point(2, 2);
            dtgGrid.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            dtgGrid.Size = new System.Drawing.Size(700, 550);

            // Every handler wired here forwards to DataGridView01 without changes.
            dtgGrid.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGrid.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGrid.CellLeave += dtgDataGridView_CellLeave;
            dtgGrid.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGrid.CellParsing += dtgDataGridView_CellParsing;
        }

        /// <summary>
        /// The order matters here. The filter is computed first because both TransfDatas helpers
        /// copy it, and the grid is created before TransfDatasToStruGridGenerFrm because that
        /// method captures dtgGrid. Only after both structures are filled does the library load the
        /// grid.
        /// </summary>
        private void FrmCreerBudgetRafale01_Load(object sender, System.EventArgs e)
        {
            // Both structures are replaced by the TransfDatas calls below, so these Initialize
            // calls have no lasting effect.
            ConstantsTypes.StruGridGenerForm strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruRecondPriberel strRecondPriberelArg = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelArg.Initialize();

            strGridGenerFormArg.Initialize();

            gStrFiltrePrcp01 = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

            AddDataGridFrm();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelArg);

            const string cszMidLib01 = "Création des budgets des temps - Sélection des dossiers";
            // The model code is appended to the title; for example, a gszCodeModele of "M01" gives
            // "Création des budgets des temps - Sélection des dossiers - M01".
            this.Text = cszMidLib01 + " - " + gszCodeModele;
            InitialiseContextMenuStripGridDeverrouillerFrm(ref strGridGenerFormArg);

            const string cszLblCompteur01 = "Cliquer sur le menu 'Traitements' pour ";
            lblCompteur01.Text = cszLblCompteur01 + "créer les budgets";

            // Both structures are passed by ref, so the library may change them; afterwards this
            // method does not read them again.
            ClassesDAO.CreerBudgetRafale01.ChargerTableauGeneriqueForCreerPriberelRafaleForForm(ref strGridGenerFormArg, ref strRecondPriberelArg);

            gbLeaveDtgGridFrm = false;

            // Focus goes to the grid only when it can take it, for example when it is visible and
            // enabled.
            if (dtgGrid.CanFocus)
                this.ActiveControl = dtgGrid;
        }

        /// <summary>
        /// Builds fresh structures from the grid's current check state on every click. The form
        /// closes only when the library sets bCreePriberel; otherwise it stays open so the selection can
        /// be changed.
        /// </summary>
        private void mnuCreerLesBudgets_Click(object sender, System.EventArgs e)
        {
            StruGridGenerForm strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberelArg = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelArg.Initialize();
            strGridGenerFormArg.Initialize();

            // TransfDatasToStruGridGenerFrm carries the current dtgGrid, so the library sees the
            // user's check marks as they are at the moment of the click.
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelArg);

            ClassesDAO.CreerBudgetRafale01.CreerBudgetsRafaleFromModeleFromListeDossiers(ref strGridGenerFormArg, ref strRecondPriberelArg);
            if (strRecondPriberelArg.bCreePriberel)
                this.Close();

            if (dtgGrid.CanFocus)
                this.ActiveControl = dtgGrid;
        }

        /// <summary>
        /// Does the same as the "toutCocher" context item, but with the action string fixed here
        /// instead of read from a menu Name.
        /// </summary>
        private void mnuCocherToutesLesLignesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            StruGridGenerForm strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);

            strGridGenerFormArg.szActionCocherDecocher = "toutCocher";
            ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormArg);
        }

        /// <summary>
        /// Does the same as the "toutDecocher" context item, with the action string fixed here.
        /// </summary>
        private void mnuDecocherToutesLesLignesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            StruGridGenerForm strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);

            strGridGenerFormArg.szActionCocherDecocher = "toutDecocher";
            ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormArg);
        }

        /// <summary>
        /// Builds both structures the same way creation does. The library receives the recond
        /// structure plus the grid structure's szTypeTraitement, which is gszTypeTraitement.
        /// </summary>
        private void mnuExporterVersExcelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            StruGridGenerForm strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberelArg = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelArg.Initialize();
            strGridGenerFormArg.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelArg);

            ClassesDAO.CreerBudgetRafale01.ExporterVersExcelCreerPriberelRafaleFromModele(ref strRecondPriberelArg, strGridGenerFormArg.szTypeTraitement);

            if (dtgGrid.CanFocus)
                this.ActiveControl = dtgGrid;
        }

        private void mnuFermerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        private void dtgDataGridView_PreviewKeyDown(System.Object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }

        private void dtgDataGridView_CellLeave(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }

        private void dtgDataGridView_CellFormatting(System.Object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }

        private void dtgDataGridView_CellParsing(System.Object sender, System.Windows.Forms.DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }
        #endregion
    }
}
