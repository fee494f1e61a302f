/*
 * Shows, in a dialog, the invoice detail lines for one customer account and dossier, lets the user
 * tick or untick lines, and on Valider saves them and returns the selected amount. The constructor
 * wires events; Load builds both context menus, creates the grid inside panelDataGridDetail, fills
 * it, then copies the caller's public fields into the read-only text boxes. Every grid action
 * (fill, tick all, tick selected, save) builds a fresh StruGridGenerForm through
 * TransfDatasToStruGridGenerFrm and hands it to a ClassesDAO helper. Callers set
 * gszNoCompteForDetail and glNoEnregTrr before the form loads, and read gbValider and
 * gvlfMontantLignesSelectionnees after it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    public partial class FrmRelevesRelances02 : Form
    {
        /// <summary>
        /// The helpers are built before InitializeComponent, and the button handlers are attached
        /// after it, because cmdAnnuler and cmdValider only exist once InitializeComponent has run.
        /// </summary>
        public FrmRelevesRelances02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;
            // Grid creation and filling wait for Load, so public fields set by the caller after
            // construction are still picked up.
            Load += FrmRelevesRelances02_Load;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdValider.Click += cmdValider_Click;
        }

        private void AddDataGridFrm()
        {
            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            dtgGrid.ReadOnly = false;
            this.Controls.Add(dtgGrid);
            // Adding the grid to panelDataGridDetail makes the panel its parent, so Fill docking
            // sizes it to the upper pane of splitContainer2.
            panelDataGridDetail.Controls.Add(dtgGrid);
            dtgGrid.Dock = DockStyle.Fill;
            dtgGrid.ShowCellToolTips = true;
            dtgGrid.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGrid.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGrid.CellLeave += dtgDataGridView_CellLeave;
            dtgGrid.CellFormatting += dtgDataGridView_CellFormatting;
            // Both CellFormatting handlers run, in subscription order: the shared formatting
            // first, then the tooltip copy.
            dtgGrid.CellFormatting += dtgGridRelRelDetail_CellFormatting;
            dtgGrid.CellParsing += dtgDataGridView_CellParsing;
        }

        private void dtgGridRelRelDetail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells arrive with RowIndex -1, and Rows[-1] would throw.
            if (e.RowIndex < 0)
                return;

            switch (e.ColumnIndex)
            {
                // For columns 6 and 7 each cell shows its column's tooltip; 7 is also the tick
                // column set in TransfDatasToStruGridGenerFrm.
                case 6:
                case 7:
                    dtgGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGrid.Columns[e.ColumnIndex].ToolTipText;
                    break;
            }
        }

        private void contextMenuChkBoxDeverrouillerMiss_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            // The clicked item's Name, "cocher" or "decocher", is the action passed on, so
            // renaming a menu item changes what the helper does.
            strGridGenerForm.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;
            ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerForm);
        }

        private void InitialiseContextMenuStripChkBoxDeverrouillerFrm()
        {
            // Clearing first keeps a second call from adding the two items twice.
            contextMenuChkBoxDeverrouillerFrm.Items.Clear();
            ToolStripMenuItem menuItem = new ToolStripMenuItem();
            menuItem.Name = "cocher";
            menuItem.Text = "Tout cocher";
            contextMenuChkBoxDeverrouillerFrm.Items.Add(menuItem);
            menuItem.Click += contextMenuChkBoxDeverrouillerMiss_Click;
            menuItem = new ToolStripMenuItem();
            menuItem.Name = "decocher";
            menuItem.Text = "Tout décocher";
            contextMenuChkBoxDeverrouillerFrm.Items.Add(menuItem);
            menuItem.Click += contextMenuChkBoxDeverrouillerMiss_Click;
        }

        /// <summary>
        /// Same two item names as the header menu, but its click handler calls the multi-line
        /// helper instead of the header-column one.
        /// </summary>
        private void InitialiseContextMenuStripGridDeverrouillerFrm()
        {
            contextMenuChkBoxGridDeverrouillerFrm.Items.Clear();
            ToolStripMenuItem menuItem = new ToolStripMenuItem();
            menuItem.Name = "cocher";
            menuItem.Text = "Cocher les lignes sélectionnées";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(menuItem);
            menuItem.Click += contextMenuGridDeverrouillerFrm_Click;
            menuItem = new ToolStripMenuItem();
            menuItem.Name = "decocher";
            menuItem.Text = "Décocher les lignes sélectionnées";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(menuItem);
            menuItem.Click += contextMenuGridDeverrouillerFrm_Click;
        }

        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            // The structure is reset here, so its content does not depend on what the caller did
            // before.
            strGridGenerFormArg.Initialize();
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller = contextMenuChkBoxGridDeverrouillerFrm;
            strGridGenerFormArg.contextMenuForChkBoxDeverrouMission = contextMenuChkBoxDeverrouillerFrm;
            // Column index 7 is the tick column; it must match the grid layout loaded by
            // ChargerTableauGeneriqueListeRelevesRelancesDetail.
            strGridGenerFormArg.lNoColCocherDecocher = 7;
            strGridGenerFormArg.strOneRelRelGrid01.szNumeroCompteDetail = gszNoCompteForDetail;
            // Account number and record number go into the nested strOneRelRelGrid01, which the
            // load, tick and save helpers all receive.
            strGridGenerFormArg.strOneRelRelGrid01.vlNoEnregTrr = glNoEnregTrr;
        }

        private void contextMenuGridDeverrouillerFrm_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            strGridGenerForm.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;
            ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueMultiLinesForForm(ref strGridGenerForm);
        }

        private void AfficherTableauListeRelevesRelancesDetail()
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            // The application code comes from ArgumentsDAO.strArg, the same value already copied
            // into the structure.
            string szCodeApplication = ClassesDAO.RelevesRelances01.szRenvCodeApplicationForStruRelevesRelancesAndForm(ArgumentsDAO.strArg);
            ClassesDAO.RelevesRelances02.ChargerTableauGeneriqueListeRelevesRelancesDetail(ref strGridGenerForm, szCodeApplication);
        }

        private void FrmRelevesRelances02_Load(object sender, EventArgs e)
        {
            InitialiseContextMenuStripChkBoxDeverrouillerFrm();
            InitialiseContextMenuStripGridDeverrouillerFrm();
            AddDataGridFrm();
            AfficherTableauListeRelevesRelancesDetail();
            // The header text boxes are filled after the grid is loaded, straight from the
            // caller's fields.
            txtTerCompteClient.Text = gszNoCompteForDetail;
            txtTerLibelleDossier.Text = gszNomDossierForDetail;
            txtTerCodeDossier.Text = gszCodeDossierForDetail;
        }

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            // Closing the window by any other means leaves gbValider as it was, false unless set
            // earlier.
            gbValider = false;
            Close();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            // The save call computes lfMontantLignesSelectionnees in the structure, so it must run
            // before the amount is read back on the next line.
            ClassesDAO.RelevesRelances02.EnregistrerAllLinesDataGridListeRelevesRelancesDetail(ref strGridGenerForm);
            // The amount is a nullable double, passed back to the caller unchanged.
            gvlfMontantLignesSelectionnees = strGridGenerForm.strOneRelRelGrid01.lfMontantLignesSelectionnees;
            gbValider = true;
            Close();
        }

        /// <summary>
        /// The grid handlers below only forward to DataGridView01, built in the constructor from
        /// the same ArgumentsDAO and ClassesDAO.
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
    }
}
