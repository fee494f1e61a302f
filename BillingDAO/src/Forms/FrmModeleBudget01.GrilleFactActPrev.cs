/*
 * Builds and wires three CustomDataGridView grids of the budget-model form: planned activities for
 * billing, the overall time budget, and the planned activities of the engagement letter. It also
 * handles their buttons and a reset of the detailed time-budget records. Each handler runs the
 * same steps. It takes the selected node's structure from strRenvStruGestionModeleNodeSelected,
 * builds a new StruModeleBudget and fills it through TransfererDatasToStruDatasModeRglt with the
 * grid's type constant. It then passes both by ref to a ModelesBudgets03, 04 or 06 method and
 * sometimes reloads the grid. Per-grid form flags (focus left, loading, row check running) link
 * GotFocus, Leave, RowValidating and CellValidated, so row checks run only while the grid has
 * focus and is not loading.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmModeleBudget01
    {
        #region ======================================================== PRIBEREL - TAB1 - Générer PRIBEREL : cmdRazActivitesPriberel_Click ==========================================================

        /// <summary>
        /// Clears the detailed time-budget records of the selected model and then redraws the
        /// activities grid. The node structure is fetched first because both the delete and the
        /// reload take it by ref.
        /// </summary>
        private void cmdRazActivitesPriberel_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected;
            // A new StruModeleBudget is built on each click, so nothing left from an earlier
            // handler carries into this one.
            ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);

            vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();

            // The grid data must be copied into the local structure before the bulk delete,
            // because the delete works from that structure. The "PRIBEREL_DETAILLE" key limits the
            // delete to the detailed time-budget records.
            TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdActivitesPriberel);

            ClassesDAO.ModelesBudgets03.SuppressionAllEnregInCmbAndMogForModele(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected, "PRIBEREL_DETAILLE");

            // The reload runs after the delete so the grid matches the records that remain.
            // Without it the removed rows would stay on screen.
            LoadGridActivitesPriberelFrm(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected);
        }
        #endregion


        #region =================================================================== API - TAB2 : Activités prévues - facturation - Gestion des datagrids ==================================================================

        /// <summary>
        /// Creates the grid for planned billing activities, places it in its panel and attaches its
        /// handlers. A grid created here replaces the reference held in dtgGridFactActPrev.
        /// </summary>
        private void AddDataGridFactActPrevFrm()
        {
            dtgGridFactActPrev = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

            // A WinForms control has a single parent, so adding it to the panel on the next line
            // moves it out of the form's collection. The panel is the parent that remains.
            this.Controls.Add(dtgGridFactActPrev);

            panelDataGridFactActPrev.Controls.Add(dtgGridFactActPrev);

            // With DockStyle.Fill the panel's layout sets the final bounds, so the Location and
            // Size set here are replaced once the panel lays out its children.
            dtgGridFactActPrev.Dock = DockStyle.Fill;
            dtgGridFactActPrev.Location = new System.Drawing.Point(2, 2);
            dtgGridFactActPrev.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);

            dtgGridFactActPrev.Size = new System.Drawing.Size(700, 550);

            // These five handlers are shared by all three grids built in this file, so a change to
            // any of them affects every tab.
            dtgGridFactActPrev.CurrentCellDirtyStateChanged += new EventHandler(dtgGrid_CurrentCellDirtyStateChanged);
            dtgGridFactActPrev.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(dtgDataGridView_PreviewKeyDown);
            dtgGridFactActPrev.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(dtgDataGridView_CellLeave);
            dtgGridFactActPrev.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            dtgGridFactActPrev.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);

            // These four handlers are specific to this grid, and each one sends its work to
            // ModelesBudgets06 with the clGrdFactActPrev type.
            dtgGridFactActPrev.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(dtgViewForDossModeleFactActPrev01_CellValidated);
            dtgGridFactActPrev.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dtgViewForDossModeleFactActPrev01_CellMouseClick);
            dtgGridFactActPrev.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dtgViewForDossModeleFactActPrev01_CellMouseDoubleClick);
            dtgGridFactActPrev.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(dtgViewForDossModeleFactActPrev01_RowValidating);

            // Leave and GotFocus keep gbLeaveDtgGridFactActPrevFrm up to date, and RowValidating
            // reads that flag to skip checks once focus has left the grid.
            dtgGridFactActPrev.Leave += new EventHandler(dtgViewForDossModeleFactActPrev01_Leave);
            dtgGridFactActPrev.GotFocus += new EventHandler(dtgViewForDossModeleFactActPrev01_GotFocus);
        }


        #region ================================== Déclarations des événements =========================================

        /// <summary>
        /// Clears the leave flag so RowValidating checks rows again once the grid has focus.
        /// </summary>
        private void dtgViewForDossModeleFactActPrev01_GotFocus(object sender, System.EventArgs e)
        { gbLeaveDtgGridFactActPrevFrm = false; }


        /// <summary>
        /// On this tab, leaving the grid only sets the flag. Unlike the other two grids, it runs no
        /// check on the current row.
        /// </summary>
        private void dtgViewForDossModeleFactActPrev01_Leave(object sender, System.EventArgs e)
        { gbLeaveDtgGridFactActPrevFrm = true; }


        /// <summary>
        /// Checks the row the user is leaving and keeps the user on it if the check fails.
        /// </summary>
        private void dtgViewForDossModeleFactActPrev01_RowValidating(System.Object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs args)
        {
            // The flag stays set while this handler runs, and CellValidated skips its own work
            // during that time. This covers, for example, a CellValidated raised when
            // SetCurrentRowAndCurrentCell moves the current cell.
            gbRowValidatingDtgGridFactActPrevFrm = true;

            // No check runs while focus is outside the grid or while the grid is being loaded.
            // Rows filled by code would otherwise be checked as if the user had typed them.
            if (gbLeaveDtgGridFactActPrevFrm == false && gbLoadDtgGridFactActPrevFrm == false)
            {
                ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);
                // This empty node structure is replaced on the next line by the selected node's
                // structure.
                ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected = new ConstantsTypes.StruGestionModele();

                vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();
                TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdFactActPrev);

                // The last argument is true here, while the Leave handlers of the other grids pass
                // false to their own test methods.
                if (ClassesDAO.ModelesBudgets06.bTesterOneLineForForModeleFactActPrev01(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected, args.RowIndex, true) == false)
                {
                    // Cancelling RowValidating keeps the current row from changing, so the user
                    // stays on the row that failed.
                    args.Cancel = true;

                    // lNoZoneInError is read after the test, so it holds what that call left in
                    // the structure, and it picks the column that gets focus in the failing row.
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridFactActPrev, args.RowIndex, vStruGestionModeleVarLoc.lNoZoneInError, true);
                }
            }

            // The flag is reset here, at the end of the handler, so later cell validations are
            // handled again.
            gbRowValidatingDtgGridFactActPrevFrm = false;
        }


        /// <summary>
        /// Sends a finished cell edit to ModelesBudgets06 with its row and column.
        /// </summary>
        private void dtgViewForDossModeleFactActPrev01_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Skipped while RowValidating is running, so a cell event raised during a row check
            // does not start a second round of work on the same row.
            if (gbRowValidatingDtgGridFactActPrevFrm == false)
            {
                ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);
                ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected = new ConstantsTypes.StruGestionModele();

                // The placeholder row used to add a new line holds no committed data, so its cells
                // are left out.
                if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow == true) { return; }

                vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();

                TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdFactActPrev);
                ClassesDAO.ModelesBudgets06.dtgViewForModeleFactActPrevCellValidated01(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected, e.RowIndex, e.ColumnIndex);
            }
        }


        /// <summary>
        /// Gathers the grid data and the selected node, then lets ModelesBudgets06 open the choice
        /// window for the clicked cell. The mouse event is passed on as it came in.
        /// </summary>
        private void appelFenetresChoixForDossModeleFactActPrev01Frm(int lRowIndexArg, int iColumnIndexArg, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected = new ConstantsTypes.StruGestionModele();

            vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();
            TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdFactActPrev);

            ClassesDAO.ModelesBudgets06.AppelFenetresChoixForModeleFactActPrev01(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected, lRowIndexArg, iColumnIndexArg, e);
        }


        /// <summary>
        /// Opens the choice window on a double-click with any mouse button.
        /// </summary>
        private void dtgViewForDossModeleFactActPrev01_CellMouseDoubleClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for the column header. For example, double-clicking a header gives
            // -1, so nothing opens.
            if (e.RowIndex >= 0) { appelFenetresChoixForDossModeleFactActPrev01Frm(e.RowIndex, e.ColumnIndex, e); }
        }


        /// <summary>
        /// A single click opens the choice window only with the right button. A left click on row 2
        /// does nothing here, while a right click on row 2 opens it.
        /// </summary>
        private void dtgViewForDossModeleFactActPrev01_CellMouseClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.Button == System.Windows.Forms.MouseButtons.Right) { appelFenetresChoixForDossModeleFactActPrev01Frm(e.RowIndex, e.ColumnIndex, e); }
        }
        #endregion ==========================================================================================================================================================================



        #region ##################################### Activités prévues - facturation ++++++++++++++++++++++++++

        #region ========================================================================== Mise à jour des activités  ==================================================================
        /// <summary>
        /// Adds a line to the planned billing grid through ModelesBudgets06.
        /// </summary>
        private void cmdAjoutOneLineFactActPrev_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected = new ConstantsTypes.StruGestionModele();

            vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();
            TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdFactActPrev);

            // Only on success is the record number stored in the form field, so a failed add
            // leaves the previous value in gvlNoEnregPrdVpdForAddActivitesPriberelFrm. This
            // handler does not move focus to the grid, unlike the add on the global budget tab.
            if (ClassesDAO.ModelesBudgets06.bAddOneLineInDataGridPriberelWithStruOneLineModeleFactActPrev(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected))
            { gvlNoEnregPrdVpdForAddActivitesPriberelFrm = vStruGestionModeleVarLoc.vlNoEnregPrdVpdForActivitesPriberelAdd; }
        }


        /// <summary>
        /// Deletes one line through ModelesBudgets06. No reload follows, unlike the delete-all
        /// handler below.
        /// </summary>
        private void cmdDelOneLineFactActPrev_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected = new ConstantsTypes.StruGestionModele();

            vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();
            TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdFactActPrev);

            ClassesDAO.ModelesBudgets06.SuppressionLigWithStruOneLineModeleFactActPrev(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected);
        }


        /// <summary>
        /// The add and delete buttons share the tooltip helpers in DataGridView01. The delete-all
        /// and refresh buttons build their own tooltips.
        /// </summary>
        private void cmdAjoutOneLineFactActPrev_MouseHover(object sender, EventArgs e) { DataGridView01.infoBulleAjouterUneLigneTableau(sender, e); }


        private void cmdDelOneLineFactActPrev_MouseHover(object sender, EventArgs e) { DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e); }


        /// <summary>
        /// A new ToolTip is created on each hover. Its AutomaticDelay of 150 ms sets the initial
        /// delay to 150 ms, the display time to 1500 ms (ten times the value) and the reshow delay
        /// to 30 ms (one fifth).
        /// </summary>
        private void cmdRazAllLinesFactActPrev_MouseHover(object sender, EventArgs e)
        {
            ToolTip vToolTipLoc = new ToolTip { IsBalloon = true, ToolTipTitle = "Supprimer les activités prévues du modèle", AutomaticDelay = 150 };
            vToolTipLoc.SetToolTip((Control)sender, "Supprimer toutes les activités prévues du modèle");
        }


        /// <summary>
        /// Removes every planned billing line of the model and then redraws the grid.
        /// </summary>
        private void cmdRazAllLinesFactActPrev_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected = new ConstantsTypes.StruGestionModele();

            vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();
            TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdFactActPrev);

            ClassesDAO.ModelesBudgets06.SuppressionAllLinesWithStruOneLineModeleFactActPrev(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected);

            // The reload uses the same structure and node that were passed to the delete.
            LoadGridFactActPrevFrm(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected);
        }
        #endregion


        /// <summary>
        /// Rebuilds the planned billing grid from the current grid data and the selected node, with
        /// no record changes.
        /// </summary>
        private void cmdReafficherFactActPrev_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected;
            ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);
           
            vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();
            TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdFactActPrev);

            LoadGridFactActPrevFrm(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected);
        }

        /// <summary>
        /// Same tooltip setup as the other hover handlers: a new balloon tooltip on each hover,
        /// with a 150 ms delay.
        /// </summary>
        public void cmdReafficherFactActPrev_MouseHover(object sender, EventArgs e)
        {
            ToolTip vToolTipLoc = new ToolTip { IsBalloon = true, ToolTipTitle = "Réafficher le tableau", AutomaticDelay = 150 };
            vToolTipLoc.SetToolTip((Control)sender, "Réafficher les données de 'Activités prévues - facturation'");
        }
        #endregion
        #endregion



        #region =================================================================== API - TAB3 : Synthèse Budget des Temps - Gestion des datagrids ==============================================================

        /// <summary>
        /// Creates the overall time-budget grid in its panel, set up and wired the same way as the
        /// billing grid. Its own handlers send their work to ModelesBudgets04 with
        /// clGrdBudgetGlobalPriberel.
        /// </summary>
        private void AddDataGridPriberelGlobalFrm()
        {
            dtgGridBudgetGlobalPriberel = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

            // Adding the grid to the panel next moves it out of the form's collection, so the
            // panel ends up as its parent.
            this.Controls.Add(dtgGridBudgetGlobalPriberel);

            panelDataGridPriberelGlobal.Controls.Add(dtgGridBudgetGlobalPriberel);

            dtgGridBudgetGlobalPriberel.Dock = DockStyle.Fill;
            dtgGridBudgetGlobalPriberel.Location = new System.Drawing.Point(2, 2);
            dtgGridBudgetGlobalPriberel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            dtgGridBudgetGlobalPriberel.Size = new System.Drawing.Size(700, 550);

            dtgGridBudgetGlobalPriberel.CurrentCellDirtyStateChanged += new EventHandler(dtgGrid_CurrentCellDirtyStateChanged);
            dtgGridBudgetGlobalPriberel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(dtgDataGridView_PreviewKeyDown);
            dtgGridBudgetGlobalPriberel.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(dtgDataGridView_CellLeave);
            dtgGridBudgetGlobalPriberel.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            dtgGridBudgetGlobalPriberel.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);

            // These grid-specific handlers are the ones that use the global-budget flags gbLeave,
            // gbLoad and gbRowValidating.
            dtgGridBudgetGlobalPriberel.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(dtgViewForBudgetGlobalMod01_CellValidated);
            dtgGridBudgetGlobalPriberel.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dtgViewForBudgetGlobalMod01_CellMouseClick);
            dtgGridBudgetGlobalPriberel.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dtgViewForBudgetGlobalMod01_CellMouseDoubleClick);
            dtgGridBudgetGlobalPriberel.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(dtgViewForBudgetGlobalMod01_RowValidating);

            dtgGridBudgetGlobalPriberel.Leave += new EventHandler(dtgViewForBudgetGlobalMod01_Leave);
            dtgGridBudgetGlobalPriberel.GotFocus += new EventHandler(dtgViewForBudgetGlobalMod01_GotFocus);
        }


        #region ================================== Déclarations des événements =========================================

        /// <summary>
        /// Clears the leave flag so row checks run again while the grid has focus.
        /// </summary>
        private void dtgViewForBudgetGlobalMod01_GotFocus(object sender, System.EventArgs e)
        { gbLeaveDtgGridBudgetGlobalFrm = false; }


        /// <summary>
        /// Runs the row test on the current row when focus leaves the grid, then marks the grid as
        /// left.
        /// </summary>
        private void dtgViewForBudgetGlobalMod01_Leave(object sender, System.EventArgs e)
        {
            // Skipped when the grid has no rows, since there is then no current row to index.
            if (dtgGridBudgetGlobalPriberel.Rows.Count > 0)
            {
                ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected;
                ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);

                vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();
                TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdBudgetGlobalPriberel);

                // The row index comes from the grid reference held in the structure after the
                // transfer. The result is ignored because Leave cannot be cancelled, so a failing
                // row is not held here.
                ClassesDAO.ModelesBudgets04.bTesterOneLineForForBudgetGlobalMod01(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected, vStruGestionModeleVarLoc.grdDataGridBudgetGlobal.CurrentRow.Index, false);
            }

            // The flag is set after the test, so RowValidating events raised as focus goes away
            // skip their check.
            gbLeaveDtgGridBudgetGlobalFrm = true;
        }


        /// <summary>
        /// Same steps as the billing grid's RowValidating, but the row test is run by
        /// ModelesBudgets04.
        /// </summary>
        private void dtgViewForBudgetGlobalMod01_RowValidating(System.Object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs args)
        {
            gbRowValidatingDtgGridBudgetGlobalFrm = true;

            // Rows are checked only while the user works in the grid: not after it has lost focus,
            // and not while it is loading.
            if (gbLeaveDtgGridBudgetGlobalFrm == false && gbLoadDtgGridBudgetGlobalFrm == false)
            {
                ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected;
                ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);

                vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();
                TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdBudgetGlobalPriberel);

                // A false result cancels the row change. The next line moves the current cell to
                // the column reported in lNoZoneInError.
                if (ClassesDAO.ModelesBudgets04.bTesterOneLineForForBudgetGlobalMod01(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected, args.RowIndex, true) == false)
                {
                    args.Cancel = true;

                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridBudgetGlobalPriberel, args.RowIndex, vStruGestionModeleVarLoc.lNoZoneInError, true);
                }
            }

            gbRowValidatingDtgGridBudgetGlobalFrm = false;
        }


        /// <summary>
        /// Sends a finished cell edit on the global budget grid to ModelesBudgets04, except during
        /// a row check.
        /// </summary>
        private void dtgViewForBudgetGlobalMod01_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (gbRowValidatingDtgGridBudgetGlobalFrm == false)
            {
                ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected;
                ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);

                // The new-row placeholder is skipped, since it holds no committed line yet.
                if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow == true) { return; }

                vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();

                TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdBudgetGlobalPriberel);
                ClassesDAO.ModelesBudgets04.dtgViewForActivitesPriberelGlobalModCellValidated01(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected, e.RowIndex, e.ColumnIndex);
            }
        }


        /// <summary>
        /// Opens the choice window for a cell of the global budget grid. The clicked row and column
        /// and the mouse event go to ModelesBudgets04.
        /// </summary>
        private void appelFenetresChoixForBudgetGlobalMod01Frm(int lRowIndexArg, int iColumnIndexArg, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected;
            ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);

            vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();
            TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdBudgetGlobalPriberel);

            ClassesDAO.ModelesBudgets04.AppelFenetresChoixForBudgetGlobalMod01(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected, lRowIndexArg, iColumnIndexArg, e);
        }


        /// <summary>
        /// A double-click with any button opens the choice window. The header row (RowIndex -1) is
        /// excluded.
        /// </summary>
        private void dtgViewForBudgetGlobalMod01_CellMouseDoubleClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0) { appelFenetresChoixForBudgetGlobalMod01Frm(e.RowIndex, e.ColumnIndex, e); }
        }


        /// <summary>
        /// Only a right click on a data row opens the choice window. Other buttons and header
        /// clicks are ignored.
        /// </summary>
        private void dtgViewForBudgetGlobalMod01_CellMouseClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.Button == System.Windows.Forms.MouseButtons.Right) { appelFenetresChoixForBudgetGlobalMod01Frm(e.RowIndex, e.ColumnIndex, e); }
        }
        #endregion ==========================================================================================================================================================================



        #region ##################################### Synthèse Budget des temps ++++++++++++++++++++++++++
        #region ========================================================================== Mise à jour Budget Global  ==================================================================
        /// <summary>
        /// Adds a line to the global budget grid through ModelesBudgets04 and then gives the grid
        /// focus.
        /// </summary>
        private void cmdAjoutOneLinePriberelGlobalPriberel_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected;
            ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);

            vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();
            TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdBudgetGlobalPriberel);

            // On success the collaborator code from the structure is kept in
            // gvszCodeCollaboVpdForAddActivitesPriberelFrm. On failure the previous code stays.
            if (ClassesDAO.ModelesBudgets04.bAddOneLineInDataGridPriberelWithStruOneLineModPriberelGlob(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected))
            { gvszCodeCollaboVpdForAddActivitesPriberelFrm = vStruGestionModeleVarLoc.vszCodeCollaboVpdForActivitesPriberelAdd; }

            // Focus moves only if the grid can take it; the check covers a grid that cannot
            // receive focus at that moment, for example a hidden one.
            if (dtgGridBudgetGlobalPriberel.CanFocus) { this.ActiveControl = (Control)dtgGridBudgetGlobalPriberel; }
        }


        /// <summary>
        /// Deletes one line of the global budget through ModelesBudgets04. The grid is not reloaded
        /// afterwards.
        /// </summary>
        private void cmdDelOneLinePriberelGlobalPriberel_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected;
            ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);

            vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();
            TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdBudgetGlobalPriberel);

            ClassesDAO.ModelesBudgets04.SuppressionLigModBudgGlobalWithStruOneLineModPriberelGlob(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected);
        }


        private void cmdAjoutOneLinePriberelGlobalPriberel_MouseHover(object sender, EventArgs e) { DataGridView01.infoBulleAjouterUneLigneTableau(sender, e); }


        private void cmdDelOneLinePriberelGlobalPriberel_MouseHover(object sender, EventArgs e) { DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e); }
        #endregion


        /// <summary>
        /// Redraws the global budget grid from its current data and the selected node, without
        /// changing any record.
        /// </summary>
        private void cmdReafficherBudgetGlobalPriberel_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected;
            ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);
       
            vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();
            TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdBudgetGlobalPriberel);

            LoadGridBudgetGlobalPriberelFrm(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected);
        }

        /// <summary>
        /// Builds a new balloon tooltip on each hover, with the same 150 ms AutomaticDelay as the
        /// other buttons.
        /// </summary>
        public void cmdReafficherBudgetGlobalPriberel_MouseHover(object sender, EventArgs e)
        {
            ToolTip vToolTipLoc = new ToolTip { IsBalloon = true, ToolTipTitle = "Réafficher le tableau", AutomaticDelay = 150 };
            vToolTipLoc.SetToolTip((Control)sender, "Réafficher les données de 'Budget - Budget des temps'");
        }
        #endregion


        #region ##################################### Budget - Budget des temps ++++++++++++++++++++++++++
        #region ========================================================================== Mise à jour Budget Global  ==================================================================
        /// <summary>
        /// Tooltip for the button that clears the whole global time budget, built new on each
        /// hover.
        /// </summary>
        private void cmdRazPriberelGlobalPriberel_MouseHover(object sender, EventArgs e)
        {
            ToolTip vToolTipLoc = new ToolTip { IsBalloon = true, ToolTipTitle = "Supprimer le 'Budget - Budget des temps'", AutomaticDelay = 150 };
            vToolTipLoc.SetToolTip((Control)sender, "Supprimer tout le 'Budget - Budget des temps'.");
        }


        /// <summary>
        /// Clears the overall time-budget records of the selected model. It calls the same
        /// ModelesBudgets03 bulk delete as the detailed reset, with a different key.
        /// </summary>
        private void cmdRazPriberelGlobalPriberel_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected;
            ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);
   
            vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();
            TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdBudgetGlobalPriberel);

            // The "PRIBEREL_GLOBAL" key limits this bulk delete to the overall time-budget records. The
            // grid is then reloaded to match.
            ClassesDAO.ModelesBudgets03.SuppressionAllEnregInCmbAndMogForModele(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected, "PRIBEREL_GLOBAL");

            LoadGridBudgetGlobalPriberelFrm(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected);
        }
        #endregion
        #endregion
        #endregion




        #region =================================================================== API - TAB4 : Activités prévues (lettre de mission) - Gestion des datagrids ==================================================
        /// <summary>
        /// Creates the grid for the engagement-letter activities, set up like the other two grids.
        /// Its own handlers use the ModelesBudgets03 activity methods with clGrdActivitesLettMiss.
        /// </summary>
        private void AddDataGridActPrevLettMissFrm()
        {
            dtgGridActivitesLettMiss = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

            this.Controls.Add(dtgGridActivitesLettMiss);

            panelDataGridActPrevLettMiss.Controls.Add(dtgGridActivitesLettMiss);

            dtgGridActivitesLettMiss.Dock = DockStyle.Fill;
            dtgGridActivitesLettMiss.Location = new System.Drawing.Point(2, 2);
            dtgGridActivitesLettMiss.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            dtgGridActivitesLettMiss.Size = new System.Drawing.Size(700, 550);

            dtgGridActivitesLettMiss.CurrentCellDirtyStateChanged += new EventHandler(dtgGrid_CurrentCellDirtyStateChanged);
            dtgGridActivitesLettMiss.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(dtgDataGridView_PreviewKeyDown);
            dtgGridActivitesLettMiss.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(dtgDataGridView_CellLeave);
            dtgGridActivitesLettMiss.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            dtgGridActivitesLettMiss.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);

            // These handlers tie this grid to the gbLeave, gbLoad and gbRowValidating flags named
            // for the letter activities.
            dtgGridActivitesLettMiss.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(dtgViewForActPrevLettMissMod01_CellValidated);
            dtgGridActivitesLettMiss.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dtgViewForActPrevLettMissMod01_CellMouseClick);
            dtgGridActivitesLettMiss.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dtgViewForActPrevLettMissMod01_CellMouseDoubleClick);
            dtgGridActivitesLettMiss.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(dtgViewForActPrevLettMissMod01_RowValidating);

            dtgGridActivitesLettMiss.Leave += new EventHandler(dtgViewForActPrevLettMissMod01_Leave);
            dtgGridActivitesLettMiss.GotFocus += new EventHandler(dtgViewForActPrevLettMissMod01_GotFocus);
        }


        #region ================================== Déclarations des événements =========================================

        /// <summary>
        /// Clears the leave flag so this grid's rows are checked again.
        /// </summary>
        private void dtgViewForActPrevLettMissMod01_GotFocus(object sender, System.EventArgs e)
        { gbLeaveDtgGridActivitesLettMissFrm = false; }


        /// <summary>
        /// Checks the current row when focus leaves the grid, if there is one, then marks the grid
        /// as left.
        /// </summary>
        private void dtgViewForActPrevLettMissMod01_Leave(object sender, System.EventArgs e)
        {
            if (dtgGridActivitesLettMiss.Rows.Count > 0)
            {
                ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected;
                ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);

                vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();
                TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdActivitesLettMiss);

                // The row index comes from grdDataGridActivites in the structure, not from
                // dtgGridActivitesLettMiss directly. The result is ignored because leaving cannot
                // be cancelled.
                ClassesDAO.ModelesBudgets03.bTesterOneLineForForActivitesPriberelMod01(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected, vStruGestionModeleVarLoc.grdDataGridActivites.CurrentRow.Index, false);
            }

            gbLeaveDtgGridActivitesLettMissFrm = true;
        }


        /// <summary>
        /// Checks the row being left through ModelesBudgets03 and keeps the user on it if the check
        /// fails.
        /// </summary>
        private void dtgViewForActPrevLettMissMod01_RowValidating(System.Object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs args)
        {
            gbRowValidatingDtgGridActivitesLettMissFrm = true;

            // The check is skipped after focus has left the grid or while it loads, so rows filled
            // by code are not checked.
            if (gbLeaveDtgGridActivitesLettMissFrm == false && gbLoadDtgGridActivitesLettMissFrm == false)
            {
                ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected;
                ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);

                vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();

                TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdActivitesLettMiss);

                // On a false result, the row change is cancelled and the cursor goes back to the
                // failing column given by lNoZoneInError.
                if (ClassesDAO.ModelesBudgets03.bTesterOneLineForForActivitesPriberelMod01(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected, args.RowIndex, true) == false)
                {
                    args.Cancel = true;

                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridActivitesLettMiss, args.RowIndex, vStruGestionModeleVarLoc.lNoZoneInError, true);
                }
            }

            gbRowValidatingDtgGridActivitesLettMissFrm = false;
        }


        /// <summary>
        /// Sends a finished cell edit to the ModelesBudgets03 activity handler, except during a row
        /// check or on the new-row placeholder.
        /// </summary>
        private void dtgViewForActPrevLettMissMod01_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (gbRowValidatingDtgGridActivitesLettMissFrm == false)
            {
                ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected;
                ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);

                if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow == true) { return; }

                vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();

                TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdActivitesLettMiss);
                // Row and column indexes are passed as they come from the event, so the callee
                // works on grid positions, not record keys.
                ClassesDAO.ModelesBudgets03.dtgViewForActivitesPriberelDetModCellValidated01(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected, e.RowIndex, e.ColumnIndex);
            }
        }


        /// <summary>
        /// Opens the choice window for a cell of the letter-activities grid through
        /// ModelesBudgets03, passing the mouse event on as it came in.
        /// </summary>
        private void appelFenetresChoixForActPrevLettMissMod01Frm(int lRowIndexArg, int iColumnIndexArg, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            ConstantsTypes.StruGestionModele vStruGestionModeleNodeSelected;
            ConstantsTypes.StruModeleBudget vStruGestionModeleVarLoc = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);

            vStruGestionModeleNodeSelected = strRenvStruGestionModeleNodeSelected();
            TransfererDatasToStruDatasModeRglt(ref vStruGestionModeleVarLoc, ConstantsTypes.EnumTypeGridForModele.clGrdActivitesLettMiss);

            ClassesDAO.ModelesBudgets03.AppelFenetresChoixForActivitesPriberelMod01(ref vStruGestionModeleVarLoc, ref vStruGestionModeleNodeSelected, lRowIndexArg, iColumnIndexArg, e);
        }


        /// <summary>
        /// A double-click with any button on a data row opens the choice window. The header row
        /// gives RowIndex -1 and is ignored.
        /// </summary>
        private void dtgViewForActPrevLettMissMod01_CellMouseDoubleClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0) { appelFenetresChoixForActPrevLettMissMod01Frm(e.RowIndex, e.ColumnIndex, e); }
        }


        /// <summary>
        /// Only a right click on a data row opens the choice window. A left click just selects the
        /// cell as usual.
        /// </summary>
        private void dtgViewForActPrevLettMissMod01_CellMouseClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.Button == System.Windows.Forms.MouseButtons.Right) { appelFenetresChoixForActPrevLettMissMod01Frm(e.RowIndex, e.ColumnIndex, e); }
        }
        #endregion ==========================================================================================================================================================================
        #endregion

    }
}
