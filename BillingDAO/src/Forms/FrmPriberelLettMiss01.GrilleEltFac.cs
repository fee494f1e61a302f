/*
 * Builds the billing-elements grid of the form at run time and handles its events and the buttons
 * around it. AddDataGridEltFacFrm creates the CustomDataGridView, places it in panelDataGridEltFac
 * and attaches shared handlers that forward to DataGridView01. Editing handlers are attached only
 * when the rights check on the mission budget passes. Most editing handlers follow one path: get
 * the selected node structure, build a fresh StruMissionBudget, fill it from the form, call a
 * ClassesDAO routine, then reload the grid if that routine set bRechargerTableauEltFac. Three
 * form-level flags (focus left, load in progress, row validation running) keep row and cell
 * validation from running while the grid loads or while the other check is under way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using System.Data.SqlClient;
using BillingDAO.Forms;
using ADODB;
using Microsoft.VisualBasic.CompilerServices;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelLettMiss01
    {
        /// <summary>
        /// Ajouter une grille pour gérer les éléments de facturation
        /// </summary>
        private void AddDataGridEltFacFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            // The grid receives the same ArgumentsDAO and ClassesDAO objects the form uses for its
            // data calls.
            dtgGridEltsFact = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            this.Controls.Add(dtgGridEltsFact);
            // A WinForms control has a single parent, so this second Add moves the grid from the
            // form's own controls into the panel.
            panelDataGridEltFac.Controls.Add(dtgGridEltsFact);
            // Dock Fill makes the grid take the panel's client area, so the location and size set
            // below are overridden by the panel's bounds.
            dtgGridEltsFact.Dock = DockStyle.Fill;
            dtgGridEltsFact.Location = new Point(2, 2);
            dtgGridEltsFact.Margin = new Padding(3);
            dtgGridEltsFact.Size = new Size(700, 550);
            dtgGridEltsFact.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGridEltsFact.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGridEltsFact.CellLeave += dtgDataGridView_CellLeave;
            dtgGridEltsFact.CellFormatting += dtgDataGridView_CellFormatting;
            // Handlers run in subscription order, so the grid-specific tooltip formatting runs
            // after the shared formatting handler.
            dtgGridEltsFact.CellFormatting += dtgViewForDossLettMissEltFac01_CellFormatting; // spécifique à la grille concernée
            dtgGridEltsFact.CellParsing += dtgDataGridView_CellParsing;
            // Without modification rights, none of the handlers below is attached. The grid then
            // shows data, but cells and rows are not validated, clicks open no choice window, and
            // the focus flag is never changed by this grid.
            if (ClassesDAO.LettMiss01.bDroitModifDatasEltFacOrReglesOnLettMiss(ref strMissionBudgetArg))
            {
                dtgGridEltsFact.CellValidated += dtgViewForDossLettMissEltFac01_CellValidated;
                dtgGridEltsFact.CellMouseClick += dtgViewForDossLettMissEltFac01_CellMouseClick;
                dtgGridEltsFact.CellMouseDoubleClick += dtgViewForDossLettMissEltFac01_CellMouseDoubleClick;
                dtgGridEltsFact.RowValidating += dtgViewForDossLettMissEltFac01_RowValidating;
                dtgGridEltsFact.Leave += dtgViewForDossLettMissEltFac01_Leave;
                dtgGridEltsFact.GotFocus += dtgViewForDossLettMissEltFac01_GotFocus;
            }
        }

        /// <summary>
        /// Formatage de la grille
        /// </summary>
        private void dtgViewForDossLettMissEltFac01_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var dtgElementsFacturation = (CustomDataGridView)sender;
            if (e.RowIndex < 0)
                return;

            // Columns 6, 17, 18 and 19 copy the column's tooltip onto each cell. For example, a
            // cell at row 3, column 18 shows the same tooltip as its column header. Other columns
            // keep their own cell tooltips.
            switch (e.ColumnIndex)
            {
                case 6:
                    {
                        dtgElementsFacturation.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgElementsFacturation.Columns[e.ColumnIndex].ToolTipText;
                        break;
                    }
                case 18:
                    {
                        dtgElementsFacturation.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgElementsFacturation.Columns[e.ColumnIndex].ToolTipText;
                        break;
                    }
                case 19:
                    {
                        dtgElementsFacturation.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgElementsFacturation.Columns[e.ColumnIndex].ToolTipText;
                        break;
                    }
                case 17:
                    {
                        dtgElementsFacturation.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgElementsFacturation.Columns[e.ColumnIndex].ToolTipText;
                        break;
                    }
            }
        }

        /// <summary>
        /// Nous avons regagné le focus sur la grille
        /// </summary>
        private void dtgViewForDossLettMissEltFac01_GotFocus(object sender, EventArgs e)
        {
            // Clearing this flag lets RowValidating run its line check again.
            gbLeaveDtgGridEltsFactFrm = false;
        }

        /// <summary>
        /// Nous venons de perdre le focus sur la grille
        /// </summary>
        private void dtgViewForDossLettMissEltFac01_Leave(object sender, EventArgs e)
        {
            // While this flag is true, RowValidating skips its line check.
            gbLeaveDtgGridEltsFactFrm = true;
        }

        /// <summary>
        /// RAZ et recharger la grille des ELTFAC 
        /// </summary>
        private void RechargerTableauEltFacMissionFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bAppelFromCellValidatedArg)
        {
            // A reload happens only when the DAO routine called just before set
            // bRechargerTableauEltFac on the structure. The boolean is passed through so
            // LoadGridEltFacFrm knows whether the call came from a validation event.
            if (strMissionBudgetArg.bRechargerTableauEltFac)
            {
                LoadGridEltFacFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, bAppelFromCellValidatedArg);
            }
        }

        /// <summary>
        /// Contrôler la ligne avant de la quitter
        /// </summary>
        private void dtgViewForDossLettMissEltFac01_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {

            // Set for the whole handler so CellValidated returns without running its own check
            // while the row is being tested.
            gbRowValidatingDtgGridEltsFactFrm = true;
            // No check runs when focus has left the grid or while the grid is being loaded.
            if (!gbLeaveDtgGridEltsFactFrm && !gbLoadDataGridEltFacFrm)
            {
                // The structures are rebuilt from the current form state on each validation
                // instead of being kept between events.
                var StruGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
                var strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
                // Tests the single line at the row being left and may update it. The three
                // trailing flags are passed as-is to the DAO routine.
                bool bTesterAndUpdate = ClassesDAO.LettMiss08.bTesterOneLineForDossLettMissEltFac(
                    ref strMissionBudget, ref StruGestionMissDossPriberel, args.RowIndex, true, false, true);
                // The reload can happen even when the test failed.
                RechargerTableauEltFacMissionFrm(ref strMissionBudget, ref StruGestionMissDossPriberel, true);
                // Leaving the row is cancelled only when the test failed and no reload was
                // requested. A failed test that asked for a reload lets the user move on.
                if (!bTesterAndUpdate && !strMissionBudget.bRechargerTableauEltFac)
                {
                    args.Cancel = true;
                    // Keeps the user on the row and moves the current cell to the column reported
                    // in lNoZoneInError.
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridEltsFact, args.RowIndex, strMissionBudget.lNoZoneInError, true);
                }
            }

            // Reset so later CellValidated events are processed again.
            gbRowValidatingDtgGridEltsFactFrm = false;
        }

        /// <summary>
        /// Contrôle des données 
        /// </summary>
        private void dtgViewForDossLettMissEltFac01_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Skipped during row validation and during loading, so one edit is not checked twice
            // or while rows are being filled.
            if (!gbRowValidatingDtgGridEltsFactFrm && !gbLoadDataGridEltFacFrm)
            {
                var strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
                // The placeholder row for new entries holds no data to check.
                if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }

                var StruGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
                // Validates the single cell given by row and column index. The DAO routine decides
                // through the structure whether the grid must be reloaded.
                ClassesDAO.LettMiss08.dtgViewForLettMissEltFacCellValidated01(ref strMissionBudget, ref StruGestionMissDossPriberel, e.RowIndex, e.ColumnIndex);
                RechargerTableauEltFacMissionFrm(ref strMissionBudget, ref StruGestionMissDossPriberel, true);
            }
        }

        /// <summary>
        /// Appeler les fenêtres de choix
        /// </summary>
        private void appelFenetresChoixForDossLettMissEltFac01Frm(int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            // A read-only grid opens no choice window.
            if (!dtgGridEltsFact.ReadOnly)
            {
                var StruGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
                var strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
                ClassesDAO.LettMiss08.AppelFenetresChoixForLettMissEltFac01(ref strMissionBudget, ref StruGestionMissDossPriberel, lRowIndexArg, iColumnIndexArg, e);
                // Passes false for the validation-origin flag, unlike the validation handlers.
                RechargerTableauEltFacMissionFrm(ref strMissionBudget, ref StruGestionMissDossPriberel, false);
            }
        }

        private void dtgViewForDossLettMissEltFac01_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A row index of -1 is the column header row, which has no data to choose for.
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForDossLettMissEltFac01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        private void dtgViewForDossLettMissEltFac01_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A single click opens choices only with the right button. A left-button double-click
            // is handled above.
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            {
                appelFenetresChoixForDossLettMissEltFac01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        /// <summary>
        /// Réafficher le tableau des éléments de facturation
        /// </summary>
        private void cmdReafficherEltFac_Click(object sender, EventArgs e)
        {
            var StruGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            var strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
            // Resets the form's enabled state for the selected mission before reloading.
            SetEnableAfterSelectionMission(ref strMissionBudget, ref StruGestionMissDossPriberel, false);
            // Calls LoadGridEltFacFrm directly, so the grid is reloaded whatever the value of
            // bRechargerTableauEltFac.
            LoadGridEltFacFrm(ref strMissionBudget, ref StruGestionMissDossPriberel, false);
        }

        private void cmdReafficherEltFac_MouseHover(object sender, EventArgs e)
        {
            // Sets a balloon tooltip on the hovered control, with AutomaticDelay set to 150
            // milliseconds.
            new ToolTip { IsBalloon = true, ToolTipTitle = "Réafficher le tableau", AutomaticDelay = 150 }.SetToolTip((Control)sender, "Réafficher les éléments de facturation de la mission");
        }

        /// <summary>
        /// Exporter le tableau des éléments de facturation
        /// </summary>
        private void cmdExportExcelEltFac_Click(object sender, EventArgs e)
        {
            var StruGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            var strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
            // Export and print share one editing routine. Only the mode string passed last
            // differs: "XL" here, "E" for printing.
            ClassesDAO.ElementsFacturation02.LancerEditerEltFacWithStruMissionBudget(ref strMissionBudget, ref StruGestionMissDossPriberel, "XL");
        }

        private void cmdExportExcelEltFac_MouseHover(object sender, EventArgs e)
        {
            new ToolTip { IsBalloon = true, ToolTipTitle = "Exporter vers Excel", AutomaticDelay = 150 }.SetToolTip((Control)sender, "Exporter vers Excel les éléments de facturation de la mission");
        }

        /// <summary>
        /// Imprimer le tableau des éléments de facturation
        /// </summary>
        private void cmdImprimerEltFac_Click(object sender, EventArgs e)
        {
            var StruGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            var strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
            ClassesDAO.ElementsFacturation02.LancerEditerEltFacWithStruMissionBudget(ref strMissionBudget, ref StruGestionMissDossPriberel, "E");
        }

        private void cmdImprimerEltFac_MouseHover(object sender, EventArgs e)
        {
            new ToolTip { IsBalloon = true, ToolTipTitle = "Imprimer", AutomaticDelay = 150 }.SetToolTip((Control)sender, "Imprimer les éléments de facturation de la mission");
        }

        /// <summary>
        /// Ajouter une ligne
        /// </summary>
        private void cmdAjoutOneLineEltFac_Click(object sender, EventArgs e)
        {
            var StruGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            var strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
            // The grid is reloaded only when the line was actually added.
            if (ClassesDAO.LettMiss08.bAddOneLineInDataGridPriberelWithStruOneLineLettMissEltFac(ref strMissionBudget, ref StruGestionMissDossPriberel))
            {
                RechargerTableauEltFacMissionFrm(ref strMissionBudget, ref StruGestionMissDossPriberel, false);
            }
        }

        /// <summary>
        /// Supprimer une ligne
        /// </summary>
        private void cmdDelOneLineEltFac_Click(object sender, EventArgs e)
        {
            var StruGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            var strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
            // Deletion gives no result here, so the reload below depends only on the flag the
            // routine sets.
            ClassesDAO.LettMiss08.SuppressionLigForMissBudgPriberelGlobWithStruOneLineLettMissEltFac(ref strMissionBudget, ref StruGestionMissDossPriberel);
            RechargerTableauEltFacMissionFrm(ref strMissionBudget, ref StruGestionMissDossPriberel, false);
        }

        private void cmdAjoutOneLineEltFac_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdDelOneLineEltFac_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        private void cmdCalcValorEltFac_MouseHover(object sender, EventArgs e)
        {
            new ToolTip { IsBalloon = true, ToolTipTitle = "Valoriser les éléments de facturation de la mission", AutomaticDelay = 150 }.SetToolTip((Control)sender, "Valoriser les éléments de facturation de la mission.");
        }

        /// <summary>
        /// Valoriser les éléments de facturation de la mission
        /// </summary>
        private void cmdCalcValorEltFac_Click(object sender, EventArgs e)
        {
            var StruGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            var strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            var strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
            TransfererDatasToStruRecondPriberelFrm(ref strRecondPriberel, false);
            // Marks the structure for recalculation before passing it to the routine that
            // recalculates and reloads the grid.
            strMissionBudget.bRecalculValorisation = true;
            RecalculValorisationAndLoadGridEltFacFrm(ref strMissionBudget, ref StruGestionMissDossPriberel);
        }

        /// <summary>
        /// This and the following handlers are thin wrappers. They let the shared DataGridView01
        /// logic be subscribed as event handlers of this form.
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

        private void infoBulleReafficherLignesTableauPlus(object sender, EventArgs e)
        {
            DataGridView01.infoBulleReafficherLignesTableau(sender, e);
        }

        private void dtgDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            DataGridView01.dtgDataGridView_DataError(sender, e);
        }

        /// <summary>
        /// Standard designer disposal: the components container is disposed only on an explicit
        /// dispose, then the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
