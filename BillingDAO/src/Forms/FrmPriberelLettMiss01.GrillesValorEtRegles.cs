/*
 * Handles user events for three grids on the mission form: the mission valuation grid, the billing
 * rules (billing plan) grid and the invoice list grid, along with their toolbar buttons. The
 * handlers that load, edit, export or print follow one path. Each builds a fresh StruMissionBudget
 * from ArgumentsDAO and ClassesDAO, gets the selected node's StruGestionMissDossPriberel, and
 * copies the form's values into the budget with TransfererDatasToStruMissionBudgetFrm. It then
 * passes both by ref to a LettMiss or other ClassesDAO helper, and reloads the grid afterwards,
 * often only when the helper set a reload flag on the budget. No data is kept between events. Only
 * form-level boolean flags persist (leave, load and row-validating flags), and they keep the row
 * and cell validation handlers of the same grid from running into each other. The rules and
 * invoice grids are created and wired in code here, and the rules grid gets its editing handlers
 * only when the edit-rights check allows it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelLettMiss01 : System.Windows.Forms.Form
    {
        #region "Gestion Tableau de valorisation de la mission"

        /// <summary>
        /// Validates a valuation row before the grid lets the user leave it. The flag set first
        /// makes dtgViewForDossLettMissValor01_CellValidated ignore any cell validation raised
        /// while this handler runs, for instance when the current cell is moved below. Nothing is
        /// tested while gbLeaveDtgGridValorFrm or gbLoadDataGridValorFrm is set.
        /// </summary>
        private void dtgViewForDossLettMissValor01_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            gbRowValidatingDtgGridValorFrm = true;

            if (!gbLeaveDtgGridValorFrm && !gbLoadDataGridValorFrm)
            {
                StruGestionMissDossPriberel struGestionMissDossPriberel;
                // A new budget structure is built for this event and filled from the form by
                // TransfererDatasToStruMissionBudgetFrm, so the test works from the values
                // currently on screen.
                var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
                bool bTestDatasInLineForMissionValor;
                struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
                TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);

                // The row is tested by its index, but the result is acted on only after the reload
                // and the valuation recalculation. Those two steps therefore run even when the row
                // fails the test.
                bTestDatasInLineForMissionValor = ClassesDAO.LettMiss10.bTesterOneLineForValorMiss(ref struMissionBudget, ref struGestionMissDossPriberel, args.RowIndex, true);

                RechargerTableauValorMissionFrm(ref struMissionBudget, ref struGestionMissDossPriberel);

                RecalculValorisationAndLoadGridEltFacFrm(ref struMissionBudget, ref struGestionMissDossPriberel);

                // The row is held only when the test failed and the helper did not ask for a
                // reload. Example: a failed test with bRechargerTableauValor false cancels the row
                // change and moves the current cell back to the row; the same failure with the
                // flag true lets the user leave the row.
                if (!bTestDatasInLineForMissionValor && !struMissionBudget.bRechargerTableauValor)
                {
                    args.Cancel = true;
                    // lNoZoneInError is read from the budget after the test and passed as the
                    // column index, so the current cell lands on the zone the test reported.
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridValor, args.RowIndex, struMissionBudget.lNoZoneInError, true);
                }
            }

            // Cleared whatever the outcome, so cell validations raised after this handler are
            // processed again.
            gbRowValidatingDtgGridValorFrm = false;
        }

        /// <summary>
        /// Applies one edited valuation cell to the mission data. It does nothing while the row
        /// validation of this grid is running, and it skips the new-row placeholder at the bottom
        /// of the grid.
        /// </summary>
        private void dtgViewForDossLettMissValor01_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Pas de traitement si la validation de ligne est en cours
            if (!gbRowValidatingDtgGridValorFrm)
            {
                StruGestionMissDossPriberel struGestionMissDossPriberel;
                var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
                var argDtgGrid = (CustomDataGridView)sender;
                if (!argDtgGrid.Rows[e.RowIndex].IsNewRow)
                {
                    struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
                    TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);

                    // The edited cell's row and column indexes go to the helper. The reload and
                    // recalculation that follow are the same steps, in the same order, as in the
                    // row validation.
                    ClassesDAO.LettMiss10.dtgViewForLettMissValorCellValidated01(ref struMissionBudget, ref struGestionMissDossPriberel, e.RowIndex, e.ColumnIndex);

                    // Je recharge le tableau au cas où une Ligne est inversée après un tri
                    RechargerTableauValorMissionFrm(ref struMissionBudget, ref struGestionMissDossPriberel);

                    RecalculValorisationAndLoadGridEltFacFrm(ref struMissionBudget, ref struGestionMissDossPriberel);
                }
            }
        }

        /// <summary>
        /// Adds a valuation line through the helper and then recalculates. Unlike the delete and
        /// clear buttons, it calls no reload of the valuation grid.
        /// </summary>
        private void cmdAjoutOneLineValorisation_Click(object sender, EventArgs e)
        {
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);

            ClassesDAO.LettMiss10.bAddOneLineInDataGridPriberelWithStruOneLineLettMissValor(ref struMissionBudget, ref struGestionMissDossPriberel);
            // CanFocus is false when the grid is hidden or disabled, so focus is moved only when
            // the grid can accept it.
            if (dtgGridValor.CanFocus)
            {
                this.ActiveControl = dtgGridValor;
            }

            RecalculValorisationAndLoadGridEltFacFrm(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        /// <summary>
        /// Deletes the selected valuation line, then reloads and recalculates in the same order as
        /// the cell and row validation handlers.
        /// </summary>
        private void cmdDelOneLineValorisation_Click(object sender, EventArgs e)
        {
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);

            ClassesDAO.LettMiss10.SuppressionLigForMissionWithStruOneLineLettMissValor(ref struMissionBudget, ref struGestionMissDossPriberel);

            RechargerTableauValorMissionFrm(ref struMissionBudget, ref struGestionMissDossPriberel);
            RecalculValorisationAndLoadGridEltFacFrm(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        /// <summary>
        /// Both hover handlers take their balloon text from DataGridView01, so the add and remove
        /// buttons of the valuation and rules grids show the same wording.
        /// </summary>
        private void cmdAjoutOneLineValorisation_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdDelOneLineValorisation_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        /// <summary>
        /// Clears every valuation line. LoadGridValorFrm is called directly rather than through
        /// RechargerTableauValorMissionFrm, and the valuation is then recalculated.
        /// </summary>
        private void cmdRazAllLinesValorisation_Click(object sender, EventArgs e)
        {
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);
            ClassesDAO.LettMiss10.SuppressionRazAllLinesDossLettMissValor(ref struMissionBudget, ref struGestionMissDossPriberel);

            // Je recharge le tableau au cas où il n'y a plus de lignes dans la grille
            LoadGridValorFrm(ref struMissionBudget, ref struGestionMissDossPriberel);
            RecalculValorisationAndLoadGridEltFacFrm(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        /// <summary>
        /// Refreshes the valuation grid. SetEnableAfterSelectionMission runs first so control
        /// states match the selected mission before LoadGridValorFrm refills the grid; no
        /// recalculation follows.
        /// </summary>
        private void cmdReafficherGridValor_Click(object sender, EventArgs e)
        {
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);
            SetEnableAfterSelectionMission(ref struMissionBudget, ref struGestionMissDossPriberel);
            LoadGridValorFrm(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        /// <summary>
        /// Each hover creates a new ToolTip, makes it a balloon with a 150 ms automatic delay and
        /// attaches the French title and text to the hovered control. The other hover handlers
        /// below that do not go through DataGridView01 use the same pattern.
        /// </summary>
        private void cmdReafficherGridValor_MouseHover(object sender, EventArgs e)
        {
            var toolTip1 = new System.Windows.Forms.ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.ToolTipTitle = "Réafficher le tableau";
            toolTip1.AutomaticDelay = 150;
            toolTip1.SetToolTip((Control)sender, "Réafficher les éléments de valorisation de la mission");
        }

        #endregion

        #region "Events grid Regles de Facturation"

        /// <summary>
        /// Builds the rules grid in code. The grid is added to the form's Controls and then to
        /// panelDataGridRegles. Adding a control to a new parent in WinForms removes it from the
        /// old one, so the grid ends up inside the panel. With Dock set to Fill, the panel's layout
        /// sets the grid's bounds, replacing the location and size assigned below.
        /// </summary>
        private void AddDataGridReglesFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            dtgGridRegles = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

            Controls.Add(dtgGridRegles);
            panelDataGridRegles.Controls.Add(dtgGridRegles);

            dtgGridRegles.Dock = DockStyle.Fill;
            var location = default(Point);
            location.X = 2;
            location.Y = 2;

            dtgGridRegles.Location = location;
            var margin = default(Padding);
            margin.Bottom = 3;
            margin.Left = 3;
            margin.Right = 3;
            margin.Top = 3;

            dtgGridRegles.Margin = margin;
            var size = default(Size);
            size.Width = 700;
            size.Height = 550;

            dtgGridRegles.Size = size;


            // These display and keyboard handlers are wired for every user. Two CellFormatting
            // handlers are attached and run in subscription order: the shared
            // dtgDataGridView_CellFormatting first, then the rules-specific one.
            dtgGridRegles.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGridRegles.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGridRegles.CellLeave += dtgDataGridView_CellLeave;
            dtgGridRegles.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGridRegles.CellFormatting += dtgViewForDossLettMissRegles01_CellFormatting;
            dtgGridRegles.CellParsing += dtgDataGridView_CellParsing;
            // Validation, click, focus and row-validation handlers are attached only when
            // bDroitModifDatasEltFacOrReglesOnLettMiss allows changes. Without them, edits in the
            // grid never reach the validation handlers below, and gbLeaveDtgGridReglesFrm is never
            // updated by this grid.
            if (ClassesDAO.LettMiss01.bDroitModifDatasEltFacOrReglesOnLettMiss(ref strMissionBudgetArg))
            {
                dtgGridRegles.CellValidated += dtgViewForDossLettMissRegles01_CellValidated;
                dtgGridRegles.CellMouseClick += dtgViewForDossLettMissRegles01_CellMouseClick;
                dtgGridRegles.CellMouseDoubleClick += dtgViewForDossLettMissRegles01_CellMouseDoubleClick;
                dtgGridRegles.RowValidating += dtgViewForDossLettMissRegles01_RowValidating;
                dtgGridRegles.Leave += dtgViewForDossLettMissRegles01_Leave;
                dtgGridRegles.GotFocus += dtgViewForDossLettMissRegles01_GotFocus;
            }
        }

        private void dtgViewForDossLettMissRegles01_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Rules cell formatting is delegated, with the form's grid field passed by ref
            // together with the sender and event arguments.
            ClassesDAO.LettMiss07.dtgGridReglesLettMiss_CellFormatting(ref dtgGridRegles, sender, e);
        }

        private void dtgViewForDossLettMissRegles01_GotFocus(object sender, EventArgs e)
        {
            // GotFocus clears the leave flag and Leave sets it, so the rules row validation is
            // skipped between a Leave and the next GotFocus.
            gbLeaveDtgGridReglesFrm = false;
        }

        private void dtgViewForDossLettMissRegles01_Leave(object sender, EventArgs e)
        {
            gbLeaveDtgGridReglesFrm = true;
        }

        /// <summary>
        /// Reloads the rules grid only when the helper called just before set
        /// bRechargerTableauPlanFact; otherwise the grid is left unchanged.
        /// </summary>
        private void RechargerTableauPlanFactMissionFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Recharge le tableau après modification d'une ligne du plan de facturation
            if (strMissionBudgetArg.bRechargerTableauPlanFact)
                LoadGridReglesFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
        }

        /// <summary>
        /// Same guard and flag pattern as the valuation row validation, applied to the rules grid.
        /// Validation is skipped between Leave and GotFocus and while gbLoadDataGridReglesFrm is
        /// set, and the flag set first silences the rules CellValidated handler. Unlike the
        /// valuation grid, no recalculation step follows.
        /// </summary>
        private void dtgViewForDossLettMissRegles01_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            gbRowValidatingDtgGridReglesFrm = true;

            if (!gbLeaveDtgGridReglesFrm && !gbLoadDataGridReglesFrm)
            {
                StruGestionMissDossPriberel struGestionMissDossPriberel;
                var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
                bool bTestDatasInLineForMissionValor;
                struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
                TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);
                // The billing-plan line test runs with bMsgErreurAffArg set to true, and its
                // result is acted on only after the optional reload.
                bTestDatasInLineForMissionValor = ClassesDAO.LettMiss07.bTesterOneLineForForPlanFactReg(ref struMissionBudget, ref struGestionMissDossPriberel, args.RowIndex, bMsgErreurAffArg: true);

                // Je recharge le tableau au cas où une Ligne est inversée après un tri
                RechargerTableauPlanFactMissionFrm(ref struMissionBudget, ref struGestionMissDossPriberel);

                // As in the valuation grid, a failed row is held only when no reload was flagged.
                // With bRechargerTableauPlanFact true, the user may leave the row even though the
                // test failed.
                if (!bTestDatasInLineForMissionValor && !struMissionBudget.bRechargerTableauPlanFact)
                {
                    args.Cancel = true;
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridRegles, args.RowIndex, struMissionBudget.lNoZoneInError, true);
                }
            }

            gbRowValidatingDtgGridReglesFrm = false;
        }

        /// <summary>
        /// Takes plain indexes so that both the CellValidated event and the deferred
        /// percentage-click call can validate a cell. It passes the indexes to the helper and
        /// reloads the grid if the helper flagged it.
        /// </summary>
        private void dtgViewForDossLettMissRegles01_CellValidated(int lRowIndexArg, int lColumnIndexArg)
        {
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);

            ClassesDAO.LettMiss07.dtgViewForLettMissReglesCellValidated01(ref struMissionBudget, ref struGestionMissDossPriberel, lRowIndexArg, lColumnIndexArg);
            RechargerTableauPlanFactMissionFrm(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        /// <summary>
        /// Ignores cell validations raised during the rules row validation and those of the new-row
        /// placeholder, then forwards the event's indexes to the index-based overload.
        /// </summary>
        private void dtgViewForDossLettMissRegles01_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (!gbRowValidatingDtgGridReglesFrm)
            {
                var argDtgGrid = (CustomDataGridView)sender;
                if (!argDtgGrid.Rows[e.RowIndex].IsNewRow)
                {
                    dtgViewForDossLettMissRegles01_CellValidated(e.RowIndex, e.ColumnIndex);
                }
            }
        }

        /// <summary>
        /// Shared by the right-click and double-click handlers. Nothing happens while
        /// dtgGridRegles.ReadOnly is true; otherwise the choice windows are opened for the given
        /// row and column.
        /// </summary>
        private void appelFenetresChoixForDossLettMissRegles01Frm(int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)

        {
            if (!dtgGridRegles.ReadOnly)
            {
                StruGestionMissDossPriberel struGestionMissDossPriberel;
                var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
                struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
                TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);
                ClassesDAO.LettMiss07.AppelFenetresChoixForLettMissRegles01(ref struMissionBudget, ref struGestionMissDossPriberel, lRowIndexArg, iColumnIndexArg);

                // Recharger le tableau après modif d'une ligne effectuée par les fenêtres de choix
                RechargerTableauPlanFactMissionFrm(ref struMissionBudget, ref struGestionMissDossPriberel);

            }
        }

        /// <summary>
        /// Row index -1 is the column header row, so double-clicks on headers are ignored.
        /// </summary>
        private void dtgViewForDossLettMissRegles01_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForDossLettMissRegles01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        // Validation différée après un clic sur la colonne pourcentage
        private delegate void AfterClickOnColDossLettMissRegChkPourcentageNew();

        /// <summary>
        /// Runs from the queued percentage-click call. It validates whichever cell is current when
        /// it runs, reading CurrentRow and CurrentCell rather than the indexes of the original
        /// click.
        /// </summary>
        private void AfterClickOnColDossLettMissRegChkPourcentageNewFrm()
        {
            dtgViewForDossLettMissRegles01_CellValidated(dtgGridRegles.CurrentRow.Index, dtgGridRegles.CurrentCell.ColumnIndex);
        }

        /// <summary>
        /// A right-click on any data row opens the choice windows. Any other button on column 11
        /// does not validate at once: BeginInvoke posts the delegate to the grid's message queue,
        /// so validation runs only after this handler and the grid's own click processing have
        /// returned. Header clicks (row -1) are ignored.
        /// </summary>
        private void dtgViewForDossLettMissRegles01_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)

        {
            if (e.RowIndex >= 0)
            {
                // Clic droit
                if (e.Button == MouseButtons.Right)
                {
                    appelFenetresChoixForDossLettMissRegles01Frm(e.RowIndex, e.ColumnIndex, e);
                }
                // Col Pourcentage
                else if (e.ColumnIndex == 11)
                {
                    var dtgargDTGView = (CustomDataGridView)sender;

                    AfterClickOnColDossLettMissRegChkPourcentageNew AfterClickOnColDossLettMissRegChkPourcentageNewDeleg = AfterClickOnColDossLettMissRegChkPourcentageNewFrm;
                    dtgargDTGView.BeginInvoke(AfterClickOnColDossLettMissRegChkPourcentageNewDeleg);
                }
            }
        }

        /// <summary>
        /// Adds a rules line and focuses the grid when it can accept focus. No reload follows,
        /// unlike the delete button.
        /// </summary>
        private void cmdAjoutOneLineRegle_Click(object sender, EventArgs e)
        {
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);
            ClassesDAO.LettMiss07.bAddOneLineInDataGridPriberelWithStruOneLineLettMissRegles(ref struMissionBudget, ref struGestionMissDossPriberel);

            if (dtgGridRegles.CanFocus)
            {
                this.ActiveControl = dtgGridRegles;
            }
        }

        /// <summary>
        /// Deletes the selected rules line and reloads the grid only if the helper set
        /// bRechargerTableauPlanFact.
        /// </summary>
        private void cmdDelOneLineRegle_Click(object sender, EventArgs e)
        {
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);

            ClassesDAO.LettMiss07.SuppressionLigForMissBudgPriberelGlobWithStruOneLineLettMissRegles(ref struMissionBudget, ref struGestionMissDossPriberel);

            RechargerTableauPlanFactMissionFrm(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        private void cmdAjoutOneLineRegle_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdDelOneLineRegle_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        /// <summary>
        /// Clears every rules line. LoadGridReglesFrm is then called unconditionally instead of
        /// going through the flag check in RechargerTableauPlanFactMissionFrm.
        /// </summary>
        private void cmdRazPlanFacturation_Click(object sender, EventArgs e)
        {
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);
            ClassesDAO.LettMiss07.SuppressionRazAllLinesDossLettMissRegles(ref struMissionBudget, ref struGestionMissDossPriberel);

            // Je recharge le tableau au cas où il n'y a plus de lignes dans la grille
            LoadGridReglesFrm(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        /// <summary>
        /// Same order as the valuation refresh: control states are set first, then
        /// LoadGridReglesFrm refills the grid.
        /// </summary>
        private void cmdReafficherPlanFacturation_Click(object sender, EventArgs e)
        {
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);
            SetEnableAfterSelectionMission(ref struMissionBudget, ref struGestionMissDossPriberel);
            LoadGridReglesFrm(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        /// <summary>
        /// Builds the mission context and hands it to the Excel export of billing elements; the
        /// form does nothing more afterwards.
        /// </summary>
        private void cmdExportExcelPlanFact_Click(object sender, EventArgs e)
        {
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);
            ClassesDAO.Missions04.LancerExportExcelElementFacturationWithStruMissionBudget(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        private void cmdExportExcelPlanFact_MouseHover(object sender, EventArgs e)
        {
            var toolTip1 = new System.Windows.Forms.ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.ToolTipTitle = "Exporter vers Excel";
            toolTip1.AutomaticDelay = 150;
            toolTip1.SetToolTip((Control)sender, "Exporter vers Excel le plan de facturation de la mission");
        }

        /// <summary>
        /// Builds the mission context and starts printing the billing plan, passing false as the
        /// last argument.
        /// </summary>
        private void cmdImprimerPlanFact_Click(object sender, EventArgs e)
        {
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);

            ClassesDAO.PlanFacturation01.LancerEditerPlanFacturationWithStruMissionBudget(ref struMissionBudget, ref struGestionMissDossPriberel, false);
        }

        private void cmdImprimerPlanFact_MouseHover(object sender, EventArgs e)
        {
            var toolTip1 = new System.Windows.Forms.ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.ToolTipTitle = "Imprimer";
            toolTip1.AutomaticDelay = 150;
            toolTip1.SetToolTip((Control)sender, "Imprimer le plan de facturation de la mission");
        }

        private void cmdAideGridPlanFacturation_Click(object sender, EventArgs e)
        {
            // Shows the billing-plan grid help with both flags true; unlike the other buttons, no
            // mission context is built.
            ClassesDAO.ModelesBudgets01.cmdAideGridPlanFacturationAff(true, true);
        }

        #endregion

        #region "Events grid Export Excel export Coala"

        /// <summary>
        /// Builds the invoice list grid the same way as the rules grid: added to the form and then
        /// the panel, and docked to fill. Its click and double-click handlers are always wired, and
        /// no cell or row validation handler is attached.
        /// </summary>
        private void AddDataGridLstFactFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            dtgGridLstFact = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

            Controls.Add(dtgGridLstFact);
            panelDataGridLstFact.Controls.Add(dtgGridLstFact);

            dtgGridLstFact.Dock = DockStyle.Fill;
            var location = default(Point);
            location.X = 2;
            location.Y = 2;

            dtgGridLstFact.Location = location;
            var margin = default(Padding);
            margin.Bottom = 3;
            margin.Left = 3;
            margin.Right = 3;
            margin.Top = 3;

            dtgGridLstFact.Margin = margin;
            var size = default(Size);
            size.Width = 700;
            size.Height = 550;

            dtgGridLstFact.Size = size;

            dtgGridLstFact.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGridLstFact.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGridLstFact.CellLeave += dtgDataGridView_CellLeave;
            dtgGridLstFact.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGridLstFact.CellFormatting += dtgViewForDossLettMissLstFact01_CellFormatting;
            dtgGridLstFact.CellParsing += dtgDataGridView_CellParsing;
            dtgGridLstFact.CellMouseClick += dtgViewForDossLettMissLstFact01_CellMouseClick;
            dtgGridLstFact.CellMouseDoubleClick += dtgViewForDossLettMissLstFact01_CellMouseDoubleClick;
        }

        private void dtgViewForDossLettMissLstFact01_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Copies each column's tooltip onto the cells of columns 9 to 13 as they are
            // formatted, leaving header cells (row -1) and other columns unchanged. Example:
            // formatting row 4, column 12 sets Rows[4].Cells[12].ToolTipText to
            // Columns[12].ToolTipText.
            var dtgargDTGView = (CustomDataGridView)sender;

            if (e.RowIndex < 0)
                return;

            // The five cases run the same statement, so the order of the cases does not change the
            // result.
            switch (e.ColumnIndex)
            {
                case 9:
                    {
                        dtgargDTGView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgargDTGView.Columns[e.ColumnIndex].ToolTipText;
                        break;
                    }

                case 12:
                    {
                        dtgargDTGView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgargDTGView.Columns[e.ColumnIndex].ToolTipText;
                        break;
                    }

                case 13:
                    {
                        dtgargDTGView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgargDTGView.Columns[e.ColumnIndex].ToolTipText;
                        break;
                    }

                case 10:
                    {
                        dtgargDTGView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgargDTGView.Columns[e.ColumnIndex].ToolTipText;
                        break;
                    }

                case 11:
                    {
                        dtgargDTGView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgargDTGView.Columns[e.ColumnIndex].ToolTipText;
                        break;
                    }
            }
        }

        #region "Gestion menu context en double clic ou right clic et binding sur Datagrids Export Coala"

        // Routine commune aux variantes clic droit et double clic
        private void appelFenetresChoixForDossLettMissLstFact01Frm(int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)

        {

            // Unlike the rules grid version, there is no read-only check here. The mouse event
            // arguments are forwarded to the helper together with the cell indexes.
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);

            ClassesDAO.LettMiss11.AppelFenetresChoixForLettMissLstFact01(ref struMissionBudget, ref struGestionMissDossPriberel, lRowIndexArg, iColumnIndexArg, e);

            // Recharger le tableau dans sa totalité après changement de facture
            if (struMissionBudget.bRechargerTableauLstFact)
            {
                // Reloads through the same helper used by LoadGridLstFactFrm, but without calling
                // SetEnableAfterSelectionMission first.
                ClassesDAO.LettMiss11.ChargerTableauGeneriqueForDossLettMissLstFact(ref struMissionBudget, ref struGestionMissDossPriberel);
            }
        }

        private void dtgViewForDossLettMissLstFact01_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicks on the header row (index -1) are ignored.
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForDossLettMissLstFact01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        /// <summary>
        /// Only right-clicks on data rows open the choice windows; other buttons do nothing in this
        /// grid.
        /// </summary>
        private void dtgViewForDossLettMissLstFact01_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Clic droit
                if (e.Button == MouseButtons.Right)
                {
                    appelFenetresChoixForDossLettMissLstFact01Frm(e.RowIndex, e.ColumnIndex, e);
                }
            }
        }

        /// <summary>
        /// Deletes the selected invoice through the helper. The list is reloaded only when the
        /// helper set bRechargerTableauLstFact, the same reload the choice windows use.
        /// </summary>
        private void cmdDelOneLineLstFact_Click(object sender, EventArgs e)
        {
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);

            ClassesDAO.LettMiss11.SuppressionLigForLettMissGridLstFact(ref struMissionBudget, ref struGestionMissDossPriberel);

            // Recharger le tableau dans sa totalité après changement de facture
            if (struMissionBudget.bRechargerTableauLstFact)
            {
                ClassesDAO.LettMiss11.ChargerTableauGeneriqueForDossLettMissLstFact(ref struMissionBudget, ref struGestionMissDossPriberel);
            }
        }

        /// <summary>
        /// Shared by the lock and unlock buttons. The processing code they pass (19 from the lock
        /// button, 20 from the unlock button) is forwarded unchanged to the helper, and the list is
        /// reloaded when bRechargerTableauLstFact is set.
        /// </summary>
        private void VerrouillerDeverrouillerOneFactureFrm(int iTypeTraitementArg)
        {
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);

            ClassesDAO.LettMiss11.VerrouillerDeverrouillerLigForLettMissGridLstFact(ref struMissionBudget, ref struGestionMissDossPriberel, iTypeTraitementArg);

            // Recharger le tableau dans sa totalité après changement de facture
            if (struMissionBudget.bRechargerTableauLstFact)
            {
                ClassesDAO.LettMiss11.ChargerTableauGeneriqueForDossLettMissLstFact(ref struMissionBudget, ref struGestionMissDossPriberel);
            }
        }

        private void cmdDeverrouOneLineLstFact_Click(object sender, EventArgs e)
        {
            VerrouillerDeverrouillerOneFactureFrm(20);
        }

        private void cmdVerrouOneLineLstFact_Click(object sender, EventArgs e)
        {
            VerrouillerDeverrouillerOneFactureFrm(19);
        }

        private void cmdDelOneLineLstFact_MouseHover(object sender, EventArgs e)
        {
            var toolTip1 = new System.Windows.Forms.ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.ToolTipTitle = "Supprimer une facture";
            toolTip1.AutomaticDelay = 150;
            toolTip1.SetToolTip((Control)sender, "Supprimer la facture sélectionnée dans le tableau");
        }

        /// <summary>
        /// Adds an invoice through the helper. Unlike delete, lock and unlock, this handler checks
        /// no reload flag and does not reload the list.
        /// </summary>
        private void cmdAjoutOneLineLstFact_Click(object sender, EventArgs e)
        {
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);

            ClassesDAO.LettMiss11.AddOnefactureForLettMissGridLstFact(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        private void cmdDeverrouOneLineLstFact_MouseHover(object sender, EventArgs e)
        {
            var toolTip1 = new System.Windows.Forms.ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.ToolTipTitle = "Déverrouiller une facture";
            toolTip1.AutomaticDelay = 150;
            toolTip1.SetToolTip((Control)sender, "Déverrouiller une facture ou un prélèvement hors facture.");
        }

        private void cmdVerrouOneLineLstFact_MouseHover(object sender, EventArgs e)
        {
            var toolTip1 = new System.Windows.Forms.ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.ToolTipTitle = "Verrouiller une facture";
            toolTip1.AutomaticDelay = 150;
            toolTip1.SetToolTip((Control)sender, "Verrouiller une facture ou un prélèvement hors facture.");
        }

        private void cmdAjoutOneLineLstFact_MouseHover(object sender, EventArgs e)
        {
            var toolTip1 = new System.Windows.Forms.ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.ToolTipTitle = "Ajouter une facture";
            toolTip1.AutomaticDelay = 150;
            toolTip1.SetToolTip((Control)sender, "Ajouter une facture, un acompte ou un prélèvement hors facture.");
        }

        #endregion

        /// <summary>
        /// Fully reloads the invoice list: control states are set from the selected mission first,
        /// then the helper refills the grid. Used by chkAfficherAllFacturesInGridLstFact and the
        /// refresh button.
        /// </summary>
        private void LoadGridLstFactFrm()
        {
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);

            SetEnableAfterSelectionMission(ref struMissionBudget, ref struGestionMissDossPriberel);

            ClassesDAO.LettMiss11.ChargerTableauGeneriqueForDossLettMissLstFact(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        private void chkAfficherAllFacturesInGridLstFact_CheckStateChanged(object eventSender, EventArgs eventArgs)
        {
            // While gbLoadDatasOnFrm is set, a change of the check state does not reload the list.
            if (!gbLoadDatasOnFrm)
            {
                LoadGridLstFactFrm();
            }
        }

        private void cmdReafficherLstFact_Click(object sender, EventArgs e)
        {
            LoadGridLstFactFrm();
        }

        private void cmdReafficherLstFact_MouseHover(object sender, EventArgs e)
        {
            var toolTip1 = new System.Windows.Forms.ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.ToolTipTitle = "Réafficher le tableau";
            toolTip1.AutomaticDelay = 150;
            toolTip1.SetToolTip((Control)sender, "Réafficher la liste des factures du dossier");
        }

        /// <summary>
        /// Builds the mission context and starts the Excel export of the invoice list.
        /// </summary>
        private void cmdExportExcelLstFact_Click(object sender, EventArgs e)
        {
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            var struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget);
            ClassesDAO.LettMiss11.LancerExportExcelListesFacturesWithStruMissionBudget(ref struMissionBudget, ref struGestionMissDossPriberel);
        }

        private void cmdExportExcelLstFact_MouseHover(object sender, EventArgs e)
        {
            var toolTip1 = new System.Windows.Forms.ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.ToolTipTitle = "Exporter vers Excel";
            toolTip1.AutomaticDelay = 150;
            toolTip1.SetToolTip((Control)sender, "Exporter vers Excel la liste des factures du dossier");
        }

        private void cmdImprimerLstFact_Click(object sender, EventArgs e)
        {
            // Delegates to ImprimerListeFacturesFrm without building a mission context in this
            // handler.
            ImprimerListeFacturesFrm();
        }

        private void cmdImprimerLstFact_MouseHover(object sender, EventArgs e)
        {
            var toolTip1 = new System.Windows.Forms.ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.ToolTipTitle = "Imprimer";
            toolTip1.AutomaticDelay = 150;
            toolTip1.SetToolTip((Control)sender, "Imprimer la liste des factures du dossier");
        }

        #endregion
    }
}
