/*
 * Drives the editable payment-schedule grid of an invoice-editing form and reloads the form's four
 * invoice grids: lines, schedule, annexes and deposits. Most handlers build a fresh
 * StruRecondMission, fill it from the form with
 * AffecterDatasToStruRecondMissionAfterInitializeFrm, and pass it by ref to the ClassesDAO
 * helpers. RechargerTableauAllGridsFrm then reads the reload and total flags those helpers leave
 * on strModifyFacture. Form-level flags are shared between handlers: gbLoadDataGrid*Frm is set
 * around each grid load, and gbLeaveDtgGridEcheancierFrm and gbRowValidatingDtgGridEcheancierFrm
 * tell the schedule's validation handlers when to stay idle. The remaining methods decide which
 * tabs to show, validate monetary text boxes, and enable controls from the rights checks in
 * Factures01.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    partial class FrmFactureModif01
    { 
        #region Private Procedures

        #region Grid Echeancier

        #region "Initialisation grid Echeancier"

        /// <summary>
        /// Builds the schedule grid and hosts it in panelDataGridEcheancier. Display handlers are
        /// attached unconditionally. Validation, focus-tracking and mouse handlers are attached
        /// only when bDroitModifEcheancierOnFacture grants the right, so without it edits are never
        /// checked or pushed to Factures03 from this grid.
        /// </summary>
        private void AddDataGridEcheancierFactFrm(ref StruRecondMission strRecondMissionArg)
        {

            // The grid is created here, so none of the dtgGridEcheancier handlers below can fire
            // before this method has run.
            dtgGridEcheancier = new CustomDataGridView(ArgumentsDAO, ClassesDAO) ;

            Controls.Add(dtgGridEcheancier);
            // A control has one parent at a time, so after this second Add the grid belongs to the
            // panel's collection and no longer to the form's.
            panelDataGridEcheancier.Controls.Add(dtgGridEcheancier);

            // With Dock set to Fill, the panel's layout sizes the grid to its client area while it
            // stays docked.
            dtgGridEcheancier.Dock = DockStyle.Fill;

            dtgGridEcheancier.Location = new System.Drawing.Point(2, 2);
            dtgGridEcheancier.Margin = new System.Windows.Forms.Padding(3);
            dtgGridEcheancier.Size = new System.Drawing.Size(700, 550);

            dtgGridEcheancier.CurrentCellDirtyStateChanged += new EventHandler(dtgGrid_CurrentCellDirtyStateChanged);
            dtgGridEcheancier.PreviewKeyDown += new PreviewKeyDownEventHandler(dtgDataGridView_PreviewKeyDown);
            dtgGridEcheancier.CellLeave += new DataGridViewCellEventHandler(dtgDataGridView_CellLeave);
            // Two CellFormatting handlers are subscribed: the shared one and the schedule-specific
            // one. Both run for each cell, in the order they were added.
            dtgGridEcheancier.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            dtgGridEcheancier.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgViewForEcheancier01_CellFormatting);
            dtgGridEcheancier.CellParsing += new DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);

            if (ClassesDAO!.Factures01.bDroitModifEcheancierOnFacture(ref strRecondMissionArg))
            {
                // These handlers work together. GotFocus and Leave toggle
                // gbLeaveDtgGridEcheancierFrm, RowValidating checks a whole line, and
                // CellValidated forwards single-cell edits. Each one reloads the grids afterwards.
                dtgGridEcheancier.CellValidated += new DataGridViewCellEventHandler(dtgViewForEcheancier01_CellValidated);
                dtgGridEcheancier.RowValidating += new DataGridViewCellCancelEventHandler(dtgViewForEcheancier01_RowValidating);
                dtgGridEcheancier.Leave += new EventHandler(dtgViewForEcheancier01_Leave);
                dtgGridEcheancier.GotFocus += new EventHandler(dtgViewForEcheancier01_GotFocus);
            }
            if (ClassesDAO!.Factures01.bDroitModifEcheancierOnFacture(ref strRecondMissionArg))
            {
                // A double-click or a right-click on a data cell opens the choice windows via
                // appelFenetresChoixForEcheancier01Frm.
                dtgGridEcheancier.CellMouseClick += new DataGridViewCellMouseEventHandler(dtgViewForEcheancier01_CellMouseClick);
                dtgGridEcheancier.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dtgViewForEcheancier01_CellMouseDoubleClick);
            }
        }

        /// <summary>
        /// Sets per-cell tooltips on the schedule grid. Header cells are skipped, as are all
        /// columns not listed in the switch.
        /// </summary>
        private void dtgViewForEcheancier01_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CustomDataGridView dtgGridAfficheArg = (CustomDataGridView)sender;
            int lCellFormattingColIndex = e.ColumnIndex;

            // Header rows report RowIndex -1, and Rows[-1] would throw, so they are filtered out
            // before any Rows access.
            if (e.RowIndex < 0)
                return;

            switch (lCellFormattingColIndex)
            {
                // Each of the four alert/marker columns copies its column tooltip onto the cell
                // being formatted, so every row shows the same text as the header.
                case (int)Columns.ToolTipAlertMvtEcheCol:
                    dtgGridAfficheArg.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridAfficheArg.Columns[e.ColumnIndex].ToolTipText;
                    return;
                case (int)Columns.ToolTipAlertCourrierCol:
                    dtgGridAfficheArg.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridAfficheArg.Columns[e.ColumnIndex].ToolTipText;
                    return;
                case (int)Columns.ToolTipAlertRevisionCol:
                    dtgGridAfficheArg.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridAfficheArg.Columns[e.ColumnIndex].ToolTipText;
                    return;
                case (int)Columns.ToolTipColMvtEcheCol:
                    dtgGridAfficheArg.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridAfficheArg.Columns[e.ColumnIndex].ToolTipText;
                    return;
                // This case runs on every formatting pass of a cell in the collaborator column.
                // Each pass builds a new StruRecondMission from the form and records the grid's
                // current row and column before Factures03 sets the comment tooltip.
                case (int)Columns.CodeCollaboCol:
                    {
                        StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
                        AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);

                        ClassesDAO!.Factures02.GetCurrentRowAndCurrentColumnModifyFacture(ref strRecondMission, ref strRecondMission.strModifyFacture.grdDataGridEcheancier);
                        ClassesDAO.Factures03.SetToolTipTextColEcheanceFactCommentairePrlvtNew(ref strRecondMission);
                    }
                    break;
                // The progress column is listed only to fall through with no change.
                case (int)Columns.ColAvancement:
                    break;
            }
        }

        /// <summary>
        /// Shared entry for double-click and right-click. It passes the clicked row, column and raw
        /// mouse arguments to Factures03, which decides which choice window to open.
        /// </summary>
        private void appelFenetresChoixForEcheancier01Frm(int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);

            ClassesDAO!.Factures03.AppelFenetresChoixForLstEcheancier01(ref strRecondMission, lRowIndexArg, iColumnIndexArg, e);
        }

        private void dtgViewForEcheancier01_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Controle du RowIndex
            if (e.RowIndex >= 0 )
            {
                appelFenetresChoixForEcheancier01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        private void dtgViewForEcheancier01_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Controle du RowIndex
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            {
                appelFenetresChoixForEcheancier01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        private void dtgViewForEcheancier01_GotFocus(object sender, EventArgs e)
        {
            // Clearing this flag re-enables the line check in RowValidating once the grid has
            // focus again.
            gbLeaveDtgGridEcheancierFrm = false;
        }

        private void dtgViewForEcheancier01_Leave(object sender, EventArgs e)
        {
            // While this flag is true, RowValidating skips its line check and only toggles
            // gbRowValidatingDtgGridEcheancierFrm.
            gbLeaveDtgGridEcheancierFrm = true;
        }

        /// <summary>
        /// Validates the whole row the user is leaving. The row is rejected only when the check
        /// fails and no schedule reload was requested.
        /// </summary>
        private void dtgViewForEcheancier01_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            // While this flag is true, dtgViewForEcheancier01_CellValidated does nothing, so a
            // cell event raised during this handler is not processed twice.
            gbRowValidatingDtgGridEcheancierFrm = true;
            // Skipped while the grid is losing focus or being repopulated by
            // LoadGridEcheancierFactureFrm, since rows being rebuilt are not user edits.
            if ((!gbLeaveDtgGridEcheancierFrm) & (!gbLoadDataGridEcheancierFrm))
            {
                StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);

                // bTesterOneLineForForEcheancierFact returns true when the line is valid; its
                // negation marks the row as being in error.
                bool bErrorInLineArg = !ClassesDAO!.Factures03.bTesterOneLineForForEcheancierFact(ref strRecondMission, args.RowIndex, false, true);
                // Reload runs before the error decision because the helper may set
                // bRechargerTableauEcheancier. In the Echeancier case that reload is posted with
                // BeginInvoke, not executed here.
                RechargerTableauAllGridsFrm(
                    ref strRecondMission, EnumReaffGridsOneFacture.Echeancier);

                // Example: the check fails, no reload is requested, and lNoZoneInError is 3.
                // Cancel keeps the user on the row, and the current cell moves to column 3. If a
                // reload was requested, the row is released even in error.
                if ((bErrorInLineArg) & (!strRecondMission.strModifyFacture.bRechargerTableauEcheancier))
                {
                    args.Cancel = true;
                    this.DataGridView01!.SetCurrentRowAndCurrentCell(ref dtgGridEcheancier, args.RowIndex, (int)strRecondMission.strModifyFacture.lNoZoneInError, true);
                }
            }
            // Reset on the normal path so later CellValidated events are processed again.
            gbRowValidatingDtgGridEcheancierFrm = false;
        }

        /// <summary>
        /// Forwards a single edited cell to Factures03 and then refreshes the grids according to
        /// the flags it sets. This handler is idle during row validation and during grid loads.
        /// </summary>
        private void dtgViewForEcheancier01_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if ((!gbRowValidatingDtgGridEcheancierFrm) & (!gbLoadDataGridEcheancierFrm))
            {
                StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);

                // The placeholder new row holds no schedule line yet, so nothing is forwarded for
                // it.
                if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }

                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
                ClassesDAO!.Factures03.dtgViewForEcheancierFactCellValidated01(ref strRecondMission, e.RowIndex, e.ColumnIndex);

                RechargerTableauAllGridsFrm(ref strRecondMission, EnumReaffGridsOneFacture.Echeancier);
            }
        }

        /// <summary>
        /// Exports the current invoice's schedule. Factures03 reads everything it needs from the
        /// filled StruRecondMission.
        /// </summary>
        private void cmdExportExcelEcheancier_Click(object sender, EventArgs e)
        {
            StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);

            ClassesDAO!.Factures03.LancerExportExcelEcheancierWithStruRecondMission(ref strRecondMission);
        }

        /// <summary>
        /// Each hover creates a new ToolTip bound to the button. AutomaticDelay 150 yields a 150 ms
        /// initial delay, a 1500 ms auto-pop and a 30 ms reshow delay.
        /// </summary>
        private void cmdExportExcelEcheancier_MouseHover(object sender, EventArgs e)
        {
            // Instanciates the ToolTip class with its default settings.
            ToolTip? modifyToolTip = new ToolTip();
            modifyToolTip.IsBalloon = true;
            modifyToolTip.ToolTipTitle = "Exporter vers Excel";
            modifyToolTip.AutomaticDelay = 150;
            modifyToolTip.SetToolTip((Button)sender, "Exporter vers Excel l'échéancier de la facture");
        }

        private void cmdDelOneLineEcheancier_MouseHover(object sender, EventArgs e)
        {
            // The tooltip text and appearance come from the shared DataGridView01 helper, so they
            // match other grids' delete buttons.
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }
        /// <summary>
        /// Deletes a schedule line, then refreshes with Aucun. That case reloads every grid whose
        /// flag the helper set, synchronously.
        /// </summary>
        private void cmdDelOneLineEcheancier_Click(object sender, EventArgs e)
        {
            StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);

            ClassesDAO!.Factures03.SuppressionLigForFactureWithStruOneLineEcheancier(ref strRecondMission);

            RechargerTableauAllGridsFrm(ref strRecondMission, EnumReaffGridsOneFacture.Aucun);
        }
        /// <summary>
        /// Adds a line through Factures03. No grid reload is triggered from here, so any refresh
        /// depends on the helper.
        /// </summary>
        private void cmdAddOneLineEcheancier_Click(object sender, EventArgs e)
        {
            StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);

            ClassesDAO!.Factures03.bAddOneLineInDataGridPriberelWithStruOneLineLstEcheancier(ref strRecondMission);
        }
        private void cmdAddOneLineEcheancier_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        /// <summary>
        /// Same per-hover ToolTip pattern and delays as the export button.
        /// </summary>
        private void cmdRazEcheancier_MouseHover(object sender, System.EventArgs e)
        {
            // Instanciates the ToolTip class with its default settings.
            ToolTip modifyToolTip = new ToolTip();
            modifyToolTip.IsBalloon = true;
            modifyToolTip.ToolTipTitle = "Supprimer l'échéancier";
            modifyToolTip.AutomaticDelay = 150;
            modifyToolTip.SetToolTip((Button)sender, "Supprimer l'échéancier de la facture");
        }

        /// <summary>
        /// Clears all schedule lines of the invoice. The Aucun refresh then reloads only the grids
        /// flagged by the helper.
        /// </summary>
        private void cmdRazEcheancier_Click(object sender, System.EventArgs e)
        {
            StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);

            ClassesDAO!.Factures03.SuppressionRazAllLinesEcheancierFacture(ref strRecondMission);

            // On recharge ttes les grilles
            RechargerTableauAllGridsFrm(ref strRecondMission, EnumReaffGridsOneFacture.Aucun);
        }

        /// <summary>
        /// Forces a schedule reload, passing true for bCalcMontantDernEcheanceArg as the other
        /// schedule reloads in this form do.
        /// </summary>
        private void cmdReafficherEcheancier_Click(object sender, EventArgs e)
        {
            StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);

            LoadGridEcheancierFactureFrm(ref strRecondMission, true);

        }

        private void cmdReafficherEcheancier_MouseHover(object sender, EventArgs e)
        {
            // Instanciates the ToolTip class with its default settings.
            ToolTip? modifyToolTip = new ToolTip();
            modifyToolTip.IsBalloon = true;
            modifyToolTip.ToolTipTitle = "Réafficher";
            modifyToolTip.AutomaticDelay = 150;
            modifyToolTip.SetToolTip((Button)sender, "Réafficher l'échéancier de la facture");
        }
        #endregion

        #endregion
        #region MenuStrip

        /// <summary>
        /// Opens the client account view using the entity and dossier codes from the mission tables
        /// and the invoice date.
        /// </summary>
        private void VoirCompteClientFrm()
        {
            StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);

            ClassesDAO!.BudgetsActivites03.LancerOuvrirVoirCompteClientWithArgs(
                                             ref strRecondMission.strArg,
                                             strRecondMission.strTablesMission.strDosEntite.vszDosCodeDossier,
                                             strRecondMission.strTablesMission.strDosDossier.vszDosCodeDossier,
                                             strRecondMission.strModifyFacture.strFac.vFacDate
                                           );
        }
        private void mnuVoirCompteClientToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VoirCompteClientFrm();
        }

        private void mnuImprimerLaFactureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImprimerFactureFrm();
        }

        /// <summary>
        /// Opens the grid colour dialog modally for the current user's code. All four grids are
        /// reloaded only if the dialog reports validation through gbValiderFrm.
        /// </summary>
        private void mnuChoixDesCouleursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);

            FrmChoiceColorsGrid01? frmChoixColorsGrid01 = new FrmChoiceColorsGrid01(ArgumentsDAO, ClassesDAO);

            // Filled after the dialog is created but before ShowDialog, so the user id is
            // available to the dialog.
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
            frmChoixColorsGrid01.gszCodeCollaboFrm = strRecondMission.strArg.GetUserIdCoalaFrm();
            frmChoixColorsGrid01.ShowDialog();

            if (frmChoixColorsGrid01.gbValiderFrm)
            {
                LoadAllGridsFactureFrm(ref strRecondMission);
            }
        }

        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
        #region Test des zones

        /// <summary>
        /// Decides whether the computed-instalments tab is shown. It is shown when schedule records
        /// already exist, or when the invoice is neither a credit note nor a deposit invoice.
        /// Example: a credit note with no schedule rows gives false.
        /// </summary>
        private bool bAfficherOngletEcheancesCalculeesFrm(ref StruRecondMission strRecondMissionArg)
        {
            bool bAfficherOngletEcheancesCalculeesFrm;

            // An existing schedule wins over the invoice type, so a schedule already stored for a
            // credit note or deposit invoice still gets the tab.
            if (ClassesDAO!.Factures01.bExisteEnregInFactureEcheancierWithStruRecondMission(strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, true))
            {
                bAfficherOngletEcheancesCalculeesFrm = true;
            }
            else if ((!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAvoir)) &&
                     (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAcompte)))
            {
                bAfficherOngletEcheancesCalculeesFrm = true;
            }
            else
            {
                bAfficherOngletEcheancesCalculeesFrm = false;
            }

            return bAfficherOngletEcheancesCalculeesFrm;
        }

        /// <summary>
        /// Same rule as the schedule tab, but keyed on old-style deposit data from
        /// bExisteDatasAcompteOldFacture. This one is public, unlike its siblings.
        /// </summary>
        public bool bAfficherOngletAcompteOldFactureFrm(ref StruRecondMission strRecondMissionArg)
        {
            bool bAfficherOngletAcompteOldFactureFrm;

            if (ClassesDAO!.Factures01.bExisteDatasAcompteOldFacture(ref strRecondMissionArg))
            {
                bAfficherOngletAcompteOldFactureFrm = true;
            }
            else if ((!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAvoir)) &&
                     (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAcompte)))
            {
                bAfficherOngletAcompteOldFactureFrm = true;
            }
            else
            {
                bAfficherOngletAcompteOldFactureFrm = false;
            }

            return bAfficherOngletAcompteOldFactureFrm;
        }

        /// <summary>
        /// Shows the foreign-currency tab when a currency label or a non-zero conversion rate is
        /// stored, or when the invoice is flagged as entered in foreign currency. Null values count
        /// as empty or zero.
        /// </summary>
        private bool bAfficherOngletDeviseEtrangereFactureFrm(ref StruRecondMission strRecondMissionArg)
        {
            bool bAfficherOngletDeviseEtrangereFactureFrm;

            // Example: label empty and rate 1.25 gives true on the second test; label empty and
            // rate null gives zero, which falls through to the entry flag.
            if ((ClassesDAO!.CopyLibrary.szNullVide(strRecondMissionArg.strModifyFacture.strFac.vszFacLibelleDeviseEtrangere) != "") ||
                (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strFac.vlfFacTauxConversionDeviseEtrangere) != 0d))
            {
                bAfficherOngletDeviseEtrangereFactureFrm = true;
            }
            else if (strRecondMissionArg.strModifyFacture.bFactureSaisieDeviseEtrangere)
            {
                bAfficherOngletDeviseEtrangereFactureFrm = true;
            }
            else
            {
                bAfficherOngletDeviseEtrangereFactureFrm = false;
            }

            return bAfficherOngletDeviseEtrangereFactureFrm;
        }

        #region Test des zones onglet acomptes
        private void txtAcompteMontant_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Validates the deposit amount as a positive monetary value with two decimals; the
            // shared library handles the text box through the ref.
            ClassesDAO!.Library.OnEventValidatingTextBoxMonetaireDeuxDecimales(
                ref txtAcompteMontant, EnumValidatingTxtMonetaire.MontantPositif);
        }

        private void txtTauxConversionDeviseEtrangere_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The decimal count for the conversion rate comes from the library, not from a
            // literal, so every rate field shares one precision rule.
            ClassesDAO!.Library.OnEventValidatingTextBoxReal(ref txtTauxConversionDeviseEtrangere,
                                                              EnumValidatingTxtMonetaire.MontantPositif, ClassesDAO.Library.lRenvNbreDecimalesForTauxConversionDevise());
        }
        #endregion
        #region Test des zones onglet Prlvt
        private void txtFacImputationAvoirPrlvt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The credit-note imputation amount is validated as a negative monetary value, the
            // opposite sign rule from the deposit amount.
            ClassesDAO!.Library.OnEventValidatingTextBoxMonetaireDeuxDecimales(ref txtFacImputationAvoirPrlvt,
                                                                                EnumValidatingTxtMonetaire.MontantNegatif);
        }
        #endregion
        #endregion
        #region Load data Grids
        /// <summary>
        /// Loads the schedule grid with gbLoadDataGridEcheancierFrm held true, so RowValidating and
        /// CellValidated ignore the events raised while rows are rebuilt.
        /// </summary>
        private void LoadGridEcheancierFactureFrm(ref StruRecondMission strRecondMissionArg, bool bCalcMontantDernEcheanceArg)
        {
            gbLoadDataGridEcheancierFrm = true;
            ClassesDAO!.Factures03.ChargerTableauGeneriqueForEcheancierFact(ref strRecondMissionArg, bCalcMontantDernEcheanceArg);
            gbLoadDataGridEcheancierFrm = false;
        }

        /// <summary>
        /// Same load-flag bracket for the annexes grid.
        /// </summary>
        private void LoadGridAnnexesFactureFrm(ref StruRecondMission strRecondMissionArg)
        {
            gbLoadDataGridAnnexesFrm = true;
            ClassesDAO!.Factures04.ChargerTableauGeneriqueForLstAnnexes(ref strRecondMissionArg);
            gbLoadDataGridAnnexesFrm = false;
        }

        /// <summary>
        /// Same load-flag bracket for the invoice-lines grid.
        /// </summary>
        private void LoadGridLignesFactureFactureFrm(ref StruRecondMission strRecondMissionArg)
        {
            gbLoadDataGridLstLignesFactFrm = true;
            ClassesDAO!.Factures02.ChargerTableauGeneriqueForLstLigneFact(ref strRecondMissionArg);
            gbLoadDataGridLstLignesFactFrm = false;
        }

        /// <summary>
        /// Same load-flag bracket for the deposits grid.
        /// </summary>
        private void LoadGridAcomptesFactureFrm(ref StruRecondMission strRecondMissionArg)
        {
            gbLoadDataGridLstAcomptesFrm = true;
            ClassesDAO!.Factures06.ChargerTableauGeneriqueForLstAcomptes(ref strRecondMissionArg);
            gbLoadDataGridLstAcomptesFrm = false;
        }

        /// <summary>
        /// Reloads the four grids in a fixed order. The schedule is loaded with false for
        /// bCalcMontantDernEcheanceArg, unlike the other schedule reloads here.
        /// </summary>
        private void LoadAllGridsFactureFrm(ref StruRecondMission strRecondMissionArg)
        {
            LoadGridLignesFactureFactureFrm(ref strRecondMissionArg);
            LoadGridEcheancierFactureFrm(ref strRecondMissionArg, false);
            LoadGridAnnexesFactureFrm(ref strRecondMissionArg);
            LoadGridAcomptesFactureFrm(ref strRecondMissionArg);
        }

        #endregion
        #region Load Datagrids 02

        /// <summary>
        /// Deferred reload of the lines grid, run through BeginInvoke. It captures the current
        /// cell, reloads, then puts the cursor back on the same row and column.
        /// </summary>
        private void LoadGridLignesFactureFacture02Frm()
        {
            StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);

            // The position must be read before the reload, because reloading rebuilds the rows and
            // loses the current cell.
            ClassesDAO!.Factures02.GetCurrentRowAndCurrentColumnModifyFacture(ref strRecondMission, ref strRecondMission.strModifyFacture.grdDataGridLigFact);

            LoadGridLignesFactureFactureFrm(ref strRecondMission);

            DataGridView01!.SetCurrentRowAndCurrentCell(ref dtgGridLignesFact, strRecondMission.strModifyFacture.lRowIndexCurrentCell,
                                strRecondMission.strModifyFacture.lColumnIndexCurrentCell, true);
        }

        /// <summary>
        /// Deferred reload of the deposits grid that keeps the current row and column, like the
        /// lines variant.
        /// </summary>
        private void LoadGridAcomptesFacture02Frm()
        {
            StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);

            ClassesDAO!.Factures02.GetCurrentRowAndCurrentColumnModifyFacture(ref strRecondMission, ref strRecondMission.strModifyFacture.grdDataGridAcomptes);

            LoadGridAcomptesFactureFrm(ref strRecondMission);

            DataGridView01!.SetCurrentRowAndCurrentCell(ref dtgGridAcomptes, strRecondMission.strModifyFacture.lRowIndexCurrentCell,
                                strRecondMission.strModifyFacture.lColumnIndexCurrentCell, true);
        }

        /// <summary>
        /// Deferred reload of the schedule grid that keeps the current cell; it recalculates with
        /// true like the other user-triggered schedule reloads.
        /// </summary>
        private void LoadGridEcheancierFacture02Frm()
        {
            StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);

            ClassesDAO!.Factures02.GetCurrentRowAndCurrentColumnModifyFacture(ref strRecondMission, ref strRecondMission.strModifyFacture.grdDataGridEcheancier);

            LoadGridEcheancierFactureFrm(ref strRecondMission, true);

            DataGridView01!.SetCurrentRowAndCurrentCell(ref dtgGridEcheancier, strRecondMission.strModifyFacture.lRowIndexCurrentCell,
                                strRecondMission.strModifyFacture.lColumnIndexCurrentCell, true);
        }

        /// <summary>
        /// Deferred reload of the annexes grid that keeps the current cell.
        /// </summary>
        private void LoadGridAnnexesFacture02Frm()
        {
            StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);

            ClassesDAO!.Factures02.GetCurrentRowAndCurrentColumnModifyFacture(ref strRecondMission, ref strRecondMission.strModifyFacture.grdDataGridAnnexes);

            LoadGridAnnexesFactureFrm(ref strRecondMission);

            DataGridView01!.SetCurrentRowAndCurrentCell(ref dtgGridAnnexes, strRecondMission.strModifyFacture.lRowIndexCurrentCell,
                                strRecondMission.strModifyFacture.lColumnIndexCurrentCell, true);
        }
        #endregion
        #region Reafficher Data Grids et Datas fac partie basse
        /// <summary>
        /// Refreshes grids from the flags on strModifyFacture. The enum names the grid whose event
        /// triggered the refresh. That grid's reload is posted with BeginInvoke through a 02
        /// variant, and the other flagged grids reload immediately; Aucun reloads everything
        /// synchronously.
        /// </summary>
        private void RechargerTableauAllGridsFrm(ref StruRecondMission strRecondMissionArg,
                                                  EnumReaffGridsOneFacture enumReaffGridsOneFactureArg)
        {

            // These locals record which grids were reloaded in this call, so totals are recomputed
            // only for those grids.
            bool bReaffGridEcheancierArg = false;
            bool bReaffGridLignesFactArg = false;
            bool bReaffGridAcomptesArg = false;

            switch (enumReaffGridsOneFactureArg)
            {
                #region Cas Aucun
                // No originating grid, so nothing needs deferring and every flagged grid reloads
                // synchronously without cursor restore.
                case EnumReaffGridsOneFacture.Aucun:
                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauLignesFactures)
                    {
                        LoadGridLignesFactureFactureFrm(ref strRecondMissionArg);
                        bReaffGridLignesFactArg = true;
                    }

                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauEcheancier)
                    {
                        LoadGridEcheancierFactureFrm(ref strRecondMissionArg, true);
                        bReaffGridEcheancierArg = true;
                    }
                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauAnnexes)
                    {
                        LoadGridAnnexesFactureFrm(ref strRecondMissionArg);
                    }
                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauAcomptes)
                    {
                        LoadGridAcomptesFactureFrm(ref strRecondMissionArg);
                    }

                    break;
                #endregion
                #region Cas 1. Grille Annexes
                case EnumReaffGridsOneFacture.Annexes:
                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauAnnexes)
                    {
                        // BeginInvoke queues the reload on the UI message loop, so it runs after
                        // the current grid event returns, not inside it.
                        LoadGridAnnexesFactureDelegate? @delegate1 = new LoadGridAnnexesFactureDelegate(LoadGridAnnexesFacture02Frm);
                        dtgGridAnnexes.BeginInvoke(@delegate1);
                    }
                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauLignesFactures)
                    {
                        LoadGridLignesFactureFactureFrm(ref strRecondMissionArg);
                        bReaffGridLignesFactArg = true;
                    }

                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauEcheancier)
                    {
                        LoadGridEcheancierFactureFrm(ref strRecondMissionArg, true);
                        bReaffGridEcheancierArg = true;
                    }

                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauAcomptes)
                    {
                        LoadGridAcomptesFactureFrm(ref strRecondMissionArg);
                    }

                    break;
                #endregion
                #region Cas 2. Grille Echeancier
                case EnumReaffGridsOneFacture.Echeancier:
                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauEcheancier)
                    {
                        // Example: a row check flags both the schedule and the lines. The schedule
                        // reload is queued, the lines reload now, and the lines total is
                        // recomputed below if bCalculerTotauxLignesFacture is set.
                        LoadGridEcheancierFactureDelegate? @delegate = new LoadGridEcheancierFactureDelegate(LoadGridEcheancierFacture02Frm);
                        dtgGridEcheancier!.BeginInvoke(@delegate);
                        bReaffGridEcheancierArg = true;
                    }
                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauLignesFactures)
                    {
                        LoadGridLignesFactureFactureFrm(ref strRecondMissionArg);
                        bReaffGridLignesFactArg = true;
                    }

                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauAnnexes)
                    {
                        LoadGridAnnexesFactureFrm(ref strRecondMissionArg);
                    }

                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauAcomptes)
                    {
                        LoadGridAcomptesFactureFrm(ref strRecondMissionArg);
                    }

                    break;
                #endregion
                #region Cas 3. Grille Lignes de facture
                case EnumReaffGridsOneFacture.LignesFacture:
                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauLignesFactures)
                    {
                        // The lines grid is the originating grid here, so its reload is queued and
                        // restores the current cell afterwards.
                        LoadGridLignesFactureFactureDelegate? @delegate = new LoadGridLignesFactureFactureDelegate(LoadGridLignesFactureFacture02Frm);
                        dtgGridLignesFact!.BeginInvoke(@delegate);
                        bReaffGridLignesFactArg = true;
                    }

                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauAnnexes)
                    {
                        LoadGridAnnexesFactureFrm(ref strRecondMissionArg);
                    }

                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauEcheancier)
                    {
                        LoadGridEcheancierFactureFrm(ref strRecondMissionArg, true);
                        bReaffGridEcheancierArg = true;
                    }
                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauAcomptes)
                    {
                        LoadGridAcomptesFactureFrm(ref strRecondMissionArg);
                    }
                    break;
                #endregion
                #region Cas 4. Grille acomptes
                case EnumReaffGridsOneFacture.Acomptes:
                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauAcomptes)
                    {
                        // The deposits grid is the originating grid; this is the only case that
                        // sets bReaffGridAcomptesArg, so deposit totals are recomputed only from
                        // here.
                        LoadGridAcomptesFactureDelegate? @delegate = new LoadGridAcomptesFactureDelegate(LoadGridAcomptesFacture02Frm);
                        dtgGridAcomptes.BeginInvoke(@delegate);
                        bReaffGridAcomptesArg = true;
                    }
                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauLignesFactures)
                    {
                        LoadGridLignesFactureFactureFrm(ref strRecondMissionArg);
                        bReaffGridLignesFactArg = true;
                    }

                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauAnnexes)
                    {
                        LoadGridAnnexesFactureFrm(ref strRecondMissionArg);
                    }

                    if (strRecondMissionArg.strModifyFacture.bRechargerTableauEcheancier)
                    {
                        LoadGridEcheancierFactureFrm(ref strRecondMissionArg, true);
                        bReaffGridEcheancierArg = true;
                    }
                    break;
                    #endregion
            }
            // On réaffiche les cellules correspondantes de l'onglet 1
            if (strRecondMissionArg.strModifyFacture.bReafficherDatasEcheancier)
            {
                // The flag is cleared while AffDatasEcheancierAndRegltFactureFrm rewrites the
                // tab-one fields, then set to true afterwards, whatever its value was before.
                gbTestZonesRgltFrm = false;
                AffDatasEcheancierAndRegltFactureFrm(ref strRecondMissionArg);
                gbTestZonesRgltFrm = true;
            }

            // Tout doit être a jour maintenant, on peut mettre à jour la zone totale facture & montant HT de l'échéancier
            if ((bReaffGridLignesFactArg) & (strRecondMissionArg.strModifyFacture.bCalculerTotauxLignesFacture))
            {
                ClassesDAO!.Factures02.CalcAndAffMontantTotalInGridLstLigneFact(ref strRecondMissionArg);
            }
            if ((bReaffGridEcheancierArg) & (strRecondMissionArg.strModifyFacture.bCalculerTotauxEcheancier))
            {
                ClassesDAO!.Factures03.CalcAndAffMontantTotalInGridEcheancierFact(ref strRecondMissionArg);
            }

            if ((bReaffGridAcomptesArg) & (strRecondMissionArg.strModifyFacture.bCalculerTotauxAcomptes))
            {
                ClassesDAO!.Factures06.CalcAndAffMontantTotalInGridLstAcomptes(ref strRecondMissionArg);
            }

        }
        #endregion
        #region Setenabled controls

        #region SetEnabledControls Echeancier
        /// <summary>
        /// Enables the settlement-date box only when the caller asks for it and
        /// bDroitModifDateReglementOnFacture grants the right; either one false disables it.
        /// </summary>
        private void SetEnableCtrlForDateReglementFrm(ref StruRecondMission strRecondMissionArg, bool bEnableArg)
        {
            bool bContinuerTraitementsArg = bEnableArg;

            if (!ClassesDAO!.Factures01.bDroitModifDateReglementOnFacture(ref strRecondMissionArg))
            {
                bContinuerTraitementsArg = false;
            }

            this.txtFacDateReglementFacture.Enabled = bContinuerTraitementsArg;

        }

        /// <summary>
        /// Same pattern for credit-note imputation: the unpaid-direct-debit checkbox and the
        /// imputation amount are enabled together or disabled together.
        /// </summary>
        private void SetEnableCtrlForImputationAvoirFrm(ref StruRecondMission strRecondMissionArg, bool bEnableArg)
        {
            bool bContinuerTraitementsArg = bEnableArg;

            if (!ClassesDAO!.Factures01.bDroitModifDatasImputationAvoir(ref strRecondMissionArg))
            {
                bContinuerTraitementsArg = false;
            }

            this.chkFactureNonPrelevee.Enabled = bContinuerTraitementsArg;
            this.txtFacImputationAvoirPrlvt.Enabled = bContinuerTraitementsArg;
        }

        #endregion
        #region SetEnabledControls Acomptes
        /// <summary>
        /// Enables old-style deposit entry only with modify rights and either existing old deposit
        /// data, or no deposit invoice lines and an empty deposits grid. Example: rights granted,
        /// no old data, no lines, grid with 2 rows gives disabled.
        /// </summary>
        private void SetEnableCtrlAcompteOldFrm(ref StruRecondMission strRecondMissionArg)
        {
            bool bContinuerTraitementsArg = ClassesDAO!.Factures01.bDroitModifDatasOneFacture(ref strRecondMissionArg, true);

            if (bContinuerTraitementsArg)
            {
                if (ClassesDAO.Factures01.bExisteDatasAcompteOldFacture(ref strRecondMissionArg))
                {
                    // Ok
                }
                else
                {
                    if (ClassesDAO.Factures01.bExisteEnregInLigFactAcompteWithStruRecondMission(ref strRecondMissionArg, true))
                    {
                        bContinuerTraitementsArg = false;
                    }
                    else
                    {
                        // A null deposits grid counts as empty, so the control stays enabled in
                        // that case.
                        if ((!ClassesDAO.CopyLibrary.bTesteIsNull(this.dtgGridAcomptes))
                            && (dtgGridAcomptes.Rows.Count > 0))
                        {
                            bContinuerTraitementsArg = false;
                        }
                    }
                }
            }


            this.cmdChoixAcompteLibelle.Enabled = bContinuerTraitementsArg;
            this.txtAcompteLibelle.Enabled = bContinuerTraitementsArg;
            this.txtAcompteMontant.Enabled = bContinuerTraitementsArg;
        }

        /// <summary>
        /// Enables the new-style deposit grid buttons only when both the general modify right and
        /// the new-deposit right are granted, and returns that result for the caller.
        /// </summary>
        private bool SetEnableCtrlAcompteNewFrm(ref StruRecondMission strRecondMissionArg)
        {
            bool bContinuerTraitementsArg = ClassesDAO!.Factures01.bDroitModifDatasOneFacture(ref strRecondMissionArg, true);

            if (bContinuerTraitementsArg)
            {
                bContinuerTraitementsArg = ClassesDAO.Factures01.bDroitModifAcomptesNewOnFacture(ref strRecondMissionArg);
            }

            this.cmdRazGridAcomptes.Enabled = bContinuerTraitementsArg;
            this.cmdDelOneLineGridAcompte.Enabled = bContinuerTraitementsArg;
            this.cmdAddOneLineGridAcompte.Enabled = bContinuerTraitementsArg;

            return bContinuerTraitementsArg;
        }
        #endregion
        #endregion
        #endregion
    }

}
