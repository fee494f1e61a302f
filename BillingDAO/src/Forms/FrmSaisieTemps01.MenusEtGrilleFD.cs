using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmSaisieTemps01 : Form
    {
        /// <summary>
        /// Lance l'aide associé aux alertes du collaborateur
        /// </summary>
        private void cmdAlertesCollabo_Click(System.Object sender, System.EventArgs e)
        {
            OuvrirAlertesCollaboFrm();
        }
         



        /// <summary>
        /// aide contextuelle sur les alertes collab
        /// </summary>
        private void cmdAlertesCollabo_MouseHover(System.Object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonAlertesCollaboPriberel(sender, e);
        }

        /// <summary>
        /// Appel d'un ménu
        /// </summary>
        private void mnuOuvrirLesAlertesToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            OuvrirAlertesCollaboFrm();
        }


        /// <summary>
        /// Export vers Excel des frais de mission avec lieu de prestation vers le réalisé
        /// </summary>
        private void ImprimerExportExcelFraisMissionFrm(string szCodeChoixSortieArg, bool bAppelFromMenuArg)
        {
            // Built from the time grid, unlike the FD handlers, because mission costs are printed
            // from the time lines.
            ConstantsTypes.StruPlannCollPriberel strPlanColl = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var strGestionSaisieTps = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlanColl, ConstantsTypes.EnumGridSaisieTemps.Temps);

            // "XL" sends the output to Excel and "E" prints it; the menus pass one or the other.
            ClassesDAO.TempsDuSite05.LancerImpressionFraisMissionSiteWithStruPlannCollPriberel(ref strPlanColl,
                ref strGestionSaisieTps, szCodeChoixSortieArg, bAppelFromMenuArg);
        }

        #region<Menu Export vers Excel Saisie Temps >


        /// <summary>
        /// Gère le menu Export Excel Etat Frais Debours
        /// </summary>
        private void mnuExportExcelFraisDeboursToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Uses the full expense and disbursement data rather than only the lines of the FD
            // tab, as cmdExportExcelSaisieFD_Click does.
            ImprimerExportVersExcelSaisieTempsFrm(
                szCodeChoixSortieArg: "XL",
                enumGridSaisieTempsArg: ConstantsTypes.EnumGridSaisieTemps.FraisDeboursComplet,
                enumImprSaisieTempsArg: ConstantsTypes.EnumImprSaisieTemps.RuptureDossier,
                bAppelFromMenuArg: true);
        }


        /// <summary>
        /// Gère le menu Export Excel Etat Temps
        /// </summary>
        private void mnuExportExcelTempsToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ImprimerExportVersExcelSaisieTempsFrm(
                szCodeChoixSortieArg: "XL",
                enumGridSaisieTempsArg: ConstantsTypes.EnumGridSaisieTemps.Temps,
                enumImprSaisieTempsArg: ConstantsTypes.EnumImprSaisieTemps.RuptureDossier,
                bAppelFromMenuArg: true);
        }



        /// <summary>
        /// Gère le menu Export Excel Frais de Mission Déplacements Vers le Site
        /// </summary>
        private void mnuExportExcelFraisMissionToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ImprimerExportExcelFraisMissionFrm(szCodeChoixSortieArg: "XL", bAppelFromMenuArg: true);
        }

        #endregion<Menu Export vers Excel Saisie Temps >


        #region<Menu Impr Saisie Temps >

        /// <summary>
        /// Gère le menu Frais Mission Déplacements vers le Site
        /// </summary>
        private void mnuImprFraisMissionToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ImprimerExportExcelFraisMissionFrm(szCodeChoixSortieArg: "E", bAppelFromMenuArg: true);
        }

        /// <summary>
        /// Gère le menu Impr Saisie Frais et Débours
        /// </summary>
        private void mnuImprSaisieFraisDeboursToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ImprimerExportVersExcelSaisieTempsFrm(
                szCodeChoixSortieArg: "E",
                enumGridSaisieTempsArg: ConstantsTypes.EnumGridSaisieTemps.FraisDeboursComplet,
                enumImprSaisieTempsArg: ConstantsTypes.EnumImprSaisieTemps.RuptureDossier,
                bAppelFromMenuArg: true);
        }

        /// <summary>
        /// Gère le menu Impr Saisie Temps rupudre Jour
        /// </summary>
        private void mnuImprSaisieTempsRuptJourToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Same time report as the file-grouped menu, but grouped by day.
            ImprimerExportVersExcelSaisieTempsFrm(
                szCodeChoixSortieArg: "E",
                enumGridSaisieTempsArg: ConstantsTypes.EnumGridSaisieTemps.Temps,
                enumImprSaisieTempsArg: ConstantsTypes.EnumImprSaisieTemps.RuptureJour,
                bAppelFromMenuArg: true);
        }



        /// <summary>
        /// Gère le menu Impr Saisie Temps rupudre Dossier
        /// </summary>
        private void mnuImprSaisieTempsRuptDossierToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ImprimerExportVersExcelSaisieTempsFrm(
                szCodeChoixSortieArg: "E",
                enumGridSaisieTempsArg: ConstantsTypes.EnumGridSaisieTemps.Temps,
                enumImprSaisieTempsArg: ConstantsTypes.EnumImprSaisieTemps.RuptureDossier,
                bAppelFromMenuArg: true);
        }

        #endregion<Menu Impr Saisie Temps >

        /// <summary>
        /// aide contextuelle sur les collaborateurs
        /// </summary>
        private void cmdAideDbcCollaborateur_Click(System.Object sender, System.EventArgs e)
        {
            string szMess = "Liste déroulante présentant la liste des collaborateurs";

            szMess += "\r\n";
            szMess += "Si votre utilisateur Sage Production Experts est :\r\n";
            szMess += "+ Manager ou administrateur de la facturation : tous les collaborateurs sont affichés.\r\n";
            szMess += "+ Responsable d'équipe : les collaborateurs de vos équipes sont affichés.";

            // Shows the help text in the contextual help window; the message lists which staff the
            // dropdown shows for each role.
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMess);
        }

        #region< Saisie Frais et Debours >

        /// <summary>
        /// Gère l'Affichage grid de la section FD
        /// </summary>
        private void AddDataGridFDFrm()
        {
            dtgGridFD = new Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);
            // The grid is added to the form and then to the panel; a control has only one parent,
            // so it ends up in the panel.
            Controls.Add(dtgGridFD);
            // Ajout du DataGridView à l'intérieur du Panel

            panelDataGridSaisieFD.Controls.Add(dtgGridFD);
            // With Dock set to Fill, the location and size below are replaced by the panel's
            // bounds.
            dtgGridFD.Dock = DockStyle.Fill;
            dtgGridFD.Location = new System.Drawing.Point(2, 2);
            dtgGridFD.Margin = new System.Windows.Forms.Padding(3);
            dtgGridFD.Size = new System.Drawing.Size(700, 550);

            // Commits a cell edit as soon as it changes, so that clicking an image cell acts at
            // once instead of waiting for the user to leave the cell.
            dtgGridFD.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged; // génére un click sur une image de type cellule

            dtgGridFD.PreviewKeyDown += dtgDataGridView_PreviewKeyDown; // Code universel DGV insensible à la langue utilisée
            // Relies on the order in which the grid raises its events: CellLeave runs after
            // PreviewKeyDown and before CellParsing.
            dtgGridFD.CellLeave += dtgDataGridView_CellLeave; // toujours avant CellParsing et après PreviewKeyDown
            dtgGridFD.CellFormatting += dtgDataGridView_CellFormatting;

            // Two CellFormatting handlers are attached; they run in the order they were added.
            dtgGridFD.CellFormatting += dtgViewGridSaisieTPAndFD_CellFormatting;
            dtgGridFD.CellParsing += dtgDataGridView_CellParsing;
            dtgGridFD.CellValidated += dtgViewForSaisieFD_CellValidated;
            dtgGridFD.CellValidating += dtgViewForSaisieFD_CellValidating;
            dtgGridFD.CellMouseClick += dtgViewForSaisieFD_CellMouseClick;
            dtgGridFD.CellMouseDoubleClick += dtgViewForSaisieFD_CellMouseDoubleClick;
            dtgGridFD.CellClick += dtgViewForSaisieFD_CellClick;

            dtgGridFD.RowValidating += dtgViewForSaisieFD_RowValidating;
            dtgGridFD.RowEnter += dtgViewForSaisieFD_RowEnter;

            dtgGridFD.Leave += dtgViewForSaisieFD_Leave;
            dtgGridFD.GotFocus += dtgViewForSaisieFD_GotFocus;
        }


        private void AddNewRowAfterRowEnterSaisieFDFrm()
        {
            // Re-entry guard: adding a line can raise RowEnter again on this grid, and RowEnter
            // checks this flag so the deferred add never queues a second add.
            if (gbAddNewAfterRowEnterDtgGridSaisieFDFrm) return;
            gbAddNewAfterRowEnterDtgGridSaisieFDFrm = true;

            var strPlanColl = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var strGestionSaisieTps = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlanColl, ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet);

            ClassesDAO.SaisieTemps02.bAddOneLineInDataGridPriberelWithStruOneLineSaisieTemps(ref strPlanColl, ref strGestionSaisieTps, false);

            // The flag is cleared only when the add returns normally; if the call throws, it stays
            // set and RowEnter, RowValidating and the cell events on this grid keep returning
            // early.
            gbAddNewAfterRowEnterDtgGridSaisieFDFrm = false;
        }



        private void dtgViewForSaisieFD_RowEnter(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Skips while the grid or tree is loading, while the time grid is entering a row, and
            // while this grid is already entering or adding a row, so programmatic moves never
            // trigger an automatic add.
            if (gbLoadDtgGridSaisieFDFrm || gbLoadTreeViewFrm || gbRowEnterDtgGridSaisieTempsFrm || gbRowEnterDtgGridSaisieFDFrm || gbAddNewAfterRowEnterDtgGridSaisieFDFrm) return;

            // No automatic line is added unless gbTestZonesRgltFrm is set.
            if (!gbTestZonesRgltFrm) return;

            gbRowEnterDtgGridSaisieFDFrm = true;

            var dtgosender = (Libraries.CustomDataGridView)sender;

            // Only the placeholder new row at the bottom of the grid triggers an automatic add;
            // entering an existing row does nothing.
            if (dtgosender.Rows[e.RowIndex].IsNewRow)
            {
                var delAddNewRowAfterRowEnterSaisieFD = new AddNewRowAfterRowEnterSaisieFDDelegate(AddNewRowAfterRowEnterSaisieFDFrm);
                // Deferred with BeginInvoke so the new line is added after RowEnter has finished;
                // adding rows from inside RowEnter would re-enter the grid's own row handling
                // while the new row is still being entered.
                dtgosender.BeginInvoke(delAddNewRowAfterRowEnterSaisieFD);
            }

            gbRowEnterDtgGridSaisieFDFrm = false;
        }

        private void dtgViewForSaisieFD_CellClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        { 
            // Appel de saisie du commantaire de la zone commentaire en cours du dataGridView
            if (e.RowIndex >= 0)
            {
                var strPlanColl = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                var strGestionSaisieTps = strRenvStruGestionSaisieTempsNodeSelected();

                TransfDatasToStruPlannCollPriberelFrm(ref strPlanColl, ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet);

                // Retourne vlRowIndexTPCurrent
                bRechIndexCurrentRowOnDtgGridTPFrm(ref strPlanColl); // positionner sur le data de la ligne du dtgGridFD (FD pas en carrousel) sur le dtgGridTemps

                if (bRechAndTesteDatasCurrentLineTempsFrm(ref strPlanColl, ref strGestionSaisieTps, true, true, strPlanColl.strSaisieTemps.vlRowIndexTPCurrent))
                {

                    // colonne sur memo note
                    if (e.ColumnIndex == 23)
                    {
                        ClassesDAO.SaisieTemps02.AppelModificationCommentaireForSaisieTemps(ref strPlanColl, ref strGestionSaisieTps,
                            ConstantsTypes.EnumCategForLigFactSaisTps.FraisDebours,
                            e.RowIndex, e.ColumnIndex);
                    }
                }
            }
        }

        private void dtgViewForSaisieFD_RowValidating(System.Object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs args)
        {
            // Skips after the grid has lost focus (set in Leave), during its own re-entry, during
            // a row enter or add, and while loading, so rows built or left by code are not
            // validated again.
            if (gbLeaveDtgGridSaisieFDFrm || gbRowValidatingDtgGridSaisieFDFrm || gbRowEnterDtgGridSaisieFDFrm || gbAddNewAfterRowEnterDtgGridSaisieFDFrm || gbLoadDtgGridSaisieFDFrm) return;

            gbRowValidatingDtgGridSaisieFDFrm = true;


            var strPlanColl = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTps;

            var dtgosender = (Libraries.CustomDataGridView)sender;
            bool bRetour = true;

            // The placeholder new row is never validated, so moving off it is always allowed.
            if (!dtgosender.CurrentRow.IsNewRow)
            {
                strGestionSaisieTps = strRenvStruGestionSaisieTempsNodeSelected();

                TransfDatasToStruPlannCollPriberelFrm(ref strPlanColl, ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet);

                // Retourne vlRowIndexTPCurrent
                bRechIndexCurrentRowOnDtgGridTPFrm(ref strPlanColl); // positionner sur le data de la ligne du dtgGridFD (FD pas en carrousel) sur le dtgGridTemps

                // If the time line this expense line belongs to cannot be found or fails its
                // checks, the full line check below is skipped and the row change is not
                // cancelled.
                if (!bRechAndTesteDatasCurrentLineTempsFrm(ref strPlanColl, ref strGestionSaisieTps, true, true, strPlanColl.strSaisieTemps.vlRowIndexTPCurrent))
                {
                    bRetour = false;
                }

                // The return value of the line check decides whether the row change is cancelled;
                // callers in the time grid rely on the same sense, so changing it means inverting
                // the test there too.
                if (bRetour)
                {
                    // Attention :
                    // Si la valeur de retour de cette fonction est modifiée 
                    // => renvoyer au dtgGridTemps dans la procédure OnEventDetailEffectFD_RowValidating (VALEUR, NOT VALEUR)
                    // controle de chaque zone de la ligne.
                    bRetour = ClassesDAO.SaisieTemps02.bTesterOneLineForForSaisieTemps(ref strPlanColl, ref strGestionSaisieTps, args.RowIndex, true, ConstantsTypes.EnumSetColumnSaisieTemps.Aucun);
                    if (!bRetour)
                    {
                        // Cancelling keeps the user on the row, and the current cell is moved to
                        // the column reported in lNoZoneInError so the faulty field is focused.
                        args.Cancel = true;
                        DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridFD, args.RowIndex, strPlanColl.strSaisieTemps.lNoZoneInError, true);
                    }
                }
            }

            // The flag is reset only on normal exit; an exception in the checks would leave
            // RowValidating, cell validation and the key handlers disabled for this grid.
            gbRowValidatingDtgGridSaisieFDFrm = false;
        }

        private void dtgViewForSaisieFD_CellValidating(System.Object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            // The cell events share guards with each other and with the row events, because
            // writing values during validation or adding a line would otherwise raise these
            // handlers again.
            if (gbLoadDtgGridSaisieFDFrm || gbCellValidatedDtgGridSaisieFDFrm || gbCellValidatingDtgGridSaisieFDFrm || gbRowValidatingDtgGridSaisieFDFrm || gbRowEnterDtgGridSaisieFDFrm || gbAddNewAfterRowEnterDtgGridSaisieFDFrm || gbLoadTreeViewFrm) return;

            gbCellValidatingDtgGridSaisieFDFrm = true;


            var strPlanColl = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            var dtgosender = (Libraries.CustomDataGridView)sender;

            // Cells of the placeholder new row are not validated.
            if (!dtgosender.Rows[e.RowIndex].IsNewRow)
            {
                var strGestionSaisieTps = strRenvStruGestionSaisieTempsNodeSelected();

                TransfDatasToStruPlannCollPriberelFrm(ref strPlanColl, ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet);

                // Retourne vlRowIndexTPCurrent
                bRechIndexCurrentRowOnDtgGridTPFrm(ref strPlanColl); // positionner sur le data de la ligne du dtgGridFD (FD pas en carrousel) sur le dtgGridTemps

                // Each FD line is validated against the time line selected in the time grid;
                // without a valid time line the cell is neither checked nor are the place, mission
                // cost and mileage fields filled.
                if (bRechAndTesteDatasCurrentLineTempsFrm(ref strPlanColl, ref strGestionSaisieTps, true, true, strPlanColl.strSaisieTemps.vlRowIndexTPCurrent))
                {
                    ClassesDAO.SaisieTemps02.dtgViewForSaisieTempsCellValidating01(ref strPlanColl, ref strGestionSaisieTps,
                        ConstantsTypes.EnumCategForLigFactSaisTps.FraisDebours, e.RowIndex, e.ColumnIndex);
                    // Gestion Automatique des Lieu FM KM
                    SetLieuFMKMFromGridFrm(ref strPlanColl, ref strGestionSaisieTps);
                }
            }

            gbCellValidatingDtgGridSaisieFDFrm = false;
        }

        private void dtgViewForSaisieFD_CellValidated(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Same guards as CellValidating; CellValidating's flag is included because both
            // handlers can fire for the same edit.
            if (gbLoadDtgGridSaisieFDFrm || gbCellValidatedDtgGridSaisieFDFrm || gbCellValidatingDtgGridSaisieFDFrm || gbRowValidatingDtgGridSaisieFDFrm || gbRowEnterDtgGridSaisieFDFrm || gbAddNewAfterRowEnterDtgGridSaisieFDFrm || gbLoadTreeViewFrm) return;

            gbCellValidatedDtgGridSaisieFDFrm = true;
            var strPlanColl = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);


            var dtgosender = (Libraries.CustomDataGridView)sender;

            if (!dtgosender.Rows[e.RowIndex].IsNewRow)
            {
                var strGestionSaisieTps = strRenvStruGestionSaisieTempsNodeSelected();

                TransfDatasToStruPlannCollPriberelFrm(ref strPlanColl, ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet);

                // Retourne vlRowIndexTPCurrent
                bRechIndexCurrentRowOnDtgGridTPFrm(ref strPlanColl); // positionner sur le data de la ligne du dtgGridFD (FD pas en carrousel) sur le dtgGridTemps

                if (bRechAndTesteDatasCurrentLineTempsFrm(ref strPlanColl, ref strGestionSaisieTps, true, true, strPlanColl.strSaisieTemps.vlRowIndexTPCurrent))
                {
                    ClassesDAO.SaisieTemps02.dtgViewForSaisieTempsCellValidated01(ref strPlanColl, ref strGestionSaisieTps,
                        ConstantsTypes.EnumCategForLigFactSaisTps.FraisDebours, e.RowIndex, e.ColumnIndex,
                        true);
                    // Gestion Automatique des Lieu FM KM
                    SetLieuFMKMFromGridFrm(ref strPlanColl, ref strGestionSaisieTps);
                }
            }

            gbCellValidatedDtgGridSaisieFDFrm = false;
        }


        /// <summary>
        /// Touche Plus du pavé numérique pour ajouter une ligne dans le DataGridView des frais et débours
        /// </summary>
        private void dtgViewForSaisieFD_TouchePlus()
        {
            if (gbLoadDtgGridSaisieFDFrm) return;
            if (!gbTestZonesRgltFrm) return;

            // Repeats the load and zone checks above together with every re-entry and Leave flag,
            // so keys pressed during validation, adding, tree loading or after leaving the grid
            // are ignored.
            if (gbLoadDtgGridSaisieFDFrm || gbCellValidatedDtgGridSaisieFDFrm || gbCellValidatingDtgGridSaisieFDFrm || gbRowValidatingDtgGridSaisieFDFrm || gbRowEnterDtgGridSaisieFDFrm || gbAddNewAfterRowEnterDtgGridSaisieFDFrm || gbLoadTreeViewFrm || gbLeaveDtgGridSaisieFDFrm) return;


            var strPlanColl = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var strGestionSaisieTps = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlanColl, ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet);

            // Retourne vlRowIndexTPCurrent
            bRechIndexCurrentRowOnDtgGridTPFrm(ref strPlanColl); // positionner sur le data de la ligne du dtgGridFD (FD pas en carrousel) sur le dtgGridTemps

            if (bRechAndTesteDatasCurrentLineTempsFrm(ref strPlanColl, ref strGestionSaisieTps, true, true, strPlanColl.strSaisieTemps.vlRowIndexTPCurrent))
            {
                // The current cell is read here, so it must not be null when this is called from a
                // key handler.
                ClassesDAO.SaisieTemps02.dtgViewForSaisieTempsTouchePlus01(ref strPlanColl, ref strGestionSaisieTps,
                    ConstantsTypes.EnumCategForLigFactSaisTps.FraisDebours, dtgGridFD.CurrentCell.RowIndex,
                    dtgGridFD.CurrentCell.ColumnIndex);
            }
        }

        /// <summary>
        /// touche enter pour ajouter une ligne dans le datagridview des frais et débours 
        /// </summary>
        private void dtgViewForSaisieFD_ToucheEnter()
        {
            if (gbLoadDtgGridSaisieFDFrm) return;
            if (!gbTestZonesRgltFrm) return;

            if (gbLoadDtgGridSaisieFDFrm || gbCellValidatedDtgGridSaisieFDFrm || gbCellValidatingDtgGridSaisieFDFrm || gbRowValidatingDtgGridSaisieFDFrm || gbRowEnterDtgGridSaisieFDFrm || gbAddNewAfterRowEnterDtgGridSaisieFDFrm || gbLoadTreeViewFrm || gbLeaveDtgGridSaisieFDFrm) return;


            var strPlanColl = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var strGestionSaisieTps = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlanColl, ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet);

            // Retourne vlRowIndexTPCurrent
            bRechIndexCurrentRowOnDtgGridTPFrm(ref strPlanColl); // positionner sur le data de la ligne du dtgGridFD (FD pas en carrousel) sur le dtgGridTemps

            if (bRechAndTesteDatasCurrentLineTempsFrm(ref strPlanColl, ref strGestionSaisieTps, true, true, strPlanColl.strSaisieTemps.vlRowIndexTPCurrent))
            {
                ClassesDAO.SaisieTemps02.dtgViewForSaisieTempsToucheEnter01(ref strPlanColl, ref strGestionSaisieTps,
                    ConstantsTypes.EnumCategForLigFactSaisTps.FraisDebours, dtgGridFD.CurrentCell.RowIndex,
                    dtgGridFD.CurrentCell.ColumnIndex);
            }
        }


        /// <summary>
        /// dtgviewforsaisiefd_toucheright
        /// </summary>
        private void dtgViewForSaisieFD_ToucheRight()
        {
            if (gbLoadDtgGridSaisieFDFrm) return;
            if (!gbTestZonesRgltFrm) return;

            if (gbLoadDtgGridSaisieFDFrm || gbCellValidatedDtgGridSaisieFDFrm || gbCellValidatingDtgGridSaisieFDFrm || gbRowValidatingDtgGridSaisieFDFrm || gbRowEnterDtgGridSaisieFDFrm || gbAddNewAfterRowEnterDtgGridSaisieFDFrm || gbLoadTreeViewFrm || gbLeaveDtgGridSaisieFDFrm) return;


            var strPlanColl = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var strGestionSaisieTps = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlanColl, ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet);

            // Retourne vlRowIndexTPCurrent
            bRechIndexCurrentRowOnDtgGridTPFrm(ref strPlanColl); // positionner sur le data de la ligne du dtgGridFD (FD pas en carrousel) sur le dtgGridTemps

            if (bRechAndTesteDatasCurrentLineTempsFrm(ref strPlanColl, ref strGestionSaisieTps, true, true, strPlanColl.strSaisieTemps.vlRowIndexTPCurrent))
            {
                ClassesDAO.SaisieTemps02.dtgViewForSaisieTempsToucheRight01(ref strPlanColl, ref strGestionSaisieTps,
                    ConstantsTypes.EnumCategForLigFactSaisTps.FraisDebours, dtgGridFD.CurrentCell.RowIndex,
                    dtgGridFD.CurrentCell.ColumnIndex);
            }
        }

        private void appelFenetresChoixForSaisieFDFrm(int lRowIndexArg, int iColumnIndexArg, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            var strPlanColl = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var strGestionSaisieTps = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlanColl, ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet);

            // Retourne vlRowIndexTPCurrent
            bRechIndexCurrentRowOnDtgGridTPFrm(ref strPlanColl); // positionner sur le data de la ligne du dtgGridFD (FD pas en carrousel) sur le dtgGridTemps

            if (bRechAndTesteDatasCurrentLineTempsFrm(ref strPlanColl, ref strGestionSaisieTps, true, true, strPlanColl.strSaisieTemps.vlRowIndexTPCurrent))
            {
                ClassesDAO.SaisieTemps02.AppelFenetresChoixForSaisieTemps(ref strPlanColl, ref strGestionSaisieTps, ConstantsTypes.EnumCategForLigFactSaisTps.FraisDebours,
                    lRowIndexArg, iColumnIndexArg, e);
            }
        }


        private void dtgViewForSaisieFD_CellMouseDoubleClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // Header rows have a negative index and are ignored.
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForSaisieFDFrm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        private void dtgViewForSaisieFD_CellMouseClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // Only the right button opens the choice windows on a single click; a double click
            // opens them with either button.
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            {
                appelFenetresChoixForSaisieFDFrm(e.RowIndex, e.ColumnIndex, e);
            }
        }




        /// <summary>
        /// Enregistre la ligne encours courante au niveau du sql server puis envoie la requete à la grid active des temps et frais du réalisé
        /// </summary>

        private void EnregCurrentLineOnDtgGridFDFrm(bool bDialogMessArg,
            ConstantsTypes.EnumSetColumnSaisieTemps enumSetColumnSaisieTempsArg)
        {
            // Saves only when the grid has rows and a current row.
            if (dtgGridFD.Rows.Count > 0 && !(ClassesDAO.CopyLibrary.bTesteIsNull(dtgGridFD.CurrentRow)))
            {
                var strPlanColl = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                var strGestionSaisieTps = strRenvStruGestionSaisieTempsNodeSelected();

                TransfDatasToStruPlannCollPriberelFrm(ref strPlanColl, ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet);

                // Retourne vlRowIndexTPCurrent
                bRechIndexCurrentRowOnDtgGridTPFrm(ref strPlanColl); // positionner sur le data de la ligne du dtgGridFD (FD pas en carrousel) sur le dtgGridTemps

                if (bRechAndTesteDatasCurrentLineTempsFrm(ref strPlanColl, ref strGestionSaisieTps, true, true, strPlanColl.strSaisieTemps.vlRowIndexTPCurrent))
                {
                    // The result is ignored: when leaving the grid a failed check neither cancels
                    // nor moves the focus.
                    ClassesDAO.SaisieTemps02.bTesterOneLineForForSaisieTemps(ref strPlanColl, ref strGestionSaisieTps, dtgGridFD.CurrentRow.Index, bDialogMessArg, enumSetColumnSaisieTempsArg);
                }
            }
        }


        /// <summary>
        /// enregistre la ligne courante au niveau du sql server puis envoie la requete à la grid active des temps et frais du réalisé
        /// </summary>
        private void dtgViewForSaisieFD_Leave(System.Object sender, System.EventArgs e)
        {
            // No dialog is shown and no column check is done when leaving, so leaving the grid
            // never blocks focus.
            EnregCurrentLineOnDtgGridFDFrm(bDialogMessArg: false, // Si Optype est : UPDATE alors pas de message
                enumSetColumnSaisieTempsArg: ConstantsTypes.EnumSetColumnSaisieTemps.Aucun);  // bypass le controle de la colonne zone en cours

            // Set after saving, so the save above still runs; until GotFocus clears it,
            // RowValidating and the key handlers return early.
            gbLeaveDtgGridSaisieFDFrm = true;
        }

        private void dtgViewForSaisieFD_GotFocus(System.Object sender, System.EventArgs e)
        {
            // Turns validation and key handling back on once the grid gets focus again.
            gbLeaveDtgGridSaisieFDFrm = false;
        }

        /// <summary>
        /// gère le bouton add one line on saisie fD
        /// </summary>
        private void cmdAddOneLineSaisieFD_Click(System.Object sender, System.EventArgs e)
        {
            var strPlanColl = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var strGestionSaisieTps = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlanColl, ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet);

            // Retourne vlRowIndexTPCurrent
            bRechIndexCurrentRowOnDtgGridTPFrm(ref strPlanColl); // positionner sur le data de la ligne du dtgGridFD (FD pas en carrousel) sur le dtgGridTemps

            if (bRechAndTesteDatasCurrentLineTempsFrm(ref strPlanColl, ref strGestionSaisieTps, true, true,
                    strPlanColl.strSaisieTemps.vlRowIndexTPCurrent))
            {
                // On ajoute une ligne dans le grid Saisie FD
                ClassesDAO.SaisieTemps02.bAddOneLineInDataGridPriberelWithStruOneLineSaisieTemps(ref strPlanColl, ref strGestionSaisieTps, true);// Cela ajoute une ligne dans FD, cela mets à jour la grid SQL
            }
        }
        /// <summary>
        /// gère le bouton DelOnelineSaisieFD
        /// </summary>
        private void cmdDelOneLineSaisieFD_Click(System.Object sender, System.EventArgs e)
        {
            var strPlanColl = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var strGestionSaisieTps = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlanColl, ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet);

            // Retourne vlRowIndexTPCurrent
            bRechIndexCurrentRowOnDtgGridTPFrm(ref strPlanColl); // positionner sur le data de la ligne du dtgGridFD (FD pas en carrousel) sur le dtgGridTemps

            if (bRechAndTesteDatasCurrentLineTempsFrm(ref strPlanColl, ref strGestionSaisieTps, true, true, strPlanColl.strSaisieTemps.vlRowIndexTPCurrent))
            {
                // On supprime une ligne dans le grid des frais
                ClassesDAO.SaisieTemps02.SuppressionLigModBudgDetailleWithStruOneLineSaisieTemps(ref strPlanColl, ref strGestionSaisieTps);
            }
        }
        /// <summary>
        /// gère le bouton RefreshSaisieFD
        /// </summary>
        private void cmdReafficherSaisieFD_Click(System.Object sender, System.EventArgs e)
        {
            var strPlanColl = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var strGestionSaisieTps = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlanColl, ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet);

            // Retourne vlRowIndexTPCurrent
            bRechIndexCurrentRowOnDtgGridTPFrm(ref strPlanColl); // positionner sur le data de la ligne du dtgGridFD (FD pas en carrousel) sur le dtgGridTemps

            if (bRechAndTesteDatasCurrentLineTempsFrm(ref strPlanColl, ref strGestionSaisieTps, true, true,
                    strPlanColl.strSaisieTemps.vlRowIndexTPCurrent))
            {
                // On refresh le grid de saisie frais débours
                LoadGridSaisieFDFrm(strPlanColl.strSaisieTemps.vlRowIndexTPCurrent);
            }
        }

        /// <summary>
        /// gère le refresh sur le grid FD
        /// </summary>
        private void cmdReafficherSaisieFD_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleReafficherLignesTableau(sender, e);
        }

        /// <summary>
        /// gère l'add one line dans le grid F-D
        /// </summary>
        private void cmdAddOneLIneSaisieFD_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        /// <summary>
        /// gère delete one
        /// </summary>
        private void cmdDelOneLineSaisieFD_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }


        /// <summary>
        /// gère l'export vers exce
        /// </summary>
        private void cmdExportExcelSaisieFD_Click(System.Object sender, System.EventArgs e)
        {
            ImprimerExportVersExcelSaisieTempsFrm(
                szCodeChoixSortieArg: "XL",
                enumGridSaisieTempsArg: ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet,
                enumImprSaisieTempsArg: ConstantsTypes.EnumImprSaisieTemps.RuptureDossier,
                bAppelFromMenuArg: true);
        }


        /// <summary>
        /// gère l'affchage des messages
        /// </summary>
        private void cmdExportExcelSaisieFD_MouseHover(System.Object sender, System.EventArgs e)
        {
            // A new ToolTip is created every time the pointer hovers over the button.
            var toolTipExport = new ToolTip();
            toolTipExport.IsBalloon = true;
            toolTipExport.ToolTipTitle = "Exporter vers Excel";
            // AutomaticDelay also sets the initial, reshow and autopop delays of the tooltip from
            // this one value.
            toolTipExport.AutomaticDelay = 150;
            toolTipExport.SetToolTip((Control)sender, "Exporter vers Excel les données des frais et débours");
        }

        /// <summary>
        /// gère le bouton d'impression des saisies
        /// </summary>
        private void cmdImprimerSaisieFD_Click(System.Object sender, System.EventArgs e)
        {
            ImprimerExportVersExcelSaisieTempsFrm(
                szCodeChoixSortieArg: "E",
                enumGridSaisieTempsArg: ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet,
                enumImprSaisieTempsArg: ConstantsTypes.EnumImprSaisieTemps.RuptureDossier,
                bAppelFromMenuArg: true);
        }

        /// <summary>
        /// gère l'affichage des message d'impression
        /// </summary>
        private void cmdImprimerSaisieFD_MouseHover(System.Object sender, System.EventArgs e)
        {
            var toolTipImprimer = new ToolTip();
            toolTipImprimer.IsBalloon = true;
            toolTipImprimer.ToolTipTitle = "Imprimer";
            toolTipImprimer.AutomaticDelay = 150;
            toolTipImprimer.SetToolTip((Control)sender, "Imprimer les données des frais et débours");
        }
        #endregion< Saisie Frais et Debours  >
    }

}
