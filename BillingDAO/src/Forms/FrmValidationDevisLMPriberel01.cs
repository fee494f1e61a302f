/*
 * Implements a window that lists quotes in a tree on the left and, when a quote-file node is
 * selected, shows an editable time-budget grid for it on the right. The form holds little data of
 * its own: each handler builds fresh StruGridGenerForm and StruPlannCollPriberel context objects
 * from the shared ArgumentsDAO and the form's controls, then hands them to the GestionBudgets and
 * GestionDatasDevisPriberel classes, which do the loading, checking and saving. A display filter
 * (entity, file, mission and status) is kept in form fields between reloads of the tree. Two flags
 * guard event re-entry: one stops tree selection events from loading a budget while the tree is
 * being rebuilt, and the other stops row validation while the grid is being left or reloaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Missions;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    // Désactiver les avertissements XML
    #pragma warning disable 1591

    public class FrmValidationDevisLMPriberel01 : Form
    {
        #region "Variables publiques"
        /// <summary>
        /// Mission-choice state passed by reference to the add-line routine; it is cleared at load
        /// and filled from the selected tree node in trvDevis_AfterSelect, so new lines take that
        /// node's entity and file.
        /// </summary>
        public ClsChoixMissionVpd01 clsChoixMissionVpd01Frm = new ClsChoixMissionVpd01();
        #endregion

        #region "Variables privées"
        /// <summary>
        /// False while the tree is being rebuilt, so AfterSelect events raised during the rebuild
        /// do not load a budget; set back to true once loading ends.
        /// </summary>
        private bool gbTrvAfterSelectFrm;
        private bool gNoLoadUnLoadFrm;
        private bool gbDroitsLectureSeuleFrm;
        private bool gbDroitsAucunFrm;
        /// <summary>
        /// True when the grid has lost focus or a tree selection is being handled; while it is
        /// true, RowValidating skips the row check so that leaving the grid never blocks on an
        /// invalid row.
        /// </summary>
        private bool gbLeaveDtgGridFrm;
        private CustomDataGridView dtgGrid;
        /// <summary>
        /// The display filter is kept between menu actions. These fields are reset at load and then
        /// hold the load filter.
        /// </summary>
        private int? gvlNoEnregDosEntiteSelectFrm;
        private int? gvlNoEnregDosDossierSelectFrm;
        private int? gvlNoEnregMimSelectFrm;
        private int? gviStatutDevisPMSelectFrm;
        #endregion

        #region "Instances"
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Helper that supplies the button tooltips, positions the current cell after a failed
        /// check, and handles the grid's key, cell-leave, formatting and parsing events.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }
        #endregion

        #region "Constructeur"
        /// <summary>
        /// Keeps the shared DAO objects, creates the helpers that need them, builds the controls
        /// and then wires the events; the wiring has to come after InitializeComponent because the
        /// controls do not exist before it.
        /// </summary>
        public FrmValidationDevisLMPriberel01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);

            InitializeComponent();

            // Runs after InitializeComponent, so this replaces the icon that InitializeComponent
            // loaded from the form's resources.
            this.Icon = EnumResources.copieTableSqlSvr;
            this.Load += FrmValidationDevisLMPriberel01_Load;

            // Écouteurs menu
            this.mnuChoixDesCouleursToolStripMenuItem.Click += mnuChoixDesCouleursToolStripMenuItem_Click;

            this.cmdSauverGridPriberel.MouseHover += cmdSauverGridPriberel_MouseHover;
            this.cmdSauverGridPriberel.Click += cmdSauverGridPriberel_Click;

            this.cmdAjoutLigneInGridPriberel.MouseHover += cmdAjoutLigneInGridPriberel_MouseHover;
            this.cmdAjoutLigneInGridPriberel.Click += cmdAjoutLigneInGridPriberel_Click;

            this.cmdSupprLigneInGridPriberel.MouseHover += cmdSupprLigneInGridPriberel_MouseHover;
            this.cmdSupprLigneInGridPriberel.Click += cmdSupprLigneInGridPriberel_Click;

            this.mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
            this.mnuSelectionnerDevisAfficherToolStripMenuItem.Click += mnuSelectionnerDevisAfficherToolStripMenuItem_Click;
            this.mnuAfficherDevisAvecPriberelCreerToolStripMenuItem.Click += mnuAfficherDevisAvecPriberelCreerToolStripMenuItem_Click;

            this.trvDevis.AfterSelect += trvDevis_AfterSelect;
        }


        #region  "Grille budget des temps"

        /// <summary>
        /// Opens the colour-choice dialog for the current user; only when it is validated does it
        /// rebuild the context and reload the tree with the stored display filter (bOnLoadFrmArg
        /// false), leaving the filter unchanged.
        /// </summary>
        private void mnuChoixDesCouleursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frmChoiceColorsGrid01Local = new FrmChoiceColorsGrid01(ArgumentsDAO, ClassesDAO) { gszCodeCollaboFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm() };
            frmChoiceColorsGrid01Local.ShowDialog();
            if (frmChoiceColorsGrid01Local.gbValiderFrm)
            {
                var strPlannCollPriberelLocal = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLocal);

                RensVpdForChoixAffDevisFrm(ref strPlannCollPriberelLocal, false);
                LancerChargerTreeViewForValidationDevisPriberelFrm(ref strPlannCollPriberelLocal);
            }
        }

        /// <summary>
        /// Shows or hides the button panel, grid panel and counter panel together; they stay hidden
        /// until a quote-file node is selected in the tree.
        /// </summary>
        private void HideControlsPriberelFrm(bool bVisibleArg)
        {
            panelButtonDatasPlanFacturationMission.Visible = bVisibleArg;
            panelDataGridPriberel.Visible = bVisibleArg;
            panelCompteur0121.Visible = bVisibleArg;
        }

        /// <summary>
        /// Creates the budget grid at load, makes it read-only when gbDroitsLectureSeuleFrm is set,
        /// places it in the grid panel and subscribes both the generic cell handlers and the
        /// budget-specific ones.
        /// </summary>
        private void AddDataGridFrm()
        {
            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            dtgGrid.Enabled = true;
            if (gbDroitsLectureSeuleFrm)
                dtgGrid.ReadOnly = true;
            // A control has only one parent, so the second Add moves the grid into
            // panelDataGridPriberel.
            Controls.Add(dtgGrid);
            panelDataGridPriberel.Controls.Add(dtgGrid);
            // Location, margin and size are fixed here, but the Dock Fill applied at the end makes
            // the grid fill the panel, so these values have no visible effect.
            var location = new Point(28, 25);
            dtgGrid.Location = location;
            var padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            dtgGrid.Margin = padding;
            var size = new Size(663, 330);
            dtgGrid.Size = size;

            dtgGrid.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGrid.CellLeave += dtgDataGridView_CellLeave;
            dtgGrid.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGrid.CellParsing += dtgDataGridView_CellParsing;

            dtgGrid.CellMouseClick += dtgViewForModifPriberel01_CellMouseClick;
            dtgGrid.CellValidated += dtgViewForModifPriberel01_CellValidated;
            dtgGrid.CellMouseDoubleClick += dtgViewForModifPriberel01_CellMouseDoubleClick;
            dtgGrid.Leave += dtgViewForModifPriberel01_Leave;
            dtgGrid.GotFocus += dtgViewForModifPriberel01_GotFocus;
            dtgGrid.RowValidating += dtgViewForModifPriberel01_RowValidating;

            // The panels start hidden, so the grid is not visible until trvDevis_AfterSelect shows
            // it for a quote-file node.
            HideControlsPriberelFrm(false);
            dtgGrid.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Replaces the caller's object with a new, initialised StruGridGenerForm that carries the
        /// user arguments, currency settings, the grid and the counter label; any earlier content
        /// of the argument is dropped.
        /// </summary>
        private void TransfDatasToStruGridGenerForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();

            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.lblCompteur = lblCompteur01;
            // Processing-type string that the shared budget code receives together with the grid.
            strGridGenerFormArg.szTypeTraitement = "MODIF_ACT_ANNUELLE_PRIBEREL03";
            // No activity line is selected at the start of an operation.
            strGridGenerFormArg.strModifPriberelGrid01.vlNoEnregPrdActSel = null;
        }

        /// <summary>
        /// Replaces the caller's object with a new StruPlannCollPriberel that carries the user
        /// arguments and application code, and gives the shared code the form's tree so that it can
        /// fill trvDevis.
        /// </summary>
        private void TransfDatasToStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();
            strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();
            strPlannCollPriberelArg.strModifLigPriberelDet.trvTreeView = trvDevis;
        }

        /// <summary>
        /// Shared by double-click and right-click on a data row: builds a fresh context and lets
        /// GestionBudgets00 open the choice window that fits the clicked row and column.
        /// </summary>
        private void appelFenetresChoixForModifPriberel01Frm(int lRowIndexArg, int iColumnIndexArg)
        {
            var strGridGenerFormLocal = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberelLocal = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelLocal.Initialize();
            strGridGenerFormLocal.Initialize();

            TransfDatasToStruGridGenerForm(ref strGridGenerFormLocal);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLocal);

            ClassesDAO.GestionBudgets00.AppelFenetresChoixForModifPriberel01(ref strGridGenerFormLocal, ref strPlannCollPriberelLocal, lRowIndexArg, iColumnIndexArg);
        }

        private void dtgViewForModifPriberel01_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A negative row index means the header was clicked, which opens nothing.
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForModifPriberel01Frm(e.RowIndex, e.ColumnIndex);
            }
        }

        private void dtgViewForModifPriberel01_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the right button opens the choice windows on a single click; left clicks keep
            // normal cell editing.
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            {
                appelFenetresChoixForModifPriberel01Frm(e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// After a cell is validated, the shared budget code reacts to the new value in that row
        /// and column.
        /// </summary>
        private void dtgViewForModifPriberel01_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            var strGridGenerFormLocal = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberelLocal = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelLocal.Initialize();
            strGridGenerFormLocal.Initialize();

            // The placeholder row for new entries is not committed data, so nothing is passed on
            // for it.
            if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                return;

            TransfDatasToStruGridGenerForm(ref strGridGenerFormLocal);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLocal);

            ClassesDAO.GestionBudgets00.dtgViewForModifPriberel01CellValidated(ref strGridGenerFormLocal, ref strPlannCollPriberelLocal, e.RowIndex, e.ColumnIndex);
        }

        private void dtgViewForModifPriberel01_Leave(object sender, EventArgs e)
        {
            gbLeaveDtgGridFrm = true;
        }

        private void dtgViewForModifPriberel01_GotFocus(object sender, EventArgs e)
        {
            gbLeaveDtgGridFrm = false;
        }

        /// <summary>
        /// Blocks leaving a row that fails the budget-line check, but only while the grid keeps
        /// focus.
        /// </summary>
        private void dtgViewForModifPriberel01_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            var strGridGenerFormLocal = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberelLocal = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelLocal.Initialize();
            strGridGenerFormLocal.Initialize();

            if (!gbLeaveDtgGridFrm)
            {
                TransfDatasToStruGridGenerForm(ref strGridGenerFormLocal);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLocal);

                // When the check fails, validation is cancelled so the row stays current, and the
                // current cell moves to the column that lNoZoneInError reports in the returned
                // context.
                if (!ClassesDAO.GestionBudgets03.bTesterOneLineForAffectTpsPriberel02(ref strGridGenerFormLocal, ref strPlannCollPriberelLocal, args.RowIndex))
                {
                    args.Cancel = true;
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGrid, args.RowIndex, strPlannCollPriberelLocal.strModifLigPriberelDet.lNoZoneInError, true);
                }
            }
        }

        /// <summary>
        /// The three hover handlers only show the tooltip for their button.
        /// </summary>
        private void cmdSauverGridPriberel_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleEnregistrerLignesTableau(sender, e);
        }

        private void cmdAjoutLigneInGridPriberel_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdSupprLigneInGridPriberel_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        /// <summary>
        /// Removes the current line through the shared budget code; the grid is passed by reference
        /// because that code works on it directly.
        /// </summary>
        private void cmdSupprLigneInGridPriberel_Click(object sender, EventArgs e)
        {
            var strGridGenerFormLocal = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberelLocal = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelLocal.Initialize();
            strGridGenerFormLocal.Initialize();

            TransfDatasToStruGridGenerForm(ref strGridGenerFormLocal);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLocal);

            ClassesDAO.GestionBudgets00.DelOneLineInDataGridPriberel(ref strGridGenerFormLocal, ref strPlannCollPriberelLocal, ref dtgGrid);

            // Puts focus back on the grid after the button click so that editing with the keyboard
            // can continue.
            if (dtgGrid.CanFocus)
                ActiveControl = dtgGrid;
        }

        private void cmdAjoutLigneInGridPriberel_Click(object sender, EventArgs e)
        {
            var strGridGenerFormLocal = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberelLocal = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelLocal.Initialize();
            strGridGenerFormLocal.Initialize();

            TransfDatasToStruGridGenerForm(ref strGridGenerFormLocal);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLocal);

            // Adds a line using the entity and file preset in clsChoixMissionVpd01Frm by the last
            // quote-file selection.
            ClassesDAO.GestionBudgets00.AddOneLineInDataGridPriberel(ref strGridGenerFormLocal, ref strPlannCollPriberelLocal, ref clsChoixMissionVpd01Frm, ref dtgGrid);

            if (dtgGrid.CanFocus)
                ActiveControl = dtgGrid;
        }

        private void cmdSauverGridPriberel_Click(object sender, EventArgs e)
        {
            var strGridGenerFormLocal = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberelLocal = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelLocal.Initialize();
            strGridGenerFormLocal.Initialize();

            TransfDatasToStruGridGenerForm(ref strGridGenerFormLocal);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLocal);

            // With rows present, the current row must pass the same check as in RowValidating
            // before anything is saved; an empty grid counts as valid and is saved straight away.
            bool _rtn = dtgGrid.Rows.Count > 0 ? ClassesDAO.GestionBudgets03.bTesterOneLineForAffectTpsPriberel02(ref strGridGenerFormLocal, ref strPlannCollPriberelLocal, dtgGrid.CurrentRow.Index) : true;
            if (_rtn)
            {
                // Saves, then reloads the budget of the quote node selected in the tree so the
                // grid shows what was stored; this needs a node to be selected.
                var strDevisNodeLocal = strRenvStruGestionDevisNodeSelected();
                ClassesDAO.GestionBudgets01.EnregistrerDatasForModifPriberel01ForForm(ref strGridGenerFormLocal, ref strPlannCollPriberelLocal);
                ClassesDAO.GestionDatasDevisPriberel02.ChargerBudgetMissionsOneDevisForPriberel(ref strGridGenerFormLocal, ref strPlannCollPriberelLocal, ref strDevisNodeLocal);
            }

            if (dtgGrid.CanFocus)
                this.ActiveControl = dtgGrid;
        }
        #endregion

        /// <summary>
        /// Fills the display filter of the context: both group values are always set to 3; at load
        /// (bOnLoadFrmArg true) entity, file and mission are cleared and status is set to 7,
        /// otherwise all four are taken from the form fields.
        /// </summary>
        private void RensVpdForChoixAffDevisFrm(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bOnLoadFrmArg)
        {
            strPlannCollPriberelArg.strModifLigPriberelDet.strAffDevisVpd.viGrpDevisExpiresPM = 3;
            strPlannCollPriberelArg.strModifLigPriberelDet.strAffDevisVpd.viGrpDevisInvalidesPM = 3;

            if (bOnLoadFrmArg)
            {
                strPlannCollPriberelArg.strModifLigPriberelDet.strAffDevisVpd.vlNoEnregDosEntite = null;
                strPlannCollPriberelArg.strModifLigPriberelDet.strAffDevisVpd.vlNoEnregDosDossier = null;
                strPlannCollPriberelArg.strModifLigPriberelDet.strAffDevisVpd.vlNoEnregMim = null;
                strPlannCollPriberelArg.strModifLigPriberelDet.strAffDevisVpd.viStatutDevisPM = 7;
            }
            else
            {
                strPlannCollPriberelArg.strModifLigPriberelDet.strAffDevisVpd.vlNoEnregDosEntite = gvlNoEnregDosEntiteSelectFrm;
                strPlannCollPriberelArg.strModifLigPriberelDet.strAffDevisVpd.vlNoEnregDosDossier = gvlNoEnregDosDossierSelectFrm;
                strPlannCollPriberelArg.strModifLigPriberelDet.strAffDevisVpd.vlNoEnregMim = gvlNoEnregMimSelectFrm;
                strPlannCollPriberelArg.strModifLigPriberelDet.strAffDevisVpd.viStatutDevisPM = gviStatutDevisPMSelectFrm;
            }
        }

        /// <summary>
        /// Stores the context's four filter values in the form fields, the reverse of the non-load
        /// branch of RensVpdForChoixAffDevisFrm; callers use it so that the next menu action starts
        /// from the filter just applied.
        /// </summary>
        private void TransfAffVpdForDevisToFormFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            gvlNoEnregDosEntiteSelectFrm = strPlannCollPriberelArg.strModifLigPriberelDet.strAffDevisVpd.vlNoEnregDosEntite;
            gvlNoEnregDosDossierSelectFrm = strPlannCollPriberelArg.strModifLigPriberelDet.strAffDevisVpd.vlNoEnregDosDossier;
            gvlNoEnregMimSelectFrm = strPlannCollPriberelArg.strModifLigPriberelDet.strAffDevisVpd.vlNoEnregMim;
            gviStatutDevisPMSelectFrm = strPlannCollPriberelArg.strModifLigPriberelDet.strAffDevisVpd.viStatutDevisPM;
        }

        /// <summary>
        /// Clears the mission choice and the stored filter, creates the grid, shows the save
        /// reminder in the counter label, then applies the load filter, stores it and fills the
        /// tree.
        /// </summary>
        private void FrmValidationDevisLMPriberel01_Load(object sender, EventArgs e)
        {
            var strGridGenerFormLocal = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberelLocal = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelLocal.Initialize();
            strGridGenerFormLocal.Initialize();

            clsChoixMissionVpd01Frm.RazElementsForResultat();
            gvlNoEnregDosEntiteSelectFrm = null;
            gvlNoEnregDosDossierSelectFrm = null;
            gvlNoEnregMimSelectFrm = null;
            gviStatutDevisPMSelectFrm = null;

            AddDataGridFrm();

            TransfDatasToStruGridGenerForm(ref strGridGenerFormLocal);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLocal);

            {
                string szMessLocal = "Pour enregistrer les modifications";
                szMessLocal += ", il faut cliquer sur le bouton enregistrer";
                lblCompteur01.Text = szMessLocal;
            }
            // The grid is not being left at load, so row validation is active from the start.
            gbLeaveDtgGridFrm = false;

            RensVpdForChoixAffDevisFrm(ref strPlannCollPriberelLocal, true);
            TransfAffVpdForDevisToFormFrm(ref strPlannCollPriberelLocal);
            LancerChargerTreeViewForValidationDevisPriberelFrm(ref strPlannCollPriberelLocal);
        }

        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the quote-selection dialog seeded with the current filter; when it is validated,
        /// the filter chosen there becomes the stored filter and the tree is reloaded, and when it
        /// is cancelled nothing changes.
        /// </summary>
        private void mnuSelectionnerDevisAfficherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frmValidationDevisLMPriberel02Local = new FrmValidationDevisLMPriberel02(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberelLocal = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLocal);

            RensVpdForChoixAffDevisFrm(ref strPlannCollPriberelLocal, false);
            frmValidationDevisLMPriberel02Local.gvlNoEnregDosEntiteAffFrm = strPlannCollPriberelLocal.strModifLigPriberelDet.strAffDevisVpd.vlNoEnregDosEntite;
            frmValidationDevisLMPriberel02Local.gvlNoEnregDosDossierAffFrm = strPlannCollPriberelLocal.strModifLigPriberelDet.strAffDevisVpd.vlNoEnregDosDossier;
            frmValidationDevisLMPriberel02Local.gvlNoEnregMimAffFrm = strPlannCollPriberelLocal.strModifLigPriberelDet.strAffDevisVpd.vlNoEnregMim;
            frmValidationDevisLMPriberel02Local.gviStatutDevisPMAffFrm = strPlannCollPriberelLocal.strModifLigPriberelDet.strAffDevisVpd.viStatutDevisPM;

            frmValidationDevisLMPriberel02Local.ShowDialog();
            if (frmValidationDevisLMPriberel02Local.gbValiderFrm)
            {
                strPlannCollPriberelLocal.strModifLigPriberelDet.strAffDevisVpd.vlNoEnregDosEntite = frmValidationDevisLMPriberel02Local.gvlNoEnregDosEntiteFrm;
                strPlannCollPriberelLocal.strModifLigPriberelDet.strAffDevisVpd.vlNoEnregDosDossier = frmValidationDevisLMPriberel02Local.gvlNoEnregDosDossierFrm;
                strPlannCollPriberelLocal.strModifLigPriberelDet.strAffDevisVpd.vlNoEnregMim = frmValidationDevisLMPriberel02Local.gvlNoEnregMimFrm;
                strPlannCollPriberelLocal.strModifLigPriberelDet.strAffDevisVpd.viStatutDevisPM = frmValidationDevisLMPriberel02Local.gviStatutDevisPMFrm;

                TransfAffVpdForDevisToFormFrm(ref strPlannCollPriberelLocal);

                LancerChargerTreeViewForValidationDevisPriberelFrm(ref strPlannCollPriberelLocal);
            }
        }

        /// <summary>
        /// Keeps the stored entity, file and mission but forces status 7, stores that as the new
        /// filter and reloads the tree.
        /// </summary>
        private void mnuAfficherDevisAvecPriberelCreerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var strPlannCollPriberelLocal = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLocal);

            RensVpdForChoixAffDevisFrm(ref strPlannCollPriberelLocal, false);
            strPlannCollPriberelLocal.strModifLigPriberelDet.strAffDevisVpd.viStatutDevisPM = 7;

            TransfAffVpdForDevisToFormFrm(ref strPlannCollPriberelLocal);

            LancerChargerTreeViewForValidationDevisPriberelFrm(ref strPlannCollPriberelLocal);
        }

        /// <summary>
        /// Returns the StruGestionDevis held in the Tag of the selected tree node; a node whose Tag
        /// holds that type must be selected, or the cast fails.
        /// </summary>
        private StruGestionDevis strRenvStruGestionDevisNodeSelected()
        {
            var strGestionDevisLocal = new StruGestionDevis();
            strGestionDevisLocal = (StruGestionDevis)trvDevis.SelectedNode.Tag;
            return strGestionDevisLocal;
        }

        /// <summary>
        /// Sets the guard flag off while the shared code rebuilds trvDevis so that any selection it
        /// triggers is ignored, then hides the grid panels, because after a rebuild no quote file
        /// is displayed yet.
        /// </summary>
        private void LancerChargerTreeViewForValidationDevisPriberelFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            gbTrvAfterSelectFrm = false;
            ClassesDAO.GestionDatasDevisPriberel01.LancerChargerTreeViewForValidationDevisPriberel(ref strPlannCollPriberelArg, true);

            HideControlsPriberelFrm(false);
            gbTrvAfterSelectFrm = true;
        }

        /// <summary>
        /// Hides the panels first, then only a node flagged bEstDossierDevis shows them again,
        /// presets the mission choice with the node's entity and file record numbers, sets
        /// bGriserEntite and bGriserDossier, and loads that quote's budget into the grid; other
        /// nodes leave the right side empty.
        /// </summary>
        private void trvDevis_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            var strPlannCollPriberelLocal = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var strGridGenerFormLocal = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelLocal.Initialize();
            strGridGenerFormLocal.Initialize();

            // Row validation is suspended while the grid is hidden and reloaded; it is turned back
            // on at the end whatever node was chosen.
            gbLeaveDtgGridFrm = true;
            HideControlsPriberelFrm(false);

            if (gbTrvAfterSelectFrm)
            {
                var strDevisNodeLocal = strRenvStruGestionDevisNodeSelected();
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLocal);
                TransfDatasToStruGridGenerForm(ref strGridGenerFormLocal);

                if (strDevisNodeLocal.bEstDossierDevis)
                {
                    HideControlsPriberelFrm(true);

                    clsChoixMissionVpd01Frm.clsChoixMissCurrentEntiteFrm.vlNoEnregCurrentEntiteVpdFrm = strDevisNodeLocal.strTablesMission.strDosEntite.vlDosNoEnreg;
                    clsChoixMissionVpd01Frm.clsChoixMissCurrentEntiteFrm.gEnumChoixDossierWithEntiteAndMission = EnumChoixDossierWithEntiteAndMission.WithNoEnregDosEntite;
                    clsChoixMissionVpd01Frm.vlNoEnregEntChoixMissVpdFrm = strDevisNodeLocal.strTablesMission.strDosEntite.vlDosNoEnreg;
                    clsChoixMissionVpd01Frm.vlNoEnregDosChoixMissVpdFrm = strDevisNodeLocal.strTablesMission.strDosDossier.vlDosNoEnreg;
                    clsChoixMissionVpd01Frm.bGriserEntite = true;
                    clsChoixMissionVpd01Frm.bGriserDossier = true;

                    ClassesDAO.GestionDatasDevisPriberel02.ChargerBudgetMissionsOneDevisForPriberel(ref strGridGenerFormLocal, ref strPlannCollPriberelLocal, ref strDevisNodeLocal);
                }
            }
            gbLeaveDtgGridFrm = false;
        }

        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        /// <summary>
        /// These handlers forward the grid's events to the shared DataGridView01 helper unchanged.
        /// </summary>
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

        #region "Dispose et InitializeComponent"
        /// <summary>
        /// Disposes the designer component container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem TraitementsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuSelectionnerDevisAfficherToolStripMenuItem;
        internal System.Windows.Forms.SplitContainer SplitContainer1;
        internal System.Windows.Forms.TreeView trvDevis;
        internal Panel panelButtonDatasPlanFacturationMission;
        internal Button cmdSauverGridPriberel;
        internal Button cmdSupprLigneInGridPriberel;
        internal Button cmdAjoutLigneInGridPriberel;
        internal Panel panelDataGridPriberel;
        internal Panel panelCompteur0121;
        internal Label lblCompteur01;
        internal System.Windows.Forms.ToolStripMenuItem mnuAfficherDevisAvecPriberelCreerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ParamètresToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;

        /// <summary>
        /// Builds the menus (File, Processing, Settings) and a split container with the quote tree
        /// on the left and, on the right, a narrow left-docked button column, a bottom counter bar
        /// and a fill panel that later receives the grid.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmValidationDevisLMPriberel01));
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelectionnerDevisAfficherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAfficherDevisAvecPriberelCreerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.trvDevis = new System.Windows.Forms.TreeView();
            this.panelDataGridPriberel = new System.Windows.Forms.Panel();
            this.panelCompteur0121 = new System.Windows.Forms.Panel();
            this.lblCompteur01 = new System.Windows.Forms.Label();
            this.panelButtonDatasPlanFacturationMission = new System.Windows.Forms.Panel();
            this.cmdSauverGridPriberel = new System.Windows.Forms.Button();
            this.cmdSupprLigneInGridPriberel = new System.Windows.Forms.Button();
            this.cmdAjoutLigneInGridPriberel = new System.Windows.Forms.Button();
            this.ParamètresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChoixDesCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStrip1.SuspendLayout();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.panelCompteur0121.SuspendLayout();
            this.panelButtonDatasPlanFacturationMission.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.TraitementsToolStripMenuItem,
            this.ParamètresToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(987, 24);
            this.MenuStrip1.TabIndex = 14;
            this.MenuStrip1.Text = "MenuStrip1";
            // 
            // FichierToolStripMenuItem
            // 
            this.FichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFermerToolStripMenuItem});
            this.FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
            this.FichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.FichierToolStripMenuItem.Text = "Fichier";
            // 
            // mnuFermerToolStripMenuItem
            // 
            this.mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
            this.mnuFermerToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.mnuFermerToolStripMenuItem.Text = "Fermer";
            // 
            // TraitementsToolStripMenuItem
            // 
            this.TraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSelectionnerDevisAfficherToolStripMenuItem,
            this.mnuAfficherDevisAvecPriberelCreerToolStripMenuItem});
            this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            this.TraitementsToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.TraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuSelectionnerDevisAfficherToolStripMenuItem
            // 
            this.mnuSelectionnerDevisAfficherToolStripMenuItem.Name = "mnuSelectionnerDevisAfficherToolStripMenuItem";
            this.mnuSelectionnerDevisAfficherToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.mnuSelectionnerDevisAfficherToolStripMenuItem.Text = "Sélectionner les devis à afficher";
            // 
            // mnuAfficherDevisAvecPriberelCreerToolStripMenuItem
            // 
            this.mnuAfficherDevisAvecPriberelCreerToolStripMenuItem.Name = "mnuAfficherDevisAvecPriberelCreerToolStripMenuItem";
            this.mnuAfficherDevisAvecPriberelCreerToolStripMenuItem.Size = new System.Drawing.Size(300, 22);
            this.mnuAfficherDevisAvecPriberelCreerToolStripMenuItem.Text = "Afficher les devis ayant des budgets à créer";
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer1.Location = new System.Drawing.Point(0, 24);
            this.SplitContainer1.Name = "SplitContainer1";
            // 
            // SplitContainer1.Panel1
            // 
            this.SplitContainer1.Panel1.Controls.Add(this.trvDevis);
            // 
            // SplitContainer1.Panel2
            // 
            this.SplitContainer1.Panel2.Controls.Add(this.panelDataGridPriberel);
            this.SplitContainer1.Panel2.Controls.Add(this.panelCompteur0121);
            this.SplitContainer1.Panel2.Controls.Add(this.panelButtonDatasPlanFacturationMission);
            this.SplitContainer1.Size = new System.Drawing.Size(987, 699);
            this.SplitContainer1.SplitterDistance = 267;
            this.SplitContainer1.TabIndex = 15;
            // 
            // trvDevis
            // 
            this.trvDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvDevis.Location = new System.Drawing.Point(0, 0);
            this.trvDevis.Name = "trvDevis";
            this.trvDevis.Size = new System.Drawing.Size(267, 699);
            this.trvDevis.TabIndex = 5;
            // 
            // panelDataGridPriberel
            // 
            this.panelDataGridPriberel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataGridPriberel.Location = new System.Drawing.Point(30, 0);
            this.panelDataGridPriberel.Name = "panelDataGridPriberel";
            this.panelDataGridPriberel.Size = new System.Drawing.Size(686, 668);
            this.panelDataGridPriberel.TabIndex = 36;
            // 
            // panelCompteur0121
            // 
            this.panelCompteur0121.Controls.Add(this.lblCompteur01);
            this.panelCompteur0121.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCompteur0121.Location = new System.Drawing.Point(30, 668);
            this.panelCompteur0121.Name = "panelCompteur0121";
            this.panelCompteur0121.Size = new System.Drawing.Size(686, 31);
            this.panelCompteur0121.TabIndex = 37;
            // 
            // lblCompteur01
            // 
            this.lblCompteur01.AutoSize = true;
            this.lblCompteur01.Location = new System.Drawing.Point(12, 9);
            this.lblCompteur01.Name = "lblCompteur01";
            this.lblCompteur01.Size = new System.Drawing.Size(74, 13);
            this.lblCompteur01.TabIndex = 0;
            this.lblCompteur01.Text = "lblCompteur01";
            // 
            // panelButtonDatasPlanFacturationMission
            // 
            this.panelButtonDatasPlanFacturationMission.Controls.Add(this.cmdSauverGridPriberel);
            this.panelButtonDatasPlanFacturationMission.Controls.Add(this.cmdSupprLigneInGridPriberel);
            this.panelButtonDatasPlanFacturationMission.Controls.Add(this.cmdAjoutLigneInGridPriberel);
            this.panelButtonDatasPlanFacturationMission.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButtonDatasPlanFacturationMission.Location = new System.Drawing.Point(0, 0);
            this.panelButtonDatasPlanFacturationMission.Name = "panelButtonDatasPlanFacturationMission";
            this.panelButtonDatasPlanFacturationMission.Size = new System.Drawing.Size(30, 699);
            this.panelButtonDatasPlanFacturationMission.TabIndex = 35;
            // 
            // cmdSauverGridPriberel
            // 
            this.cmdSauverGridPriberel.Image = EnumResources.save;
            this.cmdSauverGridPriberel.Location = new System.Drawing.Point(4, 50);
            this.cmdSauverGridPriberel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdSauverGridPriberel.Name = "cmdSauverGridPriberel";
            this.cmdSauverGridPriberel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSauverGridPriberel.Size = new System.Drawing.Size(19, 19);
            this.cmdSauverGridPriberel.TabIndex = 2;
            this.cmdSauverGridPriberel.UseVisualStyleBackColor = true;
            // 
            // cmdSupprLigneInGridPriberel
            // 
            this.cmdSupprLigneInGridPriberel.Image = EnumResources.Supprimer;
            this.cmdSupprLigneInGridPriberel.Location = new System.Drawing.Point(4, 28);
            this.cmdSupprLigneInGridPriberel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdSupprLigneInGridPriberel.Name = "cmdSupprLigneInGridPriberel";
            this.cmdSupprLigneInGridPriberel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSupprLigneInGridPriberel.Size = new System.Drawing.Size(19, 19);
            this.cmdSupprLigneInGridPriberel.TabIndex = 1;
            this.cmdSupprLigneInGridPriberel.UseVisualStyleBackColor = true;
            // 
            // cmdAjoutLigneInGridPriberel
            // 
            this.cmdAjoutLigneInGridPriberel.Image = EnumResources.Ajouter;
            this.cmdAjoutLigneInGridPriberel.Location = new System.Drawing.Point(4, 6);
            this.cmdAjoutLigneInGridPriberel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdAjoutLigneInGridPriberel.Name = "cmdAjoutLigneInGridPriberel";
            this.cmdAjoutLigneInGridPriberel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAjoutLigneInGridPriberel.Size = new System.Drawing.Size(19, 19);
            this.cmdAjoutLigneInGridPriberel.TabIndex = 0;
            this.cmdAjoutLigneInGridPriberel.UseVisualStyleBackColor = true;
            // 
            // ParamètresToolStripMenuItem
            // 
            this.ParamètresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChoixDesCouleursToolStripMenuItem});
            this.ParamètresToolStripMenuItem.Name = "ParamètresToolStripMenuItem";
            this.ParamètresToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.ParamètresToolStripMenuItem.Text = "Paramètres";
            // 
            // mnuChoixDesCouleursToolStripMenuItem
            // 
            this.mnuChoixDesCouleursToolStripMenuItem.Name = "mnuChoixDesCouleursToolStripMenuItem";
            this.mnuChoixDesCouleursToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
            // 
            // FrmValidationDevisLMPriberel01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(987, 723);
            this.Controls.Add(this.SplitContainer1);
            this.Controls.Add(this.MenuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmValidationDevisLMPriberel01";
            this.Text = "Lettre de mission : transfert des activités vers les budgets des temps";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            this.SplitContainer1.ResumeLayout(false);
            this.panelCompteur0121.ResumeLayout(false);
            this.panelCompteur0121.PerformLayout();
            this.panelButtonDatasPlanFacturationMission.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

    #pragma warning restore 1591
}
