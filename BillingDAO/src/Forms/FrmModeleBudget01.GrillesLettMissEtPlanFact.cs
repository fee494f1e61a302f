/*
 * Handles the buttons, grid events and tooltips of three budget-model tables on FrmModeleBudget01:
 * the mission-letter activities, the mission-letter planned budget and the billing plan. It also
 * holds two chart launchers. Nearly every handler follows one path: read the StruGestionModele of
 * the selected tree node, build a new StruModeleBudget, fill it from the form with
 * TransfererDatasToStruDatasModeRglt for one grid kind, then pass both by ref to a
 * ModelesBudgets03, 04 or 05 routine and reload a grid where needed. The two grids built in code
 * share form flags with their events, so strict row checks and cell processing are skipped while a
 * grid is being left, loaded or row-validated.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.EtatsGI2Priberel;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    public partial class FrmModeleBudget01 : Form
    {
        #region Tableau prev lettre de mission
        #region Boutons

        /// <summary>
        /// Adds a line to the mission-letter activities table through ModelesBudgets03. On success
        /// it copies the three ...ActivitesPriberelAdd values the routine set in the structure into
        /// the matching gv...Frm form fields. On failure those fields keep their earlier values.
        /// </summary>
        private void cmdAjoutOneLineActPrevLettMiss_Click(object sender, EventArgs e)
        {
            StruGestionModele strGestionModele;
            // A new structure is built on every click, so it carries nothing over from earlier
            // clicks; its contents come from the form as it is at this moment.
            StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

            // The grid kind passed to the transfer decides which table's data is copied into the
            // structure; clGrdActivitesLettMiss selects the activities table.
            strGestionModele = strRenvStruGestionModeleNodeSelected();
            // Transférer les données du formulaire vers la structure.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdActivitesLettMiss);

            // Returns false when no line was added. The structure is passed by ref, so the values
            // the routine writes into it can be read back below.
            if (ClassesDAO.ModelesBudgets03.bAddOneLineInDataGridPriberelWithStruOneLineModPriberelDet(
                ref strModeleBudget, ref strGestionModele))
            {
                gvlNoEnregPrdVpdForAddActivitesPriberelFrm = strModeleBudget.vlNoEnregPrdVpdForActivitesPriberelAdd;
                gvszCodeCollaboVpdForAddActivitesPriberelFrm = strModeleBudget.vszCodeCollaboVpdForActivitesPriberelAdd;

                gvlNoEnregMbuVpdForAddActivitesPriberelFrm = strModeleBudget.vlNoEnregMbuVpdForActivitesPriberelAdd;
            }
        }

        /// <summary>
        /// Deletes the selected activity line through ModelesBudgets03. Unlike the reset button,
        /// this handler reloads nothing and stores nothing itself.
        /// </summary>
        private void cmdDelOneLineActPrevLettMiss_Click(object sender, EventArgs e)
        {
            StruGestionModele strGestionModele;
            StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

            strGestionModele = strRenvStruGestionModeleNodeSelected();
            // Transférer les données du formulaire vers la structure.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdActivitesLettMiss);


            ClassesDAO.ModelesBudgets03.SuppressionLigModBudgDetailleWithStruOneLineModPriberelDet(
                ref strModeleBudget, ref strGestionModele);

        }

        private void cmdAjoutOneLineActPrevLettMiss_MouseHover(object sender, EventArgs e)
        {
            // The tooltip text comes from the shared DataGridView01 helper, which is also used by
            // the other add buttons in this file.
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdDelOneLineActPrevLettMiss_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        private void cmdRazActPrevLettMiss_MouseHover(object sender, EventArgs e)
        {
            // A new balloon ToolTip is created on each hover. AutomaticDelay of 150 sets the
            // initial delay to 150 ms and derives the other ToolTip delays from it.
            ToolTip toolTip1 = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Supprimer les activités prévues de la lettre de mission",
                AutomaticDelay = 150
            };

            toolTip1.SetToolTip((Control)sender, "Supprimer toutes les activités prévues de la lettre de mission.");
        }

        /// <summary>
        /// Resets the activities table of the selected model. The delete must come before the
        /// reload, or the grid would still show the removed records.
        /// </summary>
        private void cmdRazActPrevLettMiss_Click(object sender, EventArgs e)
        {
            StruGestionModele strGestionModele;
            StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);
            strGestionModele = strRenvStruGestionModeleNodeSelected();

            // Transférer les données du formulaire vers la structure.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdActivitesLettMiss);

            // Deletes every "PRIBEREL_DETAILLE" record of the selected model, then reloads the
            // activities grid so it no longer shows them.
            ClassesDAO.ModelesBudgets03.SuppressionAllEnregInMapAndMolForModele(ref strModeleBudget, ref strGestionModele,
                "PRIBEREL_DETAILLE");

            LoadGridActivitesLettMissFrm(ref strModeleBudget, ref strGestionModele);

        }

        #endregion

        #region DataGrid : 'Activités de la lettre de mission'

        /// <summary>
        /// Builds the mission-letter budget grid in code and wires its events. The grid goes into
        /// panelDataGridPriberelPrevLettMiss, and Dock Fill makes the Location and Size values below
        /// irrelevant once the panel lays it out.
        /// </summary>
        private void AddDataGridPriberelPrevLettMissFrm()
        {
            // The form's Controls.Add and then the panel's Controls.Add leave the panel as the
            // only parent, because a control added to a new ControlCollection is removed from its
            // old one.
            dtgGridBudgetGlobalLettMiss = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            Controls.Add(dtgGridBudgetGlobalLettMiss);
            panelDataGridPriberelPrevLettMiss.Controls.Add(dtgGridBudgetGlobalLettMiss);

            dtgGridBudgetGlobalLettMiss.Dock = DockStyle.Fill;
            dtgGridBudgetGlobalLettMiss.Location = new Point(2, 2);
            dtgGridBudgetGlobalLettMiss.Margin = new Padding(3);
            dtgGridBudgetGlobalLettMiss.Size = new Size(700, 550);

            // The first five handlers are shared with the other grids. The ones from CellValidated
            // onward belong to this grid and read the gb...LettMissFrm flags.
            dtgGridBudgetGlobalLettMiss.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGridBudgetGlobalLettMiss.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGridBudgetGlobalLettMiss.CellLeave += dtgDataGridView_CellLeave;
            dtgGridBudgetGlobalLettMiss.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGridBudgetGlobalLettMiss.CellParsing += dtgDataGridView_CellParsing;

            dtgGridBudgetGlobalLettMiss.CellValidated += dtgViewForPriberelPrevLettMissMod01_CellValidated;
            dtgGridBudgetGlobalLettMiss.CellMouseClick += dtgViewForPriberelPrevLettMissMod01_CellMouseClick;
            dtgGridBudgetGlobalLettMiss.CellMouseDoubleClick += dtgViewForPriberelPrevLettMissMod01_CellMouseDoubleClick;
            dtgGridBudgetGlobalLettMiss.RowValidating += dtgViewForPriberelPrevLettMissMod01_RowValidating;

            dtgGridBudgetGlobalLettMiss.Leave += dtgViewForPriberelPrevLettMissMod01_Leave;
            dtgGridBudgetGlobalLettMiss.GotFocus += dtgViewForPriberelPrevLettMissMod01_GotFocus;
        }

        /// <summary>
        /// Clears the "left" flag so that RowValidating runs its strict checks again once the user
        /// is back in the grid.
        /// </summary>
        private void dtgViewForPriberelPrevLettMissMod01_GotFocus(object sender, EventArgs e)
        {
            gbLeaveDtgGridBudgetGlobalLettMissFrm = false;
        }

        /// <summary>
        /// When a non-empty grid is left, tests the current row with the not-null column check off
        /// (false) and ignores the result. It then raises the "left" flag. While that flag stays
        /// true, RowValidating does no checks until GotFocus clears it again.
        /// </summary>
        private void dtgViewForPriberelPrevLettMissMod01_Leave(object sender, EventArgs e)
        {
            if (dtgGridBudgetGlobalLettMiss.Rows.Count > 0)
            {
                StruGestionModele strGestion;
                StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

                strGestion = strRenvStruGestionModeleNodeSelected();
                // Transférer les données du formulaire vers la structure.
                TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdBudgetGlobalLettMiss);

                // CurrentRow is read from the grid reference the transfer put into
                // grdDataGridBudgetGlobal, so the index is the row the user was on when leaving.
                ClassesDAO.ModelesBudgets04.bTesterOneLineForForBudgetGlobalMod01(ref strModeleBudget, ref strGestion,
                    strModeleBudget.grdDataGridBudgetGlobal.CurrentRow.Index, false);
            }

            gbLeaveDtgGridBudgetGlobalLettMissFrm = true;
        }

        private void dtgViewForPriberelPrevLettMissMod01_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            // This flag is raised for the whole handler, so any CellValidated event fired during
            // the row test or the cell move below returns at once. It is lowered at the end on
            // every path.
            gbRowValidatingDtgGridBudgetGlobalLettMissFrm = true;

            // Checks run only while the grid has not been left and the load flag is down;
            // otherwise the row passes without a test.
            if (!gbLeaveDtgGridBudgetGlobalLettMissFrm)
            {
                if (!gbLoadDtgGridBudgetGlobalLettMissFrm)
                {
                    StruGestionModele strGestion;

                    StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

                    strGestion = strRenvStruGestionModeleNodeSelected();
                    // Transférer les données du formulaire vers la structure.
                    TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdBudgetGlobalLettMiss);

                    // Tester la ligne de ce tableau et voir si cela est correct. Passer l'argument ABooVerifSiColNotNull à vrai pour vérifier aussi les colonnes non null de la ligne.
                    bool bResultat = ClassesDAO.ModelesBudgets04.bTesterOneLineForForBudgetGlobalMod01(ref strModeleBudget,
                        ref strGestion, args.RowIndex, true);

                    // A failed test sets Cancel, which keeps the user on the row. The current cell
                    // then moves to the column number the test left in lNoZoneInError.
                    if (!bResultat)
                    {
                        args.Cancel = true;

                        // The error cell is selected in dtgGridBudgetGlobalLettMiss, the grid
                        // whose row is being validated.
                        DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridBudgetGlobalLettMiss, args.RowIndex,
                            strModeleBudget.lNoZoneInError, true);
                    }
                }
            }

            gbRowValidatingDtgGridBudgetGlobalLettMissFrm = false;
        }

        /// <summary>
        /// Hands an edited cell to ModelesBudgets04. Nothing is done while RowValidating is running
        /// or for the new-row placeholder at the bottom of the grid.
        /// </summary>
        private void dtgViewForPriberelPrevLettMissMod01_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (!gbRowValidatingDtgGridBudgetGlobalLettMissFrm)
            {
                StruGestionModele strGestion;
                StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

                // The new-row placeholder has no data line behind it yet, so validating its cells
                // would have nothing to process.
                if (((CustomDataGridView) sender).Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }

                strGestion = strRenvStruGestionModeleNodeSelected();
                // Transférer les données du formulaire vers la structure.
                TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdBudgetGlobalLettMiss);

                ClassesDAO.ModelesBudgets04.dtgViewForActivitesPriberelGlobalModCellValidated01(ref strModeleBudget, ref strGestion, e.RowIndex,
                    e.ColumnIndex);
            }
        }

        /// <summary>
        /// Shared by right-click and double-click. Asks ModelesBudgets04 to open a choice window
        /// for the clicked row and column, and passes the mouse arguments through unchanged.
        /// </summary>
        private void appelFenetresChoixForPriberelPrevLettMissMod01Frm(Int32 lRowIndexArg, Int32 iColumnIndexArg,
            DataGridViewCellMouseEventArgs e)
        {
            StruGestionModele strGestion;
            StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

            strGestion = strRenvStruGestionModeleNodeSelected();
            // Transférer les données du formulaire vers la structure.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdBudgetGlobalLettMiss);

            ClassesDAO.ModelesBudgets04.AppelFenetresChoixForBudgetGlobalMod01(ref strModeleBudget, ref strGestion, lRowIndexArg, iColumnIndexArg, e);
        }

        private void dtgViewForPriberelPrevLettMissMod01_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 on the column header row, so double-clicks on the header open
            // nothing. Any mouse button counts here.
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForPriberelPrevLettMissMod01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        private void dtgViewForPriberelPrevLettMissMod01_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Only the right button opens the choice windows; a left click in this grid does
                // nothing here.
                if (e.Button == MouseButtons.Right)
                {
                    appelFenetresChoixForPriberelPrevLettMissMod01Frm(e.RowIndex, e.ColumnIndex, e);
                }
            }
        }

        #endregion

        #endregion

        #region Tableau budget prevu de la lettre de mission
        #region Titre du "Budget prévu"

        /// <summary>
        /// Despite its place in the planned-budget region, this button reloads the activities grid,
        /// because it uses clGrdActivitesLettMiss and LoadGridActivitesLettMissFrm.
        /// </summary>
        private void cmdReafficherActPrevLettMiss_Click(object sender, EventArgs e)
        {
            StruGestionModele strGestionModele;
            StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

            strGestionModele = strRenvStruGestionModeleNodeSelected();
            // Transférer les données du formulaire vers la structure.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdActivitesLettMiss);

            LoadGridActivitesLettMissFrm(ref strModeleBudget, ref strGestionModele);
        }

        #endregion

        #region Boutons

        /// <summary>
        /// Adds a line to the mission-letter planned budget through ModelesBudgets04. On success
        /// only vszCodeCollaboVpdForActivitesPriberelAdd is copied to its form field, and the two
        /// record-number fields set by the activities add are left as they were.
        /// </summary>
        private void cmdAjoutOneLinePriberelPrevLettMiss_Click(object sender, EventArgs e)
        {
            StruGestionModele strGestionModele;
            StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

            strGestionModele = strRenvStruGestionModeleNodeSelected();
            // Transférer les données du formulaire vers la structure.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdBudgetGlobalLettMiss);

            if (ClassesDAO.ModelesBudgets04.bAddOneLineInDataGridPriberelWithStruOneLineModPriberelGlob(
                ref strModeleBudget, ref strGestionModele))
            {
                gvszCodeCollaboVpdForAddActivitesPriberelFrm = strModeleBudget.vszCodeCollaboVpdForActivitesPriberelAdd;
            }

            // Focus moves to dtgGridBudgetGlobalPriberel after the add, even if the add failed.
            // CanFocus is checked because the grid may be hidden or disabled.
            if (dtgGridBudgetGlobalPriberel.CanFocus)
            {
                ActiveControl = dtgGridBudgetGlobalPriberel;
            }
        }

        /// <summary>
        /// Deletes the selected planned-budget line through ModelesBudgets04, and this handler
        /// reloads nothing afterwards.
        /// </summary>
        private void cmdDelOneLinePriberelPrevLettMiss_Click(object sender, EventArgs e)
        {
            StruGestionModele strGestionModele;
            StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

            strGestionModele = strRenvStruGestionModeleNodeSelected();
            // Transférer les données du formulaire vers la structure.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdBudgetGlobalLettMiss);


            ClassesDAO.ModelesBudgets04.SuppressionLigModBudgGlobalWithStruOneLineModPriberelGlob(
                ref strModeleBudget, ref strGestionModele);
        }

        private void cmdAjoutOneLinePriberelPrevLettMiss_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdDelOneLinePriberelPrevLettMiss_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        private void cmdRazPriberelPrevLettMiss_MouseHover(object sender, EventArgs e)
        {
            // Built on each hover like the activities reset tooltip, with its own title and text.
            ToolTip toolTip1 = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Supprimer le budget prévu de la lettre de mission",
                AutomaticDelay = 150
            };

            toolTip1.SetToolTip((Control)sender, "Supprimer tout le budget prévu de la lettre de mission.");
        }

        /// <summary>
        /// Resets the planned budget. Both tables are cleared through
        /// ModelesBudgets03.SuppressionAllEnregInMapAndMolForModele; only the record-type string
        /// passed to it differs.
        /// </summary>
        private void cmdRazPriberelPrevLettMiss_Click(object sender, EventArgs e)
        {
            StruGestionModele strGestionModele;
            StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);
            strGestionModele = strRenvStruGestionModeleNodeSelected();

            // Transférer les données du formulaire vers la structure.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdBudgetGlobalLettMiss);

            // Clears all "PRIBEREL_GLOBAL" records of the selected model, then reloads the
            // mission-letter budget grid.
            ClassesDAO.ModelesBudgets03.SuppressionAllEnregInMapAndMolForModele(ref strModeleBudget, ref strGestionModele,
                "PRIBEREL_GLOBAL");

            LoadGridBudgetGlobalLettMissFrm(ref strModeleBudget, ref strGestionModele);
        }

        /// <summary>
        /// Reloads the mission-letter planned-budget grid without changing any data.
        /// </summary>
        private void cmdReafficherPriberelPrevLettMiss_Click(object sender, EventArgs e)
        {
            StruGestionModele strGestionModele;
            StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

            strGestionModele = strRenvStruGestionModeleNodeSelected();
            // Transférer les données du formulaire vers la structure.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdBudgetGlobalLettMiss);

            LoadGridBudgetGlobalLettMissFrm(ref strModeleBudget, ref strGestionModele);
        }

        public void cmdReafficherPriberelPrevLettMiss_MouseHover(object sender, EventArgs e)
        {
            // Tooltip for the reload button, created again on every hover.
            ToolTip toolTip1 = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Réafficher le tableau",
                AutomaticDelay = 150
            };

            toolTip1.SetToolTip((Control)sender, "Réafficher les données de 'Budget prévu - lettre de mission'");
        }

        #endregion

        #endregion

        #region Graphique "Répartition par activité"

        /// <summary>
        /// Opens the hours-by-activity chart for the selected model. The transfer uses
        /// clGrdWithoutGrid, the grid kind that names no table. If the selected node has no model
        /// code, a message box is shown and no chart opens.
        /// </summary>
        private void OuvrirGraphiqueRepartitionActiviteFrm()
        {
            StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);
            StruGestionModele strGestionModele = strRenvStruGestionModeleNodeSelected();

            // Transférer les données du formulaire vers la structure.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdWithoutGrid);

            // The model code is checked only after the transfer, so the form data is copied even
            // when the method then stops here.
            if (ClassesDAO.CopyLibrary.szNullVide(strGestionModele.strMof.vszMofCodeModele) == "")
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner le modèle.", "Sage Gestion Cabinet Experts");
                return;
            }

            EtatPriberelModele01.LancerOuvrirGraphiqueRepartHeuresParActModeleBudget(ref strModeleBudget, ref strGestionModele);
        }
        #endregion

        #region Graphique "Heures par mois"

        /// <summary>
        /// Same steps and same model-code check as the hours-by-activity chart, but it launches the
        /// hours-per-month chart.
        /// </summary>
        private void OuvrirGraphiqueHeuresMoisFrm()
        {
            StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);
            StruGestionModele strGestionModele = strRenvStruGestionModeleNodeSelected();

            // Transférer les données du formulaire vers la structure.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdWithoutGrid);

            if (ClassesDAO.CopyLibrary.szNullVide(strGestionModele.strMof.vszMofCodeModele) == "")
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner le modèle.", "Sage Gestion Cabinet Experts");
                return;
            }

            EtatPriberelModele01.LancerOuvrirGraphiqueHeuresParMoisModeleBudget(ref strModeleBudget, ref strGestionModele);
        }

        /// <summary>
        /// This is the only chart opener in this file tied to a button handler.
        /// </summary>
        private void cmdGraphiqueModeleHeuresMois_Click(object sender, EventArgs e)
        {
            // Ouvrir le graphique "Heures par mois".
            OuvrirGraphiqueHeuresMoisFrm();
        }
        #endregion


        #region Tableau plan de facturation
        #region Boutons

        /// <summary>
        /// Adds a billing-plan line through ModelesBudgets05. The grid is reloaded only when the
        /// add succeeds and the routine has set bRechargerTableauPlanFact. Focus then returns to
        /// the billing grid whenever it can take focus, whatever the result of the add.
        /// </summary>
        private void cmdAddOneLinePlanFacturation_Click(object sender, EventArgs e)
        {
            StruGestionModele strGestionModele;
            StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

            strGestionModele = strRenvStruGestionModeleNodeSelected();
            // Transférer les données du formulaire vers la structure.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdPlanFacturation);

            if (ClassesDAO.ModelesBudgets05.bAddOneLineInDataGridPriberelWithStruOneLinePlanFactModele(ref strModeleBudget, ref strGestionModele))
            {
                RechargerTableauPlanFactModeleFrm(ref strModeleBudget, ref strGestionModele);
            }

            if (dtgGridPlanFacturation.CanFocus)
            {
                ActiveControl = dtgGridPlanFacturation;
            }
        }

        /// <summary>
        /// Deletes the selected billing-plan line. The reload still depends on
        /// bRechargerTableauPlanFact, so it is not done on every delete.
        /// </summary>
        private void cmdDelOneLinePlanFacturation_Click(object sender, EventArgs e)
        {
            StruGestionModele strGestionModele;
            StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

            strGestionModele = strRenvStruGestionModeleNodeSelected();
            // Transférer les données du formulaire vers la structure.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdPlanFacturation);

            ClassesDAO.ModelesBudgets05.SuppressionLigModBudgDetailleWithStruOneLinePlanFactModele(ref strModeleBudget, ref strGestionModele);

            RechargerTableauPlanFactModeleFrm(ref strModeleBudget, ref strGestionModele);
        }

        /// <summary>
        /// Reloads the billing-plan grid directly, without checking the reload flag.
        /// </summary>
        private void cmdReafficherPlanFacturation_Click(object sender, EventArgs e)
        {
            StruGestionModele strGestionModele;
            StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

            strGestionModele = strRenvStruGestionModeleNodeSelected();
            // Transférer les données du formulaire vers la structure.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdPlanFacturation);

            LoadGridPlanFacturationFrm(ref strModeleBudget, ref strGestionModele);
        }

        /// <summary>
        /// Clears every billing-plan line of the model, then always reloads the grid so the emptied
        /// table shows at once.
        /// </summary>
        private void cmdRazPlanFacturation_Click(object sender, EventArgs e)
        {
            StruGestionModele strGestionModele;
            StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

            strGestionModele = strRenvStruGestionModeleNodeSelected();
            // Transférer les données du formulaire vers la structure.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdPlanFacturation);

            ClassesDAO.ModelesBudgets05.SuppressionRazAllLinesPlanFactModele(ref strModeleBudget, ref strGestionModele);

            LoadGridPlanFacturationFrm(ref strModeleBudget, ref strGestionModele);
        }

        private void cmdAddOneLInePlanFacturation_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdDelOneLinePlanFacturation_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        #endregion

        #region DataGrid : 'Plan de facturation'

        /// <summary>
        /// Builds the billing-plan grid the same way as the mission-letter grid, but with a second
        /// CellFormatting handler. Event handlers run in the order they are added, so the shared
        /// formatting runs before this grid's tooltip copy.
        /// </summary>
        private void AddDataGridPlanFacturationFrm()
        {
            dtgGridPlanFacturation = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            Controls.Add(dtgGridPlanFacturation);
            panelDataGridPlanFacturation.Controls.Add(dtgGridPlanFacturation);

            dtgGridPlanFacturation.Dock = DockStyle.Fill;
            dtgGridPlanFacturation.Location = new Point(2, 2);
            dtgGridPlanFacturation.Margin = new Padding(3);
            dtgGridPlanFacturation.Size = new Size(700, 550);

            dtgGridPlanFacturation.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGridPlanFacturation.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGridPlanFacturation.CellLeave += dtgDataGridView_CellLeave;
            dtgGridPlanFacturation.CellFormatting += dtgDataGridView_CellFormatting;

            dtgGridPlanFacturation.CellFormatting += dtgGridPlanFacturation_CellFormatting;
            dtgGridPlanFacturation.CellParsing += dtgDataGridView_CellParsing;

            dtgGridPlanFacturation.CellValidated += dtgViewForPlanFactMod_CellValidated;
            dtgGridPlanFacturation.CellMouseClick += dtgViewForPlanFactMod_CellMouseClick;
            dtgGridPlanFacturation.CellMouseDoubleClick += dtgViewForPlanFactMod_CellMouseDoubleClick;
            dtgGridPlanFacturation.RowValidating += dtgViewForPlanFactMod_RowValidating;

            dtgGridPlanFacturation.Leave += dtgViewForPlanFactMod_Leave;
            dtgGridPlanFacturation.GotFocus += dtgViewForPlanFactMod_GotFocus;
        }

        /// <summary>
        /// Copies the column tooltip onto each data cell of columns 4, 5 and 11, so the text shows
        /// over the cells as well as over the header. Other columns and the header row (RowIndex
        /// below 0) are left alone. All three cases run the same code.
        /// </summary>
        private void dtgGridPlanFacturation_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            switch (e.ColumnIndex)
            {
                case 5: // En %.
                    dtgGridPlanFacturation.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText =
                            dtgGridPlanFacturation.Columns[e.ColumnIndex].ToolTipText;
                    break;

                case 4: // Montant H.T.
                    dtgGridPlanFacturation.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText =
                            dtgGridPlanFacturation.Columns[e.ColumnIndex].ToolTipText;
                    break;

                case 11: // Temps prévus.
                    dtgGridPlanFacturation.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText =
                            dtgGridPlanFacturation.Columns[e.ColumnIndex].ToolTipText;
                    break;
            }
        }

        /// <summary>
        /// Clears the billing grid's "left" flag so that its RowValidating checks run again.
        /// </summary>
        private void dtgViewForPlanFactMod_GotFocus(object sender, EventArgs e)
        {
            gbLeaveDtgGridPlanFacturationFrm = false;
        }

        /// <summary>
        /// Same rule as the mission-letter grid: the current row is tested with the not-null check
        /// off, the result is ignored, and the "left" flag is raised.
        /// </summary>
        private void dtgViewForPlanFactMod_Leave(object sender, EventArgs e)
        {
            if (dtgGridPlanFacturation.Rows.Count > 0)
            {
                StruGestionModele strGestion;
                StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

                strGestion = strRenvStruGestionModeleNodeSelected();

                // Transférer les données du formulaire vers la structure.
                TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdPlanFacturation);

                ClassesDAO.ModelesBudgets05.bTesterOneLineForForPlanFactMod(ref strModeleBudget, ref strGestion, strModeleBudget.grdDataGridPlanFact.CurrentRow.Index, false);
            }

            gbLeaveDtgGridPlanFacturationFrm = true;
        }

        /// <summary>
        /// Reloads only when the ModelesBudgets05 call just made set bRechargerTableauPlanFact in
        /// the structure passed here.
        /// </summary>
        private void RechargerTableauPlanFactModeleFrm(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            if (strModeleBudgetArg.bRechargerTableauPlanFact)
            {
                // Dans certains cas il faut recharger le tableau (ex : supprimer des lignes). 
                LoadGridPlanFacturationFrm(ref strModeleBudgetArg, ref strGestionModeleArg);
            }
        }

        /// <summary>
        /// Same guard flags and order as the mission-letter RowValidating, but the row test is done
        /// through ModelesBudgets05.
        /// </summary>
        private void dtgViewForPlanFactMod_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            gbRowValidatingDtgGridPlanFacturationFrm = true;

            if (!gbLeaveDtgGridPlanFacturationFrm)
            {
                if (!gbLoadDtgGridPlanFacturationFrm)
                {
                    StruGestionModele strGestion;

                    StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

                    strGestion = strRenvStruGestionModeleNodeSelected();

                    // Transférer les données du formulaire vers la structure.
                    TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdPlanFacturation);

                    // Tester la ligne de ce tableau et voir si cela est correct. Passer l'argument ABooVerifSiColNotNull à vrai pour vérifier aussi les colonnes non null de la ligne.
                    bool bResultat = ClassesDAO.ModelesBudgets05.bTesterOneLineForForPlanFactMod(ref strModeleBudget, ref strGestion,
                        args.RowIndex, true);

                    // A rejected row keeps the user on it, and the cell at column lNoZoneInError
                    // becomes current so the error can be corrected.
                    if (!bResultat)
                    {
                        args.Cancel = true;

                        DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridPlanFacturation, args.RowIndex,
                            strModeleBudget.lNoZoneInError, true);

                    }
                }
            }

            gbRowValidatingDtgGridPlanFacturationFrm = false;
        }

        /// <summary>
        /// Processing core shared by the CellValidated event and the delayed column-4 click. It
        /// runs the cell through ModelesBudgets05, then reloads the grid if that call asked for it.
        /// </summary>
        private void dtgViewForPlanFactMod_CellValidated(Int32 lRowIndexArg, Int32 lColumnIndexArg)
        {
            StruGestionModele strGestion;

            StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

            strGestion = strRenvStruGestionModeleNodeSelected();
            // Transférer les données du formulaire vers la structure.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdPlanFacturation);

            ClassesDAO.ModelesBudgets05.dtgViewForPlanFactModCellValidated01(ref strModeleBudget, ref strGestion, lRowIndexArg, lColumnIndexArg);

            RechargerTableauPlanFactModeleFrm(ref strModeleBudget, ref strGestion);
        }

        /// <summary>
        /// Skipped while RowValidating is running and for the new-row placeholder, the same rules
        /// as the mission-letter grid.
        /// </summary>
        private void dtgViewForPlanFactMod_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (!gbRowValidatingDtgGridPlanFacturationFrm)
            {
                if (((CustomDataGridView) sender).Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }
                dtgViewForPlanFactMod_CellValidated(e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Opens the billing-plan choice window for the clicked cell, then reloads the grid if the
        /// window's processing set the reload flag.
        /// </summary>
        private void appelFenetresChoixForPlanFactModFrm(Int32 lRowIndexArg, Int32 iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            StruGestionModele strGestion;

            StruModeleBudget strModeleBudget = new StruModeleBudget(ArgumentsDAO, ClassesDAO);

            strGestion = strRenvStruGestionModeleNodeSelected();

            // Transférer les données du formulaire vers la structure.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudget, EnumTypeGridForModele.clGrdPlanFacturation);

            ClassesDAO.ModelesBudgets05.AppelFenetresChoixForPlanFactMod(ref strModeleBudget, ref strGestion,
                lRowIndexArg, iColumnIndexArg, e);

            RechargerTableauPlanFactModeleFrm(ref strModeleBudget, ref strGestion);
        }

        /// <summary>
        /// A double-click with any mouse button on a data row opens the choice window.
        /// </summary>
        private void dtgViewForPlanFactMod_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForPlanFactModFrm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        /// <summary>
        /// Runs later through BeginInvoke and validates the grid's current row and cell. A current
        /// row and a current cell must exist when it runs.
        /// </summary>
        private void AfterClickOnColModelePriberelReglesChkPourcentageNewFrm()
        {
            dtgViewForPlanFactMod_CellValidated(dtgGridPlanFacturation.CurrentRow.Index, dtgGridPlanFacturation.CurrentCell.ColumnIndex);
        }

        /// <summary>
        /// A right click opens the choice window and stops there. A left click in column 4
        /// schedules a revalidation. Clicks on other columns do nothing here.
        /// </summary>
        private void dtgViewForPlanFactMod_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.Button == MouseButtons.Right)
                {
                    appelFenetresChoixForPlanFactModFrm(e.RowIndex, e.ColumnIndex, e);
                    return;
                }

                // The validation is posted with BeginInvoke instead of being called directly, so
                // it runs after the click has finished and the current cell has been updated.
                if (e.ColumnIndex == 4)
                {
                    // Permet de rafraîchir le tableau pour effectuer le calcul des 'Montants HT'.
                    CustomDataGridView dataGrid = (CustomDataGridView) sender;

                    // Wraps the method in the private delegate type declared below, because
                    // BeginInvoke takes a Delegate.
                    AfterClickOnColModelePriberelReglesChkPourcentageNew after = AfterClickOnColModelePriberelReglesChkPourcentageNewFrm;
                    dataGrid.BeginInvoke(after);
                }
            }
        }

        #endregion

        #endregion

        #region Gestion des styles en fonction des chekbox cochés / non coches.
        /// <summary>
        /// The signature of AfterClickOnColModelePriberelReglesChkPourcentageNewFrm, used to post it
        /// through BeginInvoke.
        /// </summary>
        private delegate void AfterClickOnColModelePriberelReglesChkPourcentageNew();


        #endregion
    }
}
