/*
 * Lets the user tick case files in a grid and print their SEPA mandates. On Load it builds a
 * CustomDataGridView inside panelGrid01 and creates two context menus. It captures the main filter
 * once, then has ClassesDAO.PrelvtSEPA09 fill the grid. Every later action starts from a fresh
 * StruGridGenerForm built by TransfDatasToStruGridGenerFrm. That structure bundles the grid, the
 * counter label, both menus, the captured filter and the public period fields. Tick and untick
 * actions go to ClassesDAO.GestionCodeProduit11, selected by the action string in
 * szActionCocherDecocher. Printing goes to EnregistrerCocherDecocherImprMandatSepa. Grid events
 * are forwarded to DataGridView01.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    public partial class FrmPrelvtSEPA06 : Form
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        public DateTime? gvDateDebutMoisDbComboFrm = null;
        public DateTime? gvDateFinMoisDbComboFrm = null;
        public DateTime? gvDateDebutMoisSelEcheanceFrm = null;
        public DateTime? gvDateFinMoisSelEcheanceFrm = null;
        public int? gvlYearPrlvtFrm = null;
        public string gszCodeEntiteFrm;
        /// <summary>
        /// Copied into strImprMandatSepa.vlNoEnregDosEntite. It is the only period or entity field
        /// here that FrmPrelvtSEPA05 does not have.
        /// </summary>
        public int? gvlNoEnregDosEntiteFrm;

        /// <summary>
        /// Null until Load sets it from RensStruFiltrePrcp01. Every later structure reuses this
        /// single captured filter.
        /// </summary>
        private CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01 = null;
        /// <summary>
        /// Holds the two "Tout cocher" and "Tout décocher" items. It is handed to the structure as
        /// contextMenuForChkBoxDeverrouMission.
        /// </summary>
        private ContextMenuStrip contextMenuChkBoxCocher = new ContextMenuStrip();
        /// <summary>
        /// Holds the four row-level items. It is handed to the structure as
        /// contextMenuChkBoxGridDeverrouiller.
        /// </summary>
        private ContextMenuStrip contextMenuChkBoxGridFrm = new ContextMenuStrip();

        /// <summary>
        /// Created in AddDataGridFrm during Load. Before that, TransfDatasToStruGridGenerFrm would
        /// put a null grid into the structure.
        /// </summary>
        private CustomDataGridView dtgGrid;

        public FrmPrelvtSEPA06(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);

            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;

            this.Load += FrmPrelvtSEPA06_Load;
            this.mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
            this.mnuImprimerLeMandatSEPAToolStripMenuItem.Click += mnuImprimerLeMandatSEPAToolStripMenuItem_Click;
            this.mnuCocherToutesLesLignesToolStripMenuItem.Click += mnuCocherToutesLesLignesToolStripMenuItem_Click;
            this.mnuDecocherToutesLesLignesToolStripMenuItem.Click += mnuDecocherToutesLesLignesToolStripMenuItem_Click;
        }

        /// <summary>
        /// The Name of the clicked item ("cocher" or "decocher") becomes szActionCocherDecocher.
        /// Both branches call the same method, so the choice travels only in that string.
        /// </summary>
        private void contextMenuChkBoxCocher_Click(object sender, System.EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerFormArg = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);

            // The cast holds because this handler is attached only to ToolStripMenuItem instances
            // in InitialiseContextMenuStripChkCocherFrm.
            System.Windows.Forms.ToolStripMenuItem toolStripMenuCaller = (System.Windows.Forms.ToolStripMenuItem)sender;
            strGridGenerFormArg.szActionCocherDecocher = toolStripMenuCaller.Name;

            if (strGridGenerFormArg.szActionCocherDecocher == "cocher")
            {
                ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormArg);
            }

            else
            {
                ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormArg);
            }
        }

        private void InitialiseContextMenuStripChkCocherFrm()
        {
            // Clearing first keeps a repeated call from doubling the items and their Click
            // subscriptions.
            contextMenuChkBoxCocher.Items.Clear();

            ToolStripMenuItem subItem1 = new ToolStripMenuItem();
            subItem1.Name = "cocher";
            subItem1.Text = "Tout cocher";
            contextMenuChkBoxCocher.Items.Add(subItem1);
            subItem1.Click += contextMenuChkBoxCocher_Click;

            subItem1 = new ToolStripMenuItem();
            subItem1.Name = "decocher";
            subItem1.Text = "Tout décocher";
            contextMenuChkBoxCocher.Items.Add(subItem1);
            subItem1.Click += contextMenuChkBoxCocher_Click;
        }

        /// <summary>
        /// "cocher" and "decocher" go to the MultiLines method, which handles the selected rows.
        /// "toutCocher" and "toutDecocher" go to the HeaderColumn method, which handles all rows.
        /// Any other item name matches no case and does nothing.
        /// </summary>
        private void contextMenuGridDeverrouillerFrm_Click(object sender, System.EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerFormArg = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);

            System.Windows.Forms.ToolStripMenuItem toolStripMenuCaller = (System.Windows.Forms.ToolStripMenuItem)sender;
            strGridGenerFormArg.szActionCocherDecocher = toolStripMenuCaller.Name;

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
            }
        }

        private void InitialiseContextMenuStripGridFrm()
        {
            // The item Names are the action codes the click handler switches on, so renaming one
            // means changing the matching case as well.
            contextMenuChkBoxGridFrm.Items.Clear();

            ToolStripMenuItem subItem1 = new ToolStripMenuItem();
            subItem1.Name = "cocher";
            subItem1.Text = "Cocher les lignes sélectionnées";
            contextMenuChkBoxGridFrm.Items.Add(subItem1);
            subItem1.Click += contextMenuGridDeverrouillerFrm_Click;

            subItem1 = new ToolStripMenuItem();
            subItem1.Name = "decocher";
            subItem1.Text = "Décocher les lignes sélectionnées";
            contextMenuChkBoxGridFrm.Items.Add(subItem1);
            subItem1.Click += contextMenuGridDeverrouillerFrm_Click;

            subItem1 = new ToolStripMenuItem();
            subItem1.Name = "toutCocher";
            subItem1.Text = "Cocher toutes les lignes";
            contextMenuChkBoxGridFrm.Items.Add(subItem1);
            subItem1.Click += contextMenuGridDeverrouillerFrm_Click;

            subItem1 = new ToolStripMenuItem();
            subItem1.Name = "toutDecocher";
            subItem1.Text = "Décocher toutes les lignes";
            contextMenuChkBoxGridFrm.Items.Add(subItem1);
            subItem1.Click += contextMenuGridDeverrouillerFrm_Click;
        }

        /// <summary>
        /// Discards the instance passed in through ref and builds a new one. The caller's earlier
        /// Initialize only matters for its own instance.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            strGridGenerFormArg = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.lblCompteur = lblCompteur01;
            strGridGenerFormArg.strImprMandatSepa.vDateDebutPrlvtDbCombo = this.gvDateDebutMoisDbComboFrm;
            strGridGenerFormArg.strImprMandatSepa.vDateFinPrlvtDbCombo = this.gvDateFinMoisDbComboFrm;
            strGridGenerFormArg.strImprMandatSepa.vDateDebutPrlvtSelEcheance = this.gvDateDebutMoisSelEcheanceFrm;
            strGridGenerFormArg.strImprMandatSepa.vDateFinPrlvtSelEcheance = this.gvDateFinMoisSelEcheanceFrm;
            strGridGenerFormArg.strImprMandatSepa.vlYearPrlvt = this.gvlYearPrlvtFrm;
            strGridGenerFormArg.strImprMandatSepa.szCodeEntitePrlvt = this.gszCodeEntiteFrm;
            strGridGenerFormArg.strImprMandatSepa.vlNoEnregDosEntite = gvlNoEnregDosEntiteFrm;
            strGridGenerFormArg.contextMenuForChkBoxDeverrouMission = contextMenuChkBoxCocher;
            strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller = contextMenuChkBoxGridFrm;
            // Set to 9 for every action built here.
            strGridGenerFormArg.lNoColCocherDecocher = 9;
        }

        private void AddDataGridFrm()
        {
            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            // Adding the grid to panelGrid01 afterwards moves it out of the form's Controls.
            // WinForms allows a control only one parent, so the grid ends up docked inside the
            // panel.
            this.Controls.Add(dtgGrid);
            panelGrid01.Controls.Add(dtgGrid);
            dtgGrid.Dock = DockStyle.Fill;

            dtgGrid.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGrid.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGrid.CellLeave += dtgDataGridView_CellLeave;
            dtgGrid.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGrid.CellParsing += dtgDataGridView_CellParsing;
        }

        /// <summary>
        /// The grid and both menus are created before TransfDatasToStruGridGenerFrm runs, so the
        /// structure receives real references. gStrFiltrePrcp01 is captured just before that call,
        /// because the call rebuilds the structure from this field.
        /// </summary>
        private void FrmPrelvtSEPA06_Load(System.Object sender, System.EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerFormArg = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);

            AddDataGridFrm();
            InitialiseContextMenuStripChkCocherFrm();
            InitialiseContextMenuStripGridFrm();

            strGridGenerFormArg.Initialize();
            strGridGenerFormArg.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            gStrFiltrePrcp01 = strGridGenerFormArg.strFiltrePrcp01;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);

            // The hint is built from the two menu texts, so it follows any change to their labels.
            string szMessage = "Cliquer sur le menu '" + this.mnuTraitementsToolStripMenuItem.Text
                                                      + " / " + mnuImprimerLeMandatSEPAToolStripMenuItem.Text + "' pour lancer l'impression.";
            lblCompteur01.Text = szMessage;
            // Loading runs last, once the structure carries the grid, the label and the period
            // fields.
            ClassesDAO.PrelvtSEPA09.ChargerTableauGeneriqueImprMandatSepa(ref strGridGenerFormArg);
        }

        private void mnuFermerToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void mnuImprimerLeMandatSEPAToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Builds a fresh structure from the current grid, then hands it to
            // EnregistrerCocherDecocherImprMandatSepa.
            ConstantsTypes.StruGridGenerForm strGridGenerFormArg = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
            ClassesDAO.PrelvtSEPA09.EnregistrerCocherDecocherImprMandatSepa(ref strGridGenerFormArg);
        }

        private void mnuCocherToutesLesLignesToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerFormArg = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);

            // "toutCocher" is the same action code the grid context menu uses for "Cocher toutes
            // les lignes".
            strGridGenerFormArg.szActionCocherDecocher = "toutCocher";
            ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormArg);
        }

        private void mnuDecocherToutesLesLignesToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerFormArg = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);

            strGridGenerFormArg.szActionCocherDecocher = "toutDecocher";
            ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormArg);
        }

        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The grid event handlers below only forward to the shared DataGridView01 helper,
            // which was built in the constructor with the same arguments as this form.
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
    }
}
