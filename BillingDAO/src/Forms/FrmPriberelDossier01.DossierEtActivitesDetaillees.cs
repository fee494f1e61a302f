/*
 * Fills the dossier panel of the form from the node selected in the mission tree, and builds three
 * CustomDataGridView grids: detailed activities, global budget and mission list. Selecting a tree
 * node hides every attribute and grid tab, then shows either the mission view or the dossier view
 * and loads its data. Each grid handler builds a fresh StruMissionBudget from the form with
 * TransfererDatasToStruMissionBudgetFrm and takes the selected node's StruGestionMissDossPriberel.
 * It then hands both to the BudgetsDossier02 or BudgetsDossier03 routine that checks, edits, adds
 * or deletes lines. Form-level flags shared by the GotFocus, Leave, RowValidating and
 * CellValidated handlers decide when a row check or a cell update runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanvaFen.Tools;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using BillingDAO.Libraries;


namespace BillingDAO.Forms
{
    public partial class FrmPriberelDossier01 : Form
    {
        #region Afficher données mission ou dossier

        /// <summary>
        /// Shows the dossier's responsible collaborator in txtRespDossierDossier. With a code, the
        /// collaborator is looked up by that code, and the box gets the text built from name and
        /// code, followed by the code in brackets. With a null or empty code the box is cleared. It
        /// is called from LoadDatasForOneDossierFrm between the opening and the closing of the SQL
        /// Server base.
        /// </summary>
        private void AffResponsableDossierFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            TableCollaborateurs strTabColTmp;
            
            // The search code goes in through this record, and the collaborator name is read back
            // from it after the lookup.
            strTabColTmp = new TableCollaborateurs();
            
            // Strings.Len returns 0 for null as well as for an empty string, so a missing code and
            // a blank code both take the else branch and clear the box.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosResponsableDossier)) > 0)
            {
                strTabColTmp.vszColCodeCollabo = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosResponsableDossier;

                // The boolean result of the search is not tested. The text below is built from
                // whatever name the record holds after the call.
                ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strMissionBudgetArg.strArg, strTabColTmp);

                // The first part comes from szRenvChaineWith2Chaines applied to name and code. The
                // code is then appended in brackets, so with code "JD" the box always ends in "
                // (JD)".
                txtRespDossierDossier.Text = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(strTabColTmp.vszColNomCollabo), ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosResponsableDossier)) + " (" + ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosResponsableDossier) + ")";
            }
            else
            {
                txtRespDossierDossier.Text = "";
            }
        }

        /// <summary>
        /// Loads the dossier view. It copies form data into a StruRecondPriberel, opens the base,
        /// writes the dossier fields into the text boxes and the archive check box, and closes the
        /// base. It then shows the mission-list tab and fills it through
        /// ChargerTableauGeneriqueForDossLstMissBudgForForm. Every displayed value comes from
        /// strGestionMissDossPriberelArg.strTablesMission, apart from the collaborator names looked
        /// up by code.
        /// </summary>
        private void LoadDatasForOneDossierFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string                  szLibelleAffichageTmp;
            StruRecondPriberel           strReconductionMissionTmp;
            
            // Built before the base is opened but used only at the end, where it goes to the
            // mission-list loader together with the two ref arguments. It is filled with false as
            // the second argument.
            strReconductionMissionTmp = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruRecondPriberelFrm(ref strReconductionMissionTmp, false);

            // Opens the base selected by EnumBaseOpened.BaseGI, with 3 as the numeric argument. An
            // exception is shown in a dialog and does not end the program. The base stays open
            // across the field copies and the two Aff calls below.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);

            // A dossier named "Alpha" with code "A12" is shown as "Alpha (A12)".
            szLibelleAffichageTmp = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosNomDossier + " (" + strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier + ")";
            // In development mode the record number, passed through lNullZero and converted to
            // text, is appended as well. "Alpha (A12)" then becomes, for example, "Alpha (A12)
            // (57)".
            if (strMissionBudgetArg.strArg.GetCoalaEnDevFrm())
            {
                szLibelleAffichageTmp = szLibelleAffichageTmp + " (" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vlDosNoEnreg)) + ")";
            }

            txtNomDossierDossier.Text = szLibelleAffichageTmp;

            // The company name is computed from the whole mission tables together with
            // strCiviliteDossier, not read from one field. Both are passed by reference.
            txtRaisonSocialeDossier.Text = ClassesDAO.DossiersCoala01.szRenvRaisonSocialeDossierWithStruTablesMission(ref strGestionMissDossPriberelArg.strTablesMission, ref strMissionBudgetArg.strCiviliteDossier);
            // Address, phone, fax, e-mail and group are copied as they are, without the szNullVide
            // step used for the responsible code.
            txtAdresse1Dossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosAdresse1;
            txtAdresse2Dossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosAdresse2;
            txtAdresse3Dossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosAdresse3;
            txtCodePostalDossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodePostal;
            txtVilleDossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosVille;
            txtTelephoneDossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosTelephone;
            txtFaxDossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosFax;
            txtEmailDossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosEmail;
            txtGroupeDossierDossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosGroupeDossier;

            // Both display routines run while the base opened above is still open.
            AffResponsableDossierFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            AffExpertComptSignFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

            // The stored archive value is an integer. It is turned into a boolean and then into
            // the check box state through bChkNullFalse.
            chkDossierArchiveDossier.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.viDosArchive));

            // Closed before the grid work below, so the tab switch and the mission-list loading
            // happen after this close.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            
            // The mission-list tab is made visible first, then filled by the next call.
            AfficherTabPageGridFrm(ref clsTabGridLstMission);
            
            ClassesDAO.BudgetsDossier04.ChargerTableauGeneriqueForDossLstMissBudgForForm(ref strMissionBudgetArg, ref strReconductionMissionTmp, ref strGestionMissDossPriberelArg);
        }

        #endregion 

        /// <summary>
        /// Switches the right-hand panels to the node just selected. While gbLoadTreeViewFrm is
        /// true, selections are ignored and no data is loaded.
        /// </summary>
        private void trvMissions_AfterSelect(object sender, TreeViewEventArgs e)
        {
            StruMissionBudget                   strMissionBudgetTmp;
            StruGestionMissDossPriberel              strGestionMissDossierPriberelTmp;

            if (!gbLoadTreeViewFrm)
            {
                strMissionBudgetTmp = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
                // gbTestZonesRgltFrm is held false while the panels are refilled and set back to
                // true at the end, so any code reading it during the reload sees false.
                gbTestZonesRgltFrm = false;

                // The node's StruGestionMissDossPriberel decides, through bEstDossier, whether the
                // mission view or the dossier view is shown.
                strGestionMissDossierPriberelTmp = strRenvStruMissionBudgetNodeSelected();

                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp, true);

                // Every attribute and grid tab is hidden first, so tabs left from the previous
                // node do not stay visible next to the new ones.
                HideAllOngletsAttributsFrm();
                HideAllOngletsGridFrm();

                if (!strGestionMissDossierPriberelTmp.bEstDossier)
                {
                    AfficherTabPageAttributsFrm(ref clsTabAttributsMission);

                    // The mission loader gets true as its last argument. The dossier loader takes
                    // no such argument.
                    LoadDatasForOneMissionFrm(ref strMissionBudgetTmp, ref strGestionMissDossierPriberelTmp, true);
                }
                else
                {
                    AfficherTabPageAttributsFrm(ref clsTabAttributsDossier);

                    LoadDatasForOneDossierFrm(ref strMissionBudgetTmp, ref strGestionMissDossierPriberelTmp);
                }

                gbTestZonesRgltFrm = true;
            }
        }

        #region Grid priberel détaillé

        /// <summary>
        /// Creates the detailed-activities grid inside panelDataGridActDet and attaches its
        /// handlers. The five formatting and keyboard handlers are shared with the other two grids
        /// and are always attached. The validation, click and focus handlers are attached only when
        /// bDroitsLectureSeulePriberelFrm is false. Otherwise the grid runs no row check, opens no
        /// choice window and pushes no cell update.
        /// </summary>
        private void AddDataGridPriberelDetailleFrm()
        {
            dtgGridActivitesPriberel = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            // A control has a single parent, so adding the grid to panelDataGridActDet on the next
            // line moves it out of the form's collection. The panel is where it stays.
            Controls.Add(dtgGridActivitesPriberel);
            
            panelDataGridActDet.Controls.Add(dtgGridActivitesPriberel);
            // With DockStyle.Fill the panel's layout sets the grid's bounds, so the Location and
            // Size below hold only until layout runs.
            dtgGridActivitesPriberel.Dock = DockStyle.Fill;
            dtgGridActivitesPriberel.Location = new Point(2, 2);
            dtgGridActivitesPriberel.Margin = new System.Windows.Forms.Padding(3);
            dtgGridActivitesPriberel.Size = new System.Drawing.Size(700, 550); 
            
            dtgGridActivitesPriberel.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGridActivitesPriberel.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGridActivitesPriberel.CellLeave += dtgDataGridView_CellLeave;
            dtgGridActivitesPriberel.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGridActivitesPriberel.CellParsing += dtgDataGridView_CellParsing;

            if (!gStrDroitsCollPriberel.bDroitsLectureSeulePriberelFrm)
            {
                dtgGridActivitesPriberel.CellValidated += dtgViewForMissBudgPriberelDet01_CellValidated;
                dtgGridActivitesPriberel.CellMouseClick += dtgViewForMissBudgPriberelDet01_CellMouseClick;
                dtgGridActivitesPriberel.CellMouseDoubleClick += dtgViewForMissBudgPriberelDet01_CellMouseDoubleClick;
                dtgGridActivitesPriberel.RowValidating += dtgViewForMissBudgPriberelDet01_RowValidating;
                dtgGridActivitesPriberel.Leave += dtgViewForMissBudgPriberelDet01_Leave;
                dtgGridActivitesPriberel.GotFocus += dtgViewForMissBudgPriberelDet01_GotFocus;
            }
        }

        /// <summary>
        /// Clears the leave flag, so RowValidating checks rows again once the grid has focus.
        /// </summary>
        private void dtgViewForMissBudgPriberelDet01_GotFocus(object sender, EventArgs e)
        {
            gbLeaveDtgGridActDetFrm = false;
        }

        /// <summary>
        /// Raised when focus leaves the grid. While it is true, RowValidating skips its check, so
        /// leaving the grid does not test the current row.
        /// </summary>
        private void dtgViewForMissBudgPriberelDet01_Leave(object sender, EventArgs e)
        {
            gbLeaveDtgGridActDetFrm = true;
        }

        /// <summary>
        /// Checks the row being left with bTesterOneLineForMissBudgPriberelDet01, which reports
        /// errors in a dialog box. On failure the move is cancelled, and the current cell goes back
        /// to that row at the column number read from strMissionBudgetTmp.lNoZoneInError after the
        /// check. For example, a row 4 failing on column 2 puts the cursor on row 4, column 2. The
        /// check is skipped after Leave and while gbLoadDataGridActDetFrm is set.
        /// </summary>
        private void dtgViewForMissBudgPriberelDet01_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            StruMissionBudget                strMissionBudgetTmp;
            StruGestionMissDossPriberel           strGestionMissDossPriberelTmp;

            // Raised for the whole handler, including the skipped path. Any CellValidated raised
            // during it, for instance by moving the current cell back, then does no update.
            gbRowValidatingDataGridActDetFrm = true;

            if (!gbLeaveDtgGridActDetFrm && !gbLoadDataGridActDetFrm)
            {
                strGestionMissDossPriberelTmp = strRenvStruMissionBudgetNodeSelected();

                strMissionBudgetTmp = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp, false);

                if (!ClassesDAO.BudgetsDossier02.bTesterOneLineForMissBudgPriberelDet01(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp, args.RowIndex, null, EnumSortieMess.DialogBox))
                {
                    args.Cancel = true;
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridActivitesPriberel, args.RowIndex, strMissionBudgetTmp.lNoZoneInError, true);
                }
            }

            // Lowered on every path that reaches this point, whether or not the row was cancelled.
            gbRowValidatingDataGridActDetFrm = false;
        }

        /// <summary>
        /// Pushes the edited cell into the mission budget through
        /// dtgViewForMissBudgPriberelDetCellValidated01, passing the row and column of the cell.
        /// </summary>
        private void dtgViewForMissBudgPriberelDet01_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            StruMissionBudget                strMissionBudgetTmp;
            StruGestionMissDossPriberel           strGestionMissDossPriberelTmp;

            // si on vient de valider l'entrée d'une ligne ( gbRowValidatingDataGridSuiviFrm == true) alors on ne refait pas de maj pour rien.
            if (!gbRowValidatingDataGridActDetFrm)
            {
                // The new-row placeholder at the bottom of the grid holds no data yet, so leaving
                // a cell there does nothing.
                if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }

                strGestionMissDossPriberelTmp = strRenvStruMissionBudgetNodeSelected();

                strMissionBudgetTmp = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp, false);

                ClassesDAO.BudgetsDossier02.dtgViewForMissBudgPriberelDetCellValidated01(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp, e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Opens the choice windows for a cell unless the mission budget is locked. When
        /// viMiaBudgetVerrouille converts to true, nothing opens, so clicks on a locked budget are
        /// ignored. The mouse arguments are passed on with the row and column.
        /// </summary>
        private void appelFenetresChoixForMissBudgPriberelDet01Frm(int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            StruMissionBudget                strMissionBudgetTmp;
            StruGestionMissDossPriberel           strGestionMissDossPriberelTmp;

            strGestionMissDossPriberelTmp = strRenvStruMissionBudgetNodeSelected();

            strMissionBudgetTmp = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp, false);

            if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelTmp.strTablesMission.strMia.viMiaBudgetVerrouille))
            {
                ClassesDAO.BudgetsDossier02.AppelFenetresChoixForMissBudgPriberelDet01(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp, lRowIndexArg, iColumnIndexArg, e);
            }
        }

        /// <summary>
        /// Reacts to a double-click with any mouse button. Row index -1, the column header, is
        /// excluded.
        /// </summary>
        private void dtgViewForMissBudgPriberelDet01_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForMissBudgPriberelDet01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        /// <summary>
        /// A single click opens the choice windows only for the right button. Left clicks just
        /// select cells, and the header row (-1) is skipped.
        /// </summary>
        private void dtgViewForMissBudgPriberelDet01_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            {
                appelFenetresChoixForMissBudgPriberelDet01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        /// <summary>
        /// Reloads the detailed grid for the selected node. Unlike this grid's add, delete and
        /// validation handlers, it passes true to TransfererDatasToStruMissionBudgetFrm.
        /// </summary>
        private void cmdReafficherListeActDet_Click(object sender, EventArgs e)
        {
            StruMissionBudget                strMissionBudgetTmp;
            StruGestionMissDossPriberel           strGestionMissDossPriberelTmp;

            strGestionMissDossPriberelTmp = strRenvStruMissionBudgetNodeSelected();

            strMissionBudgetTmp = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp, true);
            
            LoadGridActivitesDetailleesFrm(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp);
        }

        /// <summary>
        /// Adds one line through bAddOneLineInDataGridPriberelWithStruOneLineMissBudgDet. On
        /// success, the three values the routine left in vlNoEnregPrdVpdForActivitesPriberelAdd,
        /// vszCodeCollaboVpdForActivitesPriberelAdd and vlNoEnregMbuVpdForActivitesPriberelAdd are
        /// copied into form fields. They outlive strMissionBudgetTmp, which is discarded when the
        /// handler returns.
        /// </summary>
        private void cmdAjoutOneLineActDet_Click(object sender, EventArgs e)
        {
            StruMissionBudget                strMissionBudgetTmp;
            StruGestionMissDossPriberel           strGestionMissDossPriberelTmp;

            strGestionMissDossPriberelTmp = strRenvStruMissionBudgetNodeSelected();

            strMissionBudgetTmp = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp, false); 
            
            if (ClassesDAO.BudgetsDossier02.bAddOneLineInDataGridPriberelWithStruOneLineMissBudgDet(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp))
            {
                gvlNoEnregPrdVpdForAddActivitesPriberelFrm = strMissionBudgetTmp.vlNoEnregPrdVpdForActivitesPriberelAdd;
                gvszCodeCollaboVpdForAddActivitesPriberelFrm = strMissionBudgetTmp.vszCodeCollaboVpdForActivitesPriberelAdd;
                gvlNoEnregMbuVpdForAddActivitesPriberelFrm = strMissionBudgetTmp.vlNoEnregMbuVpdForActivitesPriberelAdd;
            }
        }

        /// <summary>
        /// Hands the deletion to SuppressionLigForMissBudgPriberelDetWithStruOneLineMissBudgDet.
        /// This handler does not reload the grid afterwards, whereas cmdRazActDet_Click does.
        /// </summary>
        private void cmdDelOneLineActDet_Click(object sender, EventArgs e)
        {
            StruMissionBudget                strMissionBudgetTmp;
            StruGestionMissDossPriberel           strGestionMissDossPriberelTmp;

            strGestionMissDossPriberelTmp = strRenvStruMissionBudgetNodeSelected();

            strMissionBudgetTmp = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp, false);

            ClassesDAO.BudgetsDossier02.SuppressionLigForMissBudgPriberelDetWithStruOneLineMissBudgDet(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp);
        }

        /// <summary>
        /// Assigns a collaborator to every detailed activity of the selected mission through
        /// AffecterCollaborToAllActDetOneMission.
        /// </summary>
        private void cmdAffectCollabActDet_Click(object sender, EventArgs e)
        {
            StruMissionBudget                strMissionBudgetTmp;
            StruGestionMissDossPriberel           strGestionMissDossPriberelTmp;

            strGestionMissDossPriberelTmp = strRenvStruMissionBudgetNodeSelected();

            strMissionBudgetTmp = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp, true);

            ClassesDAO.BudgetsDossier02.AffecterCollaborToAllActDetOneMission(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp);
        }

        /// <summary>
        /// A new ToolTip is created on each hover. AutomaticDelay 150 sets the derived delays:
        /// InitialDelay 150 ms, AutoPopDelay 1500 ms and ReshowDelay 30 ms. The \r\n splits the
        /// balloon text over two lines.
        /// </summary>
        private void cmdAffectCollabActDet_MouseHover(object sender, EventArgs e)
        {
            ToolTip                 tlpInfoTmp;

            tlpInfoTmp = new ToolTip();
            tlpInfoTmp.IsBalloon = true;
            tlpInfoTmp.ToolTipTitle = "Affecter un collaborateur";
            tlpInfoTmp.AutomaticDelay = 150;
            tlpInfoTmp.SetToolTip((Control)sender, "Affecter un collaborateur\r\naux activités détaillées.");
        }

        /// <summary>
        /// The add button's text comes from DataGridView01, shared with the global grid's add
        /// button.
        /// </summary>
        private void cmdAjoutOneLineActDet_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        /// <summary>
        /// The delete button's text also comes from DataGridView01, shared with the global grid.
        /// </summary>
        private void cmdDelOneLineActDet_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        /// <summary>
        /// Same tooltip settings as the collaborator button, with the clear-all text.
        /// </summary>
        private void cmdRazActDet_MouseHover(object sender, EventArgs e)
        {
            ToolTip                 tlpInfoTmp;

            tlpInfoTmp = new ToolTip();
            tlpInfoTmp.IsBalloon = true;
            tlpInfoTmp.ToolTipTitle = "Supprimer les activités de la mission";
            tlpInfoTmp.AutomaticDelay = 150;
            tlpInfoTmp.SetToolTip((Control)sender, "Supprimer toutes les activités de la mission.");
        }

        /// <summary>
        /// Deletes every budget line of the mission through
        /// SuppressionAllLinesMissionBudgetInBuaAndBag. It then reloads the detailed grid with the
        /// same two structs, so the emptied list is shown at once.
        /// </summary>
        private void cmdRazActDet_Click(object sender, EventArgs e)
        {
            StruMissionBudget                strMissionBudgetTmp;
            StruGestionMissDossPriberel           strGestionMissDossPriberelTmp;

            strGestionMissDossPriberelTmp = strRenvStruMissionBudgetNodeSelected();

            strMissionBudgetTmp = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp, true);

            ClassesDAO.BudgetsDossier02.SuppressionAllLinesMissionBudgetInBuaAndBag(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp);
            LoadGridActivitesDetailleesFrm(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp);
        }

        #endregion /  Grid priberelDetaillé

        #region Grid priberel global

        /// <summary>
        /// Same construction as the detailed grid, inside panelDataGridPriberelGlobal. The Glob01
        /// validation, click and focus handlers are attached only when
        /// bDroitsLectureSeulePriberelFrm is false.
        /// </summary>
        private void AddDataGridPriberelGlobalFrm()
        {
            dtgGridBudgetGlobalPriberel = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            Controls.Add(dtgGridBudgetGlobalPriberel);

            panelDataGridPriberelGlobal.Controls.Add(dtgGridBudgetGlobalPriberel);
            dtgGridBudgetGlobalPriberel.Dock = DockStyle.Fill;
            dtgGridBudgetGlobalPriberel.Location = new Point(2, 2);
            dtgGridBudgetGlobalPriberel.Margin = new System.Windows.Forms.Padding(3);
            dtgGridBudgetGlobalPriberel.Size = new System.Drawing.Size(700, 550);

            dtgGridBudgetGlobalPriberel.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGridBudgetGlobalPriberel.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGridBudgetGlobalPriberel.CellLeave += dtgDataGridView_CellLeave;
            dtgGridBudgetGlobalPriberel.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGridBudgetGlobalPriberel.CellParsing += dtgDataGridView_CellParsing;

            if (!gStrDroitsCollPriberel.bDroitsLectureSeulePriberelFrm)
            {
                dtgGridBudgetGlobalPriberel.CellValidated += dtgViewForMissBudgPriberelGlob01_CellValidated;
                dtgGridBudgetGlobalPriberel.CellMouseClick += dtgViewForMissBudgPriberelGlob01_CellMouseClick;
                dtgGridBudgetGlobalPriberel.CellMouseDoubleClick += dtgViewForMissBudgPriberelGlob01_CellMouseDoubleClick;
                dtgGridBudgetGlobalPriberel.RowValidating += dtgViewForMissBudgPriberelGlob01_RowValidating;
                dtgGridBudgetGlobalPriberel.Leave += dtgViewForMissBudgPriberelGlob01_Leave;
                dtgGridBudgetGlobalPriberel.GotFocus += dtgViewForMissBudgPriberelGlob01_GotFocus;
            }
        }

        /// <summary>
        /// GotFocus and Leave keep gbLeaveDtgGridPriberelGlobFrm up to date for this grid's
        /// RowValidating.
        /// </summary>
        private void dtgViewForMissBudgPriberelGlob01_GotFocus(object sender, EventArgs e)
        {
            gbLeaveDtgGridPriberelGlobFrm = false;
        }

        private void dtgViewForMissBudgPriberelGlob01_Leave(object sender, EventArgs e)
        {
            gbLeaveDtgGridPriberelGlobFrm = true;
        }

        /// <summary>
        /// This follows the same rules as the detailed grid's RowValidating. The flag stays raised
        /// while the check runs, and the check is skipped after Leave or while
        /// gbLoadDataGridPriberelGlobFrm is set.
        /// </summary>
        private void dtgViewForMissBudgPriberelGlob01_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            StruMissionBudget                strMissionBudgetTmp;
            StruGestionMissDossPriberel           strGestionMissDossPriberelTmp;

            gbRowValidatingDataGridPriberelGlobFrm = true;

            if (!gbLeaveDtgGridPriberelGlobFrm && !gbLoadDataGridPriberelGlobFrm)
            {
                strGestionMissDossPriberelTmp = strRenvStruMissionBudgetNodeSelected();

                strMissionBudgetTmp = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
                // Unlike the detailed grid's handlers, every handler of the global grid passes
                // true to TransfererDatasToStruMissionBudgetFrm.
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp, true);

                // The check for this grid is bTesterOneLineForMissBudgPriberelGlob in
                // BudgetsDossier03, and its errors also go to a dialog box.
                if (!ClassesDAO.BudgetsDossier03.bTesterOneLineForMissBudgPriberelGlob(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp, args.RowIndex, null, EnumSortieMess.DialogBox))
                {
                    args.Cancel = true;
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridBudgetGlobalPriberel, args.RowIndex, strMissionBudgetTmp.lNoZoneInError, true);
                }
            }

            gbRowValidatingDataGridPriberelGlobFrm = false;
        }

        /// <summary>
        /// Pushes the edited cell through BudgetsDossier03. It is skipped while this grid's row
        /// check runs and for the new-row placeholder.
        /// </summary>
        private void dtgViewForMissBudgPriberelGlob01_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            StruMissionBudget                strMissionBudgetTmp;
            StruGestionMissDossPriberel           strGestionMissDossPriberelTmp;

            // si on vient de valider l'entrée d'une ligne ( gbRowValidatingDataGridSuiviFrm == true) alors on ne refait pas de maj pour rien.
            if (!gbRowValidatingDataGridPriberelGlobFrm)
            {
                if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }

                strGestionMissDossPriberelTmp = strRenvStruMissionBudgetNodeSelected();

                strMissionBudgetTmp = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp, true);

                ClassesDAO.BudgetsDossier03.dtgViewForMissBudgPriberelGlobCellValidated01(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp, e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Same lock rule as the detailed grid: a true viMiaBudgetVerrouille keeps the choice
        /// windows closed.
        /// </summary>
        private void appelFenetresChoixForMissBudgPriberelGlob01Frm(int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            StruMissionBudget                strMissionBudgetTmp;
            StruGestionMissDossPriberel           strGestionMissDossPriberelTmp;

            strGestionMissDossPriberelTmp = strRenvStruMissionBudgetNodeSelected();

            strMissionBudgetTmp = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp, true);

            if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelTmp.strTablesMission.strMia.viMiaBudgetVerrouille))
            {
                // gbLoadDataGridPriberelGlobFrm is passed by reference because the called code can
                // change it, for example while it refills the grid. That way RowValidating stays
                // quiet during the refill.
                ClassesDAO.BudgetsDossier03.AppelFenetresChoixForMissBudgPriberelGlob01(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp, lRowIndexArg, iColumnIndexArg, e, ref gbLoadDataGridPriberelGlobFrm);
            }
        }

        /// <summary>
        /// Any mouse button on a data row. The header row (-1) is excluded.
        /// </summary>
        private void dtgViewForMissBudgPriberelGlob01_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForMissBudgPriberelGlob01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        /// <summary>
        /// Right button only, as on the detailed grid.
        /// </summary>
        private void dtgViewForMissBudgPriberelGlob01_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            {
                appelFenetresChoixForMissBudgPriberelGlob01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        /// <summary>
        /// Reloads the global grid for the selected node through LoadGridPriberelGlobFrm.
        /// </summary>
        private void cmdReafficherListePriberelGlobalPriberel_Click(object sender, EventArgs e)
        {
            StruMissionBudget                strMissionBudgetTmp;
            StruGestionMissDossPriberel           strGestionMissDossPriberelTmp;

            strGestionMissDossPriberelTmp = strRenvStruMissionBudgetNodeSelected();

            strMissionBudgetTmp = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp, true);
            
            LoadGridPriberelGlobFrm(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp);
        }

        /// <summary>
        /// Only the collaborator code is kept after a successful add. The two record numbers kept
        /// by the detailed add are not set here.
        /// </summary>
        private void cmdAjoutOneLinePriberelGlobalPriberel_Click(object sender, EventArgs e)
        {
            StruMissionBudget                strMissionBudgetTmp;
            StruGestionMissDossPriberel           strGestionMissDossPriberelTmp;

            strGestionMissDossPriberelTmp = strRenvStruMissionBudgetNodeSelected();

            strMissionBudgetTmp = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp, true);
            
            if (ClassesDAO.BudgetsDossier03.bAddOneLineInDataGridPriberelWithStruOneLineMissBudgGlob(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp))
            {
                gvszCodeCollaboVpdForAddActivitesPriberelFrm = strMissionBudgetTmp.vszCodeCollaboVpdForActivitesPriberelAdd;
            }

        }
        
        /// <summary>
        /// Hands the deletion to BudgetsDossier03. The grid is not reloaded here.
        /// </summary>
        private void cmdDelOneLinePriberelGlobalPriberel_Click(object sender, EventArgs e)
        {
            StruMissionBudget                strMissionBudgetTmp;
            StruGestionMissDossPriberel           strGestionMissDossPriberelTmp;
            
            strGestionMissDossPriberelTmp = strRenvStruMissionBudgetNodeSelected();

            strMissionBudgetTmp = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp, true);

            ClassesDAO.BudgetsDossier03.SuppressionLigForMissBudgPriberelGlobWithStruOneLineMissBudgGlob(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp);
        }

        /// <summary>
        /// Assigns a collaborator to every line of the mission's global budget.
        /// </summary>
        private void cmdAffectCollabPriberelGlob_Click(object sender, EventArgs e)
        {
            StruMissionBudget                strMissionBudgetTmp;
            StruGestionMissDossPriberel           strGestionMissDossPriberelTmp;

            strGestionMissDossPriberelTmp = strRenvStruMissionBudgetNodeSelected();

            strMissionBudgetTmp = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp, true);

            ClassesDAO.BudgetsDossier03.AffecterCollaborToAllLinesPriberelGlobOneMission(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp);
        }

        /// <summary>
        /// Tooltip for the global grid's collaborator button, with the same delays as the detailed
        /// one.
        /// </summary>
        private void cmdAffectCollabPriberelGlob_MouseHover(object sender, EventArgs e)
        {
            ToolTip tlpInfoTmp;

            tlpInfoTmp = new ToolTip();
            tlpInfoTmp.IsBalloon = true;
            tlpInfoTmp.ToolTipTitle = "Affecter un collaborateur";
            tlpInfoTmp.AutomaticDelay = 150;
            tlpInfoTmp.SetToolTip((Control)sender, "Affecter un collaborateur\r\naux lignes du budget global.");
        }

        private void cmdAjoutOneLinePriberelGlobalPriberel_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdDelOneLinePriberelGlobalPriberel_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        /// <summary>
        /// Same tooltip settings as the other buttons, with the text for deleting the whole budget.
        /// </summary>
        private void cmdRazPriberelGlobalPriberel_MouseHover(object sender, EventArgs e)
        {
            ToolTip                 tlpInfoTmp;

            tlpInfoTmp = new ToolTip();
            tlpInfoTmp.IsBalloon = true;
            tlpInfoTmp.ToolTipTitle = "Supprimer le budget de la mission";
            tlpInfoTmp.AutomaticDelay = 150;
            tlpInfoTmp.SetToolTip((Control)sender, "Supprimer tout le budget de la mission.");
        }

        /// <summary>
        /// Uses the same BudgetsDossier02 routine as the detailed grid's clear-all button. Only the
        /// reload differs: LoadGridPriberelGlobFrm here.
        /// </summary>
        private void cmdRazPriberelGlobalPriberel_Click(object sender, EventArgs e)
        {
            StruMissionBudget                strMissionBudgetTmp;
            StruGestionMissDossPriberel           strGestionMissDossPriberelTmp;

            strGestionMissDossPriberelTmp = strRenvStruMissionBudgetNodeSelected();

            strMissionBudgetTmp = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetTmp, true);

            ClassesDAO.BudgetsDossier02.SuppressionAllLinesMissionBudgetInBuaAndBag(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp);
            LoadGridPriberelGlobFrm(ref strMissionBudgetTmp, ref strGestionMissDossPriberelTmp);
        }

        #endregion /  Grid priberel global

        #region formation tableau dataGridlstMission

        /// <summary>
        /// Builds the mission-list grid inside panelGridListeMissions. It gets only the five shared
        /// handlers, and no validation, click or focus handlers, whatever the user's rights.
        /// </summary>
        private void AddDataGridLstMissionFrm()
        {
            dtgGridLstMission = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            Controls.Add(dtgGridLstMission);

            panelGridListeMissions.Controls.Add(dtgGridLstMission);
            dtgGridLstMission.Dock = DockStyle.Fill;
            dtgGridLstMission.Location = new Point(2, 2);
            dtgGridLstMission.Margin = new System.Windows.Forms.Padding(3);
            dtgGridLstMission.Size = new System.Drawing.Size(700, 550);

            dtgGridLstMission.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGridLstMission.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGridLstMission.CellLeave += dtgDataGridView_CellLeave;
            dtgGridLstMission.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGridLstMission.CellParsing += dtgDataGridView_CellParsing;
        }

        /// <summary>
        /// Forwards to DataGridView01. This handler and the three after it are shared by all three
        /// grids, so dirty state, keys, cell leave and formatting behave the same on each.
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

        #endregion 
    }
}
