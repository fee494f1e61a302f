/*
 * Creates the form's five editable or display data grids at run time and handles their toolbar
 * buttons, tooltips and help text. Most handlers follow one path: they build a fresh
 * StruMissionBudget, take the StruGestionMissDossPriberel of the selected node from
 * strRenvStruMissionBudgetNodeSelected, copy the form's data into the budget with
 * TransfererDatasToStruMissionBudgetFrm, and pass both by reference to a LettMiss helper that
 * validates, edits, deletes, values or exports. Editing handlers are attached only when the user's
 * rights allow changes, so read-only users get grids that only display, format and parse.
 * Form-level flags are shared between handlers: a Leave/GotFocus pair records whether focus has
 * left a grid, load flags mark a grid being filled, and a row-validating flag stops per-cell
 * processing while a whole row is checked.
 */
using BillingDAO.Libraries;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelLettMiss01 : System.Windows.Forms.Form
    {
        #region "BASE / BUTTONS / EXPORT / AIDE"

        /// <summary>
        /// Builds the help text for the activity checkbox columns by concatenation and passes it to
        /// AppelFenetreAideContextuelle. CRLF pairs put each checkbox legend on its own line, and a
        /// blank line separates the legend from the closing rule. That rule says that ticking the
        /// client checkbox clears every value on the row except the activity.
        /// </summary>
        private void cmdAideGridActDet_Click(object sender, System.EventArgs e)
        {
            string strMessage;
            strMessage = "Cases à cocher de la liste des activités : \r\n";
            strMessage = strMessage + "+ Cab. etab. : Fait par le cabinet : mission d'établissement\r\n";
            strMessage = strMessage + "+ Cab. contr : Fait par le cabinet : mission de contrôle\r\n";
            strMessage = strMessage + "+ Fait client : Fait par le client";
            strMessage = strMessage + "\r\n\r\n";
            strMessage = strMessage + "Si la case à cocher 'Fait client' de la liste ";
            strMessage = strMessage + "des activités est cochée, alors toutes les données de la ligne, ";
            strMessage = strMessage + "sauf l'activité, seront effacées.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(strMessage);
        }

        /// <summary>
        /// Exports the detailed activities. The budget structure is first filled from what the form
        /// currently holds, and the selected node's structure is fetched. Both are then passed by
        /// reference to the LettMiss04 export. Nothing is read back from them after the call.
        /// </summary>
        private void cmdExportExcelActDetLettMiss_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruMissionBudget struMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel struGestionMissDossPriberel;
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);
            ClassesDAO.LettMiss04.LancerExportExcelLettMissActDetWithStruMissionBudget(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        /// <summary>
        /// A new balloon ToolTip is created on each hover and bound to the hovered control.
        /// AutomaticDelay 150 derives the other delays: InitialDelay 150 ms, AutoPopDelay 1500 ms
        /// (ten times) and ReshowDelay 30 ms (one fifth).
        /// </summary>
        private void cmdExportExcelActDetLettMiss_MouseHover(object sender, System.EventArgs e)
        {
            ToolTip infoBulle = new ToolTip();
            infoBulle.IsBalloon = true;
            infoBulle.ToolTipTitle = "Exporter vers Excel";
            infoBulle.AutomaticDelay = 150;
            infoBulle.SetToolTip((Control)sender, "Exporter vers Excel les activités détaillées de la lettre de mission");
        }

        #endregion

        #region "FACTURES / ACT_PREVUES"
        /// <summary>
        /// Creates the grid for the planned-activity lines and wires it to the form's handlers. The
        /// display handlers are always attached. The editing handlers are attached only when the
        /// user is not limited to read-only access.
        /// </summary>
        private void AddDataGridFactActPrevFrm()
        {
            dtgGridFactActPrev = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

            // A WinForms control has one parent, so the second Add moves the grid out of the
            // form's collection and into the panel. The panel is the grid's final container.
            this.Controls.Add(dtgGridFactActPrev);
            panelDataGridFactActPrev.Controls.Add(dtgGridFactActPrev);

            // Dock Fill makes the panel's layout size and place the grid, so the Location and Size
            // set next are replaced once layout runs.
            dtgGridFactActPrev.Dock = DockStyle.Fill;
            dtgGridFactActPrev.Location = new Point(2, 2);
            dtgGridFactActPrev.Margin = new Padding(3, 3, 3, 3);
            dtgGridFactActPrev.Size = new System.Drawing.Size(700, 550);

            // These shared handlers (dirty state, keys, cell leave, formatting, parsing) go on
            // every grid built in this form, whatever the user's rights.
            dtgGridFactActPrev.CurrentCellDirtyStateChanged += new System.EventHandler(this.dtgGrid_CurrentCellDirtyStateChanged);

            dtgGridFactActPrev.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dtgDataGridView_PreviewKeyDown);
            dtgGridFactActPrev.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgDataGridView_CellLeave);
            dtgGridFactActPrev.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgDataGridView_CellFormatting);
            dtgGridFactActPrev.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dtgDataGridView_CellParsing);

            // Without these handlers a read-only user never triggers line validation, choice
            // windows or focus tracking on this grid. gbLeaveDtgGridFactActPrevFrm then keeps
            // whatever value it already had.
            if (!(gStrDroitsCollPriberel.bDroitsLectureSeulePriberelFrm))
            {
                dtgGridFactActPrev.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgViewForDossLettMissFactActPrev01_CellValidated);
                dtgGridFactActPrev.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgViewForDossLettMissFactActPrev01_CellMouseClick);
                dtgGridFactActPrev.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgViewForDossLettMissFactActPrev01_CellMouseDoubleClick);

                dtgGridFactActPrev.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dtgViewForDossLettMissFactActPrev01_RowValidating);
                dtgGridFactActPrev.Leave += new System.EventHandler(this.dtgViewForDossLettMissFactActPrev01_Leave);
                dtgGridFactActPrev.GotFocus += new System.EventHandler(this.dtgViewForDossLettMissFactActPrev01_GotFocus);
            }
        }

        /// <summary>
        /// Clears the leave flag when the grid regains focus, so RowValidating checks rows again.
        /// </summary>
        private void dtgViewForDossLettMissFactActPrev01_GotFocus(object sender, System.EventArgs e)
        {
            gbLeaveDtgGridFactActPrevFrm = false;
        }

        /// <summary>
        /// Marks that focus has left the grid. While this flag is set, RowValidating skips the line
        /// check and does not cancel.
        /// </summary>
        private void dtgViewForDossLettMissFactActPrev01_Leave(object sender, System.EventArgs e)
        {
            gbLeaveDtgGridFactActPrevFrm = true;
        }

        /// <summary>
        /// Checks a row before the current row changes. The check is skipped while focus is outside
        /// the grid or while the grid is being loaded. LettMiss09 tests the row at args.RowIndex.
        /// On failure the move is cancelled and the cursor is placed on column lNoZoneInError of
        /// that row, which the test leaves in the budget structure.
        /// </summary>
        private void dtgViewForDossLettMissFactActPrev01_RowValidating(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs args)
        {
            // Raised for the whole handler and lowered at its end whatever the outcome.
            // CellValidated reads it and skips its per-cell processing while the row check is in
            // progress.
            gbRowValidatingDtgGridFactActPrevFrm = true;

            if (!(gbLeaveDtgGridFactActPrevFrm) && !(gbLoadDataGridFactActPrevFrm))
            {
                BillingDAO.ConstantsTypes.StruMissionBudget struMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
                BillingDAO.ConstantsTypes.StruGestionMissDossPriberel struGestionMissDossPriberel;
                struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

                TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);

                if (!(ClassesDAO.LettMiss09.bTesterOneLineForForDossLettMissFactActPrev01(ref struMissionBudget, ref struGestionMissDossPriberel, args.RowIndex, true)))
                {
                    // Cancelling keeps the failing row current, so the user cannot move to another
                    // row until the line passes the test.
                    args.Cancel = true;
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridFactActPrev, args.RowIndex, struMissionBudget.lNoZoneInError, true);
                }
            }
            gbRowValidatingDtgGridFactActPrevFrm = false;
        }

        /// <summary>
        /// Passes the validated cell (row and column index) to LettMiss09 for per-cell processing.
        /// It does nothing while RowValidating is running.
        /// </summary>
        private void dtgViewForDossLettMissFactActPrev01_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (!(gbRowValidatingDtgGridFactActPrevFrm))
            {
                BillingDAO.ConstantsTypes.StruMissionBudget struMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
                BillingDAO.ConstantsTypes.StruGestionMissDossPriberel struGestionMissDossPriberel;

                // The new-row placeholder at the bottom of the grid holds no entered line, so the
                // handler returns before looking up the selected node or filling the budget.
                if (((BillingDAO.Libraries.CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                    return;

                struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

                TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);
                ClassesDAO.LettMiss09.dtgViewForDossLettMissFactActPrevCellValidated01(ref struMissionBudget, ref struGestionMissDossPriberel, e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Shared by double-click and right-click. It opens the LettMiss09 choice windows for the
        /// clicked cell only when the grid is not ReadOnly. The mouse event args are forwarded
        /// unchanged with the row and column index.
        /// </summary>
        private void appelFenetresChoixForDossLettMissFactActPrev01Frm(int lRowIndexArg, int iColumnIndexArg, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (!(dtgGridFactActPrev.ReadOnly))
            {
                BillingDAO.ConstantsTypes.StruMissionBudget struMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
                BillingDAO.ConstantsTypes.StruGestionMissDossPriberel struGestionMissDossPriberel;
                struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

                TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);
                ClassesDAO.LettMiss09.AppelFenetresChoixForDossLettMissFactActPrev01(ref struMissionBudget, ref struGestionMissDossPriberel, lRowIndexArg, iColumnIndexArg, e);
            }
        }

        private void dtgViewForDossLettMissFactActPrev01_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for the column-header row, so header double-clicks are ignored. A
            // double-click with any mouse button opens the choice windows.
            if (e.RowIndex >= 0)
                appelFenetresChoixForDossLettMissFactActPrev01Frm(e.RowIndex, e.ColumnIndex, e);
        }

        private void dtgViewForDossLettMissFactActPrev01_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // Only the right button opens the choice windows on a single click, so left clicks
            // keep normal selection and editing.
            if (e.RowIndex >= 0 && e.Button == System.Windows.Forms.MouseButtons.Right)
                appelFenetresChoixForDossLettMissFactActPrev01Frm(e.RowIndex, e.ColumnIndex, e);
        }

        /// <summary>
        /// Permet d'ajouter une ligne au tableau des activités prévues du dossier de la mission sélectionnée.
        /// </summary>
        private void cmdAjoutOneLineFactActPrev_Click(object sender, EventArgs e)
        {
            // The budget structure is filled before the add call because the helper reads it and
            // may update its key fields.
            BillingDAO.ConstantsTypes.StruMissionBudget struMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel struGestionMissDossPriberel;
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);

            // Au retour du programme, récupérer les valeurs des champs clés qui peuvent avoir étées modifiées (utilisées plus loin dans le programme).
            if (ClassesDAO.LettMiss09.bAddOneLineInDataGridPriberelWithStruOneLineLettMissFactActPrev(ref struMissionBudget, ref struGestionMissDossPriberel))
            {
                // Copied only when the add reports success. On failure the form field keeps its
                // previous value.
                gvlNoEnregPrdVpdForAddActivitesPriberelFrm = struMissionBudget.vlNoEnregPrdVpdForActivitesPriberelAdd;
            }
        }

        /// <summary>
        /// Permet de supprimer la ligne du dossier de la mission sélectionnée.
        /// </summary>
        private void cmdDelOneLineFactActPrev_Click(object sender, EventArgs e)
        {
            // Deletes the current line through LettMiss09. Unlike the clear-all button, this
            // handler does not reload the grid afterwards.
            BillingDAO.ConstantsTypes.StruMissionBudget struMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel struGestionMissDossPriberel;
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);

            ClassesDAO.LettMiss09.SuppressionLigWithStruOneLineLettMissFactActPrev(ref struMissionBudget, ref struGestionMissDossPriberel);
        }
        /// <summary>
        /// Both row tooltips are delegated to DataGridView01 so all grids share the same add/remove
        /// texts.
        /// </summary>
        private void cmdAjoutOneLineFactActPrev_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }
        private void cmdDelOneLineFactActPrev_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }
        /// <summary>
        /// Same balloon tooltip setup as the export button: 150 ms initial delay and a 1500 ms
        /// display time.
        /// </summary>
        private void cmdRazAllLinesFactActPrev_MouseHover(object sender, System.EventArgs e)
        {
            ToolTip infoBulle = new ToolTip();
            infoBulle.IsBalloon = true;
            infoBulle.ToolTipTitle = "Supprimer les activités prévues de la mission";
            infoBulle.AutomaticDelay = 150;
            infoBulle.SetToolTip((Control)sender, "Supprimer toutes les activités prévues de la mission");
        }
        /// <summary>
        /// Redisplays the list. SetEnableAfterSelectionMission is called with false before
        /// LoadGridFactActPrevFrm refills the grid from the structures just built.
        /// </summary>
        private void cmdReafficherListeFactActPrev_Click(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruMissionBudget  struMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel struGestionMissDossPriberel;
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);

            SetEnableAfterSelectionMission(ref struMissionBudget, ref struGestionMissDossPriberel, false);
            LoadGridFactActPrevFrm(ref struMissionBudget, ref struGestionMissDossPriberel);
        }
        /// <summary>
        /// Removes every planned-activity line through LettMiss09. It then reloads the grid from
        /// the same structures so the emptied list is shown immediately.
        /// </summary>
        private void cmdRazAllLinesFactActPrev_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruMissionBudget  struMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel struGestionMissDossPriberel;
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);
            ClassesDAO.LettMiss09.SuppressionAllLinesWithStruOneLineLettMissFactActPrev(ref struMissionBudget, ref struGestionMissDossPriberel);

            LoadGridFactActPrevFrm(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        #endregion

        #region "BUDGET / BUDGET_GLOBAL_PRIBEREL"
        /// <summary>
        /// Creates the overall-budget grid with the same layout, shared handlers and rights rule as
        /// the activity grid. Its row checks, cell processing and choice windows go to LettMiss05
        /// instead of LettMiss09.
        /// </summary>
        private void AddDataGridPriberelGlobalFrm()
        {
            dtgGridBudgetGlobalPriberel = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

            this.Controls.Add(dtgGridBudgetGlobalPriberel);
            panelDataGridPriberelGlobal.Controls.Add(dtgGridBudgetGlobalPriberel);

            dtgGridBudgetGlobalPriberel.Dock = DockStyle.Fill;
            dtgGridBudgetGlobalPriberel.Location = new Point(2, 2);
            dtgGridBudgetGlobalPriberel.Margin = new Padding(3, 3, 3, 3);
            dtgGridBudgetGlobalPriberel.Size = new System.Drawing.Size(700, 550);

            dtgGridBudgetGlobalPriberel.CurrentCellDirtyStateChanged += new System.EventHandler(this.dtgGrid_CurrentCellDirtyStateChanged);

            dtgGridBudgetGlobalPriberel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dtgDataGridView_PreviewKeyDown);
            dtgGridBudgetGlobalPriberel.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgDataGridView_CellLeave);
            dtgGridBudgetGlobalPriberel.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgDataGridView_CellFormatting);
            dtgGridBudgetGlobalPriberel.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dtgDataGridView_CellParsing);

            // Read-only users get none of these handlers, so no budget line is checked or edited
            // through this grid.
            if (!(gStrDroitsCollPriberel.bDroitsLectureSeulePriberelFrm))
            {
                dtgGridBudgetGlobalPriberel.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgViewForDossLettMissPriberelGlob01_CellValidated);
                dtgGridBudgetGlobalPriberel.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgViewForDossLettMissPriberelGlob01_CellMouseClick);
                dtgGridBudgetGlobalPriberel.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgViewForDossLettMissPriberelGlob01_CellMouseDoubleClick);

                dtgGridBudgetGlobalPriberel.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dtgViewForDossLettMissPriberelGlob01_RowValidating);
                dtgGridBudgetGlobalPriberel.Leave += new System.EventHandler(this.dtgViewForDossLettMissPriberelGlob01_Leave);
                dtgGridBudgetGlobalPriberel.GotFocus += new System.EventHandler(this.dtgViewForDossLettMissPriberelGlob01_GotFocus);
            }
        }

        /// <summary>
        /// This flag belongs to the budget grid alone, so focus on one grid does not affect
        /// validation on the other.
        /// </summary>
        private void dtgViewForDossLettMissPriberelGlob01_GotFocus(object sender, System.EventArgs e)
        {
            gbLeaveDtgGridPriberelGlobFrm = false;
        }

        /// <summary>
        /// While set, RowValidating on the budget grid skips its check and never cancels.
        /// </summary>
        private void dtgViewForDossLettMissPriberelGlob01_Leave(object sender, System.EventArgs e)
        {
            gbLeaveDtgGridPriberelGlobFrm = true;
        }

        /// <summary>
        /// Same sequence as the activity grid, with LettMiss05 as the tester. Validation is skipped
        /// when focus has left the grid or the grid is loading. On failure the row change is
        /// cancelled and the cursor is set on lNoZoneInError.
        /// </summary>
        private void dtgViewForDossLettMissPriberelGlob01_RowValidating(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs args)
        {
            // CellValidated on this grid checks this flag to stay idle while a row check is
            // running. The flag is cleared at the end whatever the outcome.
            gbRowValidatingDtgGridPriberelGlobFrm = true;

            if (!(gbLeaveDtgGridPriberelGlobFrm) && !(gbLoadDataGridPriberelGlobFrm))
            {
                BillingDAO.ConstantsTypes.StruMissionBudget struMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
                BillingDAO.ConstantsTypes.StruGestionMissDossPriberel struGestionMissDossPriberel;
                struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

                TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);

                if (!(ClassesDAO.LettMiss05.bTesterOneLineForDossLettMissPriberelGlob(ref struMissionBudget, ref struGestionMissDossPriberel, args.RowIndex, true)))
                {
                    args.Cancel = true;
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridBudgetGlobalPriberel, args.RowIndex, struMissionBudget.lNoZoneInError, true);
                }
            }
            gbRowValidatingDtgGridPriberelGlobFrm = false;
        }

        /// <summary>
        /// Per-cell processing for the budget grid. It is skipped during row validation and on the
        /// new-row placeholder. Otherwise it calls LettMiss05 with the validated row and column.
        /// </summary>
        private void dtgViewForDossLettMissPriberelGlob01_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (!(gbRowValidatingDtgGridPriberelGlobFrm))
            {
                BillingDAO.ConstantsTypes.StruMissionBudget struMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
                BillingDAO.ConstantsTypes.StruGestionMissDossPriberel struGestionMissDossPriberel;

                if (((BillingDAO.Libraries.CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                    return;

                struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

                TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);
                ClassesDAO.LettMiss05.dtgViewForLettMissPriberelGlobCellValidated01(ref struMissionBudget, ref struGestionMissDossPriberel, e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Opens the LettMiss05 choice windows for the clicked cell unless the budget grid is
        /// ReadOnly. The clicked row, column and mouse args are passed through.
        /// </summary>
        private void appelFenetresChoixForDossLettMissPriberelGlob01Frm(int lRowIndexArg, int iColumnIndexArg, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (!(dtgGridBudgetGlobalPriberel.ReadOnly))
            {
                BillingDAO.ConstantsTypes.StruMissionBudget struMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
                BillingDAO.ConstantsTypes.StruGestionMissDossPriberel struGestionMissDossPriberel;
                struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

                TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);
                ClassesDAO.LettMiss05.AppelFenetresChoixForLettMissPriberelGlob01(ref struMissionBudget, ref struGestionMissDossPriberel, lRowIndexArg, iColumnIndexArg, e);
            }
        }

        /// <summary>
        /// Header double-clicks (RowIndex -1) are ignored.
        /// </summary>
        private void dtgViewForDossLettMissPriberelGlob01_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
                appelFenetresChoixForDossLettMissPriberelGlob01Frm(e.RowIndex, e.ColumnIndex, e);
        }

        /// <summary>
        /// Single clicks act only with the right button, as on the activity grid.
        /// </summary>
        private void dtgViewForDossLettMissPriberelGlob01_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.Button == System.Windows.Forms.MouseButtons.Right)
                appelFenetresChoixForDossLettMissPriberelGlob01Frm(e.RowIndex, e.ColumnIndex, e);
        }

        /// <summary>
        /// Permet d'ajouter une ligne au tableau du budget du dossier de la mission sélectionnée.
        /// </summary>
        private void cmdAjoutOneLinePriberelGlobalPriberel_Click(object sender, EventArgs e)
        {
            // The add helper works on the freshly filled budget structure and reports success as a
            // boolean.
            BillingDAO.ConstantsTypes.StruMissionBudget struMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel struGestionMissDossPriberel;
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);

            // Au retour du programme, récupérer les valeurs des champs clés qui peuvent avoir étées modifiées (utilisées plus loin dans le programme).
            if (ClassesDAO.LettMiss05.bAddOneLineInDataGridPriberelWithStruOneLineLettMissPriberelGlob(ref struMissionBudget, ref struGestionMissDossPriberel))
            {
                // On success the collaborator code chosen for the new line is kept in a form
                // field. A failed add leaves that field unchanged.
                gvszCodeCollaboVpdForAddActivitesPriberelFrm = struMissionBudget.vszCodeCollaboVpdForActivitesPriberelAdd;
            }
        }

        /// <summary>
        /// Permet de supprimer la ligne du dossier de la mission sélectionnée.
        /// </summary>
        private void cmdDelOneLinePriberelGlobalPriberel_Click(object sender, EventArgs e)
        {
            // Deletes the current budget line through LettMiss05. This handler does not reload the
            // grid afterwards.
            BillingDAO.ConstantsTypes.StruMissionBudget struMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel struGestionMissDossPriberel;
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);

            ClassesDAO.LettMiss05.SuppressionLigForLettMissPriberelGlobWithStruOneLineLettMissPriberelGlob(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        private void cmdAjoutOneLinePriberelGlobalPriberel_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }
        private void cmdDelOneLinePriberelGlobalPriberel_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }
        private void cmdRazPriberelGlobalPriberel_MouseHover(object sender, System.EventArgs e)
        {
            ToolTip infoBulle = new ToolTip();
            infoBulle.IsBalloon = true;
            infoBulle.ToolTipTitle = "Supprimer le budget de la lettre de mission";
            infoBulle.AutomaticDelay = 150;
            infoBulle.SetToolTip((Control)sender, "Supprimer tout le budget de la lettre de mission");
        }

        /// <summary>
        /// Redisplays the budget. It resets the enabled state with
        /// SetEnableAfterSelectionMission(false) and then reloads the grid.
        /// </summary>
        private void cmdReafficherListePriberelGlobalPriberel_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruMissionBudget  struMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel struGestionMissDossPriberel;
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);

            SetEnableAfterSelectionMission(ref struMissionBudget, ref struGestionMissDossPriberel, false);
            LoadGridPriberelGlobFrm(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        /// <summary>
        /// Clears the whole budget. The deletion goes through the LettMiss04 routine with the scope
        /// argument below.
        /// </summary>
        private void cmdRazPriberelGlobalPriberel_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruMissionBudget  struMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel struGestionMissDossPriberel;
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);

            // "PRIBEREL_GLOBAL" tells the shared deletion routine to remove only the overall-budget
            // lines.
            ClassesDAO.LettMiss04.SuppressionAllLinesMissBudgWithStruOneLineLettMissActDet(ref struMissionBudget, ref struGestionMissDossPriberel, "PRIBEREL_GLOBAL");
            // Reloaded after the deletion so the grid no longer shows the removed lines.
            LoadGridPriberelGlobFrm(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        /// <summary>
        /// Balloon tooltip with the same 150 ms delay setup as the other buttons.
        /// </summary>
        private void cmdCalcValorPriberelGlobalPriberel_MouseHover(object sender, System.EventArgs e)
        {
            ToolTip infoBulle = new ToolTip();
            infoBulle.IsBalloon = true;
            infoBulle.ToolTipTitle = "Valoriser le budget de la lettre de mission";
            infoBulle.AutomaticDelay = 150;
            infoBulle.SetToolTip((Control)sender, "Valoriser le budget de la lettre de mission.");
        }

        /// <summary>
        /// Computes the budget's values. A StruRecondPriberel is filled as well, with false as its
        /// transfer flag, and both structures go to LettMiss06 together with the selected node's
        /// structure. The grid is then reloaded so the computed values appear.
        /// </summary>
        private void cmdCalcValorPriberelGlobalPriberel_Click(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruMissionBudget struMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruRecondPriberel struRecondPriberel = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel struGestionMissDossPriberel;

            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);
            TransfererDatasToStruRecondPriberelFrm(ref struRecondPriberel, false);

            ClassesDAO.LettMiss06.ValoriserBudgetLettreMission(ref struMissionBudget, ref struRecondPriberel, ref struGestionMissDossPriberel, true);
            LoadGridPriberelGlobFrm(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        #endregion

        #region "CONTROLES / ONGLET_OBLIGATION_LEGALES"
        /// <summary>
        /// Creates the legal-obligations grid. It reacts to CellValueChanged instead of the
        /// CellValidated/RowValidating pair. It has no row check, no mouse handlers and no focus
        /// flags.
        /// </summary>
        private void AddDataGridObligLegalesFrm()
        {
            dtgGridObligLegales = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

            this.Controls.Add(dtgGridObligLegales);
            panelDataGridObligationsLegales.Controls.Add(dtgGridObligLegales);

            dtgGridObligLegales.Dock = DockStyle.Fill;
            dtgGridObligLegales.Location = new Point(2, 2);
            dtgGridObligLegales.Margin = new Padding(3, 3, 3, 3);
            dtgGridObligLegales.Size = new System.Drawing.Size(700, 550);

            dtgGridObligLegales.CurrentCellDirtyStateChanged += new System.EventHandler(this.dtgGrid_CurrentCellDirtyStateChanged);
            
            dtgGridObligLegales.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dtgDataGridView_PreviewKeyDown);
            dtgGridObligLegales.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgDataGridView_CellLeave);
            dtgGridObligLegales.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgDataGridView_CellFormatting);
            dtgGridObligLegales.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dtgDataGridView_CellParsing);

            if (!(gStrDroitsCollPriberel.bDroitsLectureSeulePriberelFrm))
            {
                // Every committed value change on this grid goes straight to LettMiss03, so there
                // is no row-level check before leaving a line.
                dtgGridObligLegales.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgViewForObligLegales01_CellValueChanged);
            }
        }

        /// <summary>
        /// Skipped entirely while the grid is being loaded. gbDoCellValueChangedOnOlg blocks nested
        /// calls if the helper's own cell changes raise this event again. The new-row placeholder
        /// is ignored, but the flag is still restored afterwards.
        /// </summary>
        private void dtgViewForObligLegales01_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (!(gbLoadDataGridObligLegalesFrm))
            {
                if (gbDoCellValueChangedOnOlg)
                {
                    gbDoCellValueChangedOnOlg = false;      // Empêcher que le CellValueChanged soit appelé avant la fin du programme.

                    BillingDAO.ConstantsTypes.StruMissionBudget struMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
                    BillingDAO.ConstantsTypes.StruGestionMissDossPriberel struGestionMissDossPriberel;

                    if (!(((BillingDAO.Libraries.CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow))
                    {
                        struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

                        // Passes false to TransfererDatasToStruMissionBudgetFrm, where every other
                        // handler in this form passes true. Keep that difference in mind when
                        // aligning the calls.
                        TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, false);
                        ClassesDAO.LettMiss03.dtgViewForLettMissObligLegalesCellValueChanged01(ref struMissionBudget, ref struGestionMissDossPriberel, e.RowIndex, e.ColumnIndex);
                    }

                    gbDoCellValueChangedOnOlg = true;       // Permettre que le CellValueChanged soit appelé après la fin du programme.
                }
            }
        }
        #endregion

        #region "CONTROLES / LISTE_MISSIONS"
        /// <summary>
        /// Creates the mission-list grid with only the shared display handlers. No editing handler
        /// is attached, whatever the user's rights.
        /// </summary>
        private void AddDataGridLstMissionFrm()
        {
            dtgGridLstMission = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);
            
            this.Controls.Add(dtgGridLstMission);
            panelDataGridLstMission.Controls.Add(dtgGridLstMission);

            dtgGridLstMission.Dock = DockStyle.Fill;
            dtgGridLstMission.Location = new Point(2, 2);
            dtgGridLstMission.Margin = new Padding(3, 3, 3, 3);
            dtgGridLstMission.Size = new System.Drawing.Size(700, 550);

            dtgGridLstMission.CurrentCellDirtyStateChanged += new System.EventHandler(this.dtgGrid_CurrentCellDirtyStateChanged);
            dtgGridLstMission.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dtgDataGridView_PreviewKeyDown);
            dtgGridLstMission.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgDataGridView_CellLeave);
            dtgGridLstMission.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgDataGridView_CellFormatting);
            dtgGridLstMission.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dtgDataGridView_CellParsing);
        }

        #endregion

        #region "VALORISATION"
        /// <summary>
        /// Creates the valuation grid. Its editing rights come from
        /// LettMiss01.bDroitModifDatasEltFacOrReglesOnLettMiss on the budget structure passed in,
        /// so the caller must have filled that structure first. There are no mouse handlers, so no
        /// choice windows open from this grid.
        /// </summary>
        private void AddDataGridValorFrm(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {
            dtgGridValor = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

            this.Controls.Add(dtgGridValor);
            panelGridValorisation.Controls.Add(dtgGridValor);

            dtgGridValor.Dock = DockStyle.Fill;
            dtgGridValor.Location = new Point(2, 2);
            dtgGridValor.Margin = new Padding(3, 3, 3, 3);
            dtgGridValor.Size = new System.Drawing.Size(700, 550);

            dtgGridValor.CurrentCellDirtyStateChanged += new System.EventHandler(this.dtgGrid_CurrentCellDirtyStateChanged);
            dtgGridValor.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dtgDataGridView_PreviewKeyDown);
            dtgGridValor.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgDataGridView_CellLeave);
            dtgGridValor.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgDataGridView_CellFormatting);
            dtgGridValor.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dtgDataGridView_CellParsing);

            // When this test fails, only the shared display handlers remain and the grid's lines
            // are never validated here.
            if (ClassesDAO.LettMiss01.bDroitModifDatasEltFacOrReglesOnLettMiss(ref strMissionBudgetArg))
            {
                dtgGridValor.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgViewForDossLettMissValor01_CellValidated);
                dtgGridValor.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dtgViewForDossLettMissValor01_RowValidating);
                dtgGridValor.Leave += new System.EventHandler(this.dtgViewForDossLettMissValor01_Leave);
                dtgGridValor.GotFocus += new System.EventHandler(this.dtgViewForDossLettMissValor01_GotFocus);
            }
        }

        /// <summary>
        /// Clears the valuation grid's leave flag when the grid regains focus.
        /// </summary>
        private void dtgViewForDossLettMissValor01_GotFocus(object sender, System.EventArgs e)
        {
            gbLeaveDtgGridValorFrm = false;
        }

        /// <summary>
        /// Marks that focus has left the valuation grid.
        /// </summary>
        private void dtgViewForDossLettMissValor01_Leave(object sender, System.EventArgs e)
        {
            gbLeaveDtgGridValorFrm = true;
        }

        /// <summary>
        /// Reloads the valuation grid only when bRechargerTableauValor is set in the budget
        /// structure. Callers can invoke it after any change and let the flag decide whether a
        /// reload happens.
        /// </summary>
        private void RechargerTableauValorMissionFrm(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            if (strMissionBudgetArg.bRechargerTableauValor)
                LoadGridValorFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
        }
        #endregion
    }

}
