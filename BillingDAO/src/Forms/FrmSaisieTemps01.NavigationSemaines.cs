/*
 * Drives the time-entry form's navigation by period, collaborator and year view, and opens the
 * dialogs linked to the current selection. Most handlers build a fresh StruPlannCollPriberel from
 * ArgumentsDAO and ClassesDAO, fill it with TransfDatasToStruPlannCollPriberelFrm for a given grid
 * kind, then either rebuild the period tree through ChargerTreeViewForSaisieTempsFrm or reload the
 * grids of the selected node. Form-level gb* flags carry state between handlers: gbLoadTreeViewFrm
 * stops node selection from loading grids while the tree is rebuilt, and gbTestZonesRgltFrm stops
 * the collaborator and year-view handlers while the form is loading or a node is being processed.
 * Parameter flags read once at load decide which attribute tabs and menu items exist, and they are
 * copied into the struct and into child dialogs.
 */
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	public partial class FrmSaisieTemps01 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Fills the time grid for the node described by strGestionSaisieTempsArg.
        /// gbLoadDtgGridSaisieTempsFrm is true for the whole fill and is set back to false at the
        /// end.
        /// </summary>
        private void LoadGridSaisieTempsFrm(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, ref BillingDAO.ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsArg)
        {
            gbLoadDtgGridSaisieTempsFrm = true;
            
            ClassesDAO.SaisieTemps02.ChargerTableauGeneriqueForSaisieTempsForForm(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);

            // A count of 1 or less takes the else branch. A grid holding a single row therefore
            // gets a new row added instead of having a current row's details shown.
            if (strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows.Count > 1)
            {
                // Even with several rows the grid may have no current row, so this test guards the
                // Index read below.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.CurrentRow))
                {
                    // Shows the FM/KM/FD detail zones for the row the grid is positioned on after
                    // loading.
                    AffDatasFMKMFDForOneLineTPFrm(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.CurrentRow.Index);
                }
            }
            else
            {
                AddNewRowAfterRowEnterSaisieTempsFrm();
            }
            gbLoadDtgGridSaisieTempsFrm = false;
        }

        /// <summary>
        /// Loads the expense grid for the selected tree node. It builds its own struct typed
        /// FraisDeboursOnglet and searches the time line at vlRowIndexTPArg, which is null when
        /// called right after a node selection. The result of the search call is not used. Unlike
        /// the time grid, a new row is added only when the count read below is exactly 1, so a
        /// count of 0 adds none.
        /// </summary>
        private void LoadGridSaisieFDFrm(int? vlRowIndexTPArg)
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTemps = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, BillingDAO.ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet);
            bRechAndTesteDatasCurrentLineTempsFrm(ref strPlannCollPriberel, ref strGestionSaisieTemps, false, false, vlRowIndexTPArg);

            // Raised only around the generic fill, after the struct has been prepared, and cleared
            // once any new row has been added.
            gbLoadDtgGridSaisieFDFrm = true;

            ClassesDAO.SaisieTemps02.ChargerTableauGeneriqueForSaisieTempsForForm(ref strPlannCollPriberel, ref strGestionSaisieTemps);

            if (strPlannCollPriberel.strSaisieTemps.grdDataGridTP.Rows.Count == 1)
            {
                AddNewRowAfterRowEnterSaisieFDFrm();
            }
            gbLoadDtgGridSaisieFDFrm = false;
        }

        /// <summary>
        /// Both panels are hidden while the tree is rebuilt and shown again when a node is
        /// selected.
        /// </summary>
        private void SetVisibleOrInvisiblePanelsSaisieTempsFrm(bool bVisibleArg)
        {
            panelForFMKMFD.Visible = bVisibleArg;
            panelButtonsAndGridTP.Visible = bVisibleArg;
        }

        /// <summary>
        /// Called from the lock check so that adding or deleting time lines is impossible in a
        /// locked month.
        /// </summary>
        private void SetEnableButtonsGridTPFrm(bool bEnableArg)
        {
            cmdAddOneLineSaisieTemps.Enabled = bEnableArg;
            cmdDelOneLineSaisieTemps.Enabled = bEnableArg;            
        }

        /// <summary>
        /// Sets gbMoisTempsVerrouilleFrm and mirrors it into the struct. The flag starts at false,
        /// and the lock table is read only when the year-wide calendar view is off, so in year view
        /// the month always counts as unlocked. Example: in month view, a lock record found for
        /// vDateFinBua has its viVerVerrouille converted with bRenvBooleanWithInteger, and a true
        /// result disables the add and delete buttons.
        /// </summary>
        private void RechMoisVerrouillageTempsFrm(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            gbMoisTempsVerrouilleFrm = false;
            if (!strPlannCollPriberelArg.strSaisieTemps.bAfficherCalendCollOnYearFrm)
            {
                BillingDAO.Tables.TableVerrouillage rTableVerrouillage = new BillingDAO.Tables.TableVerrouillage();

                // The BaseGI database is opened just for this lookup and closed after it on the
                // same argument's strTbaSql, whether or not a record was found.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, (int)BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, default(CalneLia.BillingCore.Database.EnumAffDialogException), default(CalneLia.BillingCore.Database.EnumEndPrgException));

                // The lookup key is the period end date, so the lock applies to the month
                // containing vDateFinBua.
                rTableVerrouillage.vVerMoisTemps = strPlannCollPriberelArg.vDateFinBua;
                
                if (ClassesDAO.RechEnregTables.bRechEnregTableVerrouillage(strPlannCollPriberelArg.strArg, rTableVerrouillage))
                {
                    gbMoisTempsVerrouilleFrm = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(rTableVerrouillage.viVerVerrouille);                    
                }                

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            }

            // Runs in both branches, so leaving year view or moving to an unlocked month
            // re-enables the buttons.
            this.SetEnableButtonsGridTPFrm(!gbMoisTempsVerrouilleFrm);

            // Copied into the struct before the tree load reads it.
            strPlannCollPriberelArg.strSaisieTemps.bMoisTempsVerrouilleFrm = gbMoisTempsVerrouilleFrm;
        }

        /// <summary>
        /// Rebuilds the period tree for the current collaborator and month. It hides the entry
        /// panels, checks the month lock, relabels the year checkbox, then delegates the tree build
        /// with the lock state already stored in the struct.
        /// </summary>
        private void ChargerTreeViewForSaisieTempsFrm(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            Size szSize;
            Point vdLocation;
            string szRetourChariot = "";

            szSize = Screen.PrimaryScreen.Bounds.Size;
            vdLocation = chkAfficherAllDaysInYearColl.Location;
            // On screens at most 1024 pixels wide the checkbox label is split over two lines and
            // the box is moved to Y = 5 so both lines fit. Example: width 1024 inserts vbCrLf
            // before the year text, while width 1280 keeps a single line and the original
            // location.
            if (szSize.Width <= 1024)
            {
                szRetourChariot = Microsoft.VisualBasic.Constants.vbCrLf;
                vdLocation.Y = 5;
                chkAfficherAllDaysInYearColl.Location = vdLocation;
            }

            // While true, trvMoisSemaines_AfterSelect returns at once, so selections made during
            // the rebuild do not load grids.
            gbLoadTreeViewFrm = true;

            // The panels stay hidden until the user selects a node, because AfterSelect shows them
            // again.
            SetVisibleOrInvisiblePanelsSaisieTempsFrm(false);
            // Must run before the tree load so that strSaisieTemps.bMoisTempsVerrouilleFrm is
            // current when LancerChargerTreeViewForSaisieTemps receives the struct.
            RechMoisVerrouillageTempsFrm(ref strPlannCollPriberelArg);

            // The year shown comes from vDateDebutBua in four-digit form.
            chkAfficherAllDaysInYearColl.Text = "Afficher tous les jours " + szRetourChariot + "de l'année " + ClassesDAO.Library.szRenvoieAnneeAAAA(strPlannCollPriberelArg.vDateDebutBua);

            ClassesDAO.SaisieTemps01.LancerChargerTreeViewForSaisieTemps(ref strPlannCollPriberelArg, true);

            gbLoadTreeViewFrm = false;
        }

        /// <summary>
        /// Returns the StruGestionSaisieTemps stored in the selected node's Tag, or a newly
        /// constructed one when no node is selected. Every node must carry that type in its Tag,
        /// because a Tag of another type makes the cast throw.
        /// </summary>
        private BillingDAO.ConstantsTypes.StruGestionSaisieTemps strRenvStruGestionSaisieTempsNodeSelected()
        {
            TreeNode nodeTreeCurrent;
            BillingDAO.ConstantsTypes.StruGestionSaisieTemps strRenvStruGestionSaisieTemps = new BillingDAO.ConstantsTypes.StruGestionSaisieTemps();

            nodeTreeCurrent = trvMoisSemaines.SelectedNode;

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(nodeTreeCurrent))
            {
                strRenvStruGestionSaisieTemps = (BillingDAO.ConstantsTypes.StruGestionSaisieTemps)nodeTreeCurrent.Tag;
            }

            return strRenvStruGestionSaisieTemps;
        }

        /// <summary>
        /// Ignored while the tree is being rebuilt. Otherwise it shows the panels, clears the FM/KM
        /// zones, loads the expense grid with no row index and then the time grid for the new node.
        /// gbTestZonesRgltFrm is false during this work, so collaborator or checkbox changes raised
        /// meanwhile do not rebuild the tree.
        /// </summary>
        private void trvMoisSemaines_AfterSelect(object sender, TreeViewEventArgs e)
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            if (!gbLoadTreeViewFrm)
            {
                gbTestZonesRgltFrm = false;

                BillingDAO.ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTemps = strRenvStruGestionSaisieTempsNodeSelected();
                // Typed Temps because this struct feeds the time-grid load. The expense load
                // builds its own FraisDeboursOnglet struct.
                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, BillingDAO.ConstantsTypes.EnumGridSaisieTemps.Temps);

                SetVisibleOrInvisiblePanelsSaisieTempsFrm(true);
                SetCtrlFMKMToNullFrm(ref strPlannCollPriberel, ref strGestionSaisieTemps, true, true, true);
                // The expense grid is loaded before the time grid. The time grid's load may then
                // show details for its current row or add a new one.
                LoadGridSaisieFDFrm(null);
                LoadGridAfterSelectionCollOrMonthFrm(ref strPlannCollPriberel, ref strGestionSaisieTemps);

                gbTestZonesRgltFrm = true;
            }
        }

        private void LoadGridAfterSelectionCollOrMonthFrm(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, ref BillingDAO.ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsArg)
        {
            LoadGridSaisieTempsFrm(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
        }

        /// <summary>
        /// Loads the collaborator list and user rights into the struct by reference. The rights are
        /// kept in gStrDroitsCollPriberel for the rest of the form, while strGestCollOnLoadForm is
        /// local and discarded.
        /// </summary>
        private void LoadCollaboAndDroitUtilisateurFrm(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            BillingDAO.ConstantsTypes.StruGestCollOnLoadForm strGestCollOnLoadForm = new BillingDAO.ConstantsTypes.StruGestCollOnLoadForm();

            ClassesDAO.BudgetsActivites00.LoadCollaboAndDroitUtilisateurForPriberel(ref strPlannCollPriberelArg.strArg, ref strPlannCollPriberelArg.strDroitsCollPriberel, ref strGestCollOnLoadForm, true);

            gStrDroitsCollPriberel = strPlannCollPriberelArg.strDroitsCollPriberel;
        }

        /// <summary>
        /// A month change rebuilds the tree without checking gbTestZonesRgltFrm, unlike the
        /// collaborator and year-view handlers.
        /// </summary>
        private void dbcMoisPlanning_SelectedValueChanged(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, BillingDAO.ConstantsTypes.EnumGridSaisieTemps.Aucun);
            ChargerTreeViewForSaisieTempsFrm(ref strPlannCollPriberel);
        }

        /// <summary>
        /// During Load this flag is false while the combo is bound and its value preset, so binding
        /// does not trigger a tree build. It is set true once the connection is closed.
        /// </summary>
        private void dbcCollaborateur_SelectedValueChanged(object sender, EventArgs e)
        {
            if (gbTestZonesRgltFrm)
            {
                BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, BillingDAO.ConstantsTypes.EnumGridSaisieTemps.Aucun);
                ChargerTreeViewForSaisieTempsFrm(ref strPlannCollPriberel);
            }
        }

        /// <summary>
        /// Toggling the year-wide view rebuilds the tree. The new check state reaches the struct
        /// through TransfDatasToStruPlannCollPriberelFrm, and it also decides whether the lock
        /// lookup runs.
        /// </summary>
        private void chkAfficherAllDaysInYear_CheckStateChanged(object eventSender, EventArgs eventArgs)
        {
            if (gbTestZonesRgltFrm)
            {
                BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, BillingDAO.ConstantsTypes.EnumGridSaisieTemps.Aucun);
                ChargerTreeViewForSaisieTempsFrm(ref strPlannCollPriberel);
            }
        }

        /// <summary>
        /// These four buttons only move the month combo, which is passed by reference. If they
        /// change its selected value, dbcMoisPlanning_SelectedValueChanged rebuilds the tree.
        /// </summary>
        private void cmdYearPcdt_Click(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.YearPcdtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }

        /// <summary>
        /// Only shows the tooltip for the previous-year button.
        /// </summary>
        private void cmdYearPcdt_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonYearPrecedentCollaboPriberel(sender, e);
        }

        private void cmdYearSvt_Click(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.YearSvtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }

        private void cmdYearSvt_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonYearSuivantCollaboPriberel(sender, e);
        }

        private void cmdMoisPcdt_Click(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.MoisPcdtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }

        private void cmdMoisPcdt_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonMoisPrecedentCollaboPriberel(sender, e);
        }

        private void cmdMoisSvt_Click(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.MoisSvtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }

        private void cmdMoisSvt_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonMoisSuivantCollaboPriberel(sender, e);
        }

        /// <summary>
        /// The flag is reset first and becomes true only when the parameter is on and the user
        /// holds bDroitsDotNetFrm. Example: parameter on but right off leaves it false. The value
        /// is mirrored into the struct for code that reads strSaisieTemps.
        /// </summary>
        private void TesterSaisieColonneActiviteNonPrevueSaisieTempsFrm(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            gbTesterSaisieColonneActiviteNonPrevueSaisieTempsFrm = false;
            if (ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.ColonneActiviteNonPrevueSaisieTemps, BillingDAO.ConstantsTypes.EnumCloseDatabase.Yes) && strPlannCollPriberelArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsDotNetFrm)
            {
                gbTesterSaisieColonneActiviteNonPrevueSaisieTempsFrm = true;
            }
            strPlannCollPriberelArg.strSaisieTemps.bTesterSaisieColonneActiviteNonPrevueSaisieTemps = gbTesterSaisieColonneActiviteNonPrevueSaisieTempsFrm;
        }

        /// <summary>
        /// Reads three parameters. Unplanned-activity re-invoicing and the down-payment rules each
        /// need both the parameter and bDroitsDotNetFrm, while storing the FM receipt in the
        /// database depends on the parameter alone. Example: re-invoicing parameter on without the
        /// right leaves gbFactActPrevActivationFrm false, so Load hides the billing-comment tab and
        /// its menu item.
        /// </summary>
        private void TesterRefacturationActiviteNonPrevueSaisieTempsFrm(ref BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
        {
            gbFactActPrevActivationFrm = false;
            if (ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.RefacturationActivitesNonPrevues, BillingDAO.ConstantsTypes.EnumCloseDatabase.Yes) && strPlannCollPriberelArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsDotNetFrm)
            {
                gbFactActPrevActivationFrm = true;
            }

            gbReglesACRABULIActivationFrm = false;
            if (ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.GestionAcomptesOnDatasBULI, BillingDAO.ConstantsTypes.EnumCloseDatabase.Yes) && strPlannCollPriberelArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsDotNetFrm)
            {
                gbReglesACRABULIActivationFrm = true;
            }

            // Every parameter read passes EnumCloseDatabase.Yes.
            gbStockageJustificatifFMInBddSqlFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.StockageJustificatifFMInBddSqlActivation, BillingDAO.ConstantsTypes.EnumCloseDatabase.Yes);
            strPlannCollPriberelArg.strSaisieTemps.bStockageJustificatifFMInBddSql = gbStockageJustificatifFMInBddSqlFrm;
            strPlannCollPriberelArg.strSaisieTemps.bFactActPrevActivation = gbFactActPrevActivationFrm;
            strPlannCollPriberelArg.strSaisieTemps.bReglesACRABULIActivation = gbReglesACRABULIActivationFrm;
        }

        /// <summary>
        /// bSupprime records whether a page is currently out of the tab control, so each page is
        /// removed at most once even if this runs again.
        /// </summary>
        private void HideAllOngletsAttributsFrm()
        {
            if (!clsTabFraisMission.bSupprime)
            {
                clsTabFraisMission.bSupprime = true;
                tabControlFMKMFD.TabPages.Remove(clsTabFraisMission.tabPage);
            }
            if (!clsTabFraisDebours.bSupprime)
            {
                clsTabFraisDebours.bSupprime = true;
                tabControlFMKMFD.TabPages.Remove(clsTabFraisDebours.tabPage);
            }
            if (!clsTabCommentaireFacturation.bSupprime)
            {
                clsTabCommentaireFacturation.bSupprime = true;
                tabControlFMKMFD.TabPages.Remove(clsTabCommentaireFacturation.tabPage);
            }
        }

        /// <summary>
        /// Adds the page back only if it was removed, then clears bSupprime. Re-added pages go to
        /// the end, so the tab order follows the order of calls in Load.
        /// </summary>
        private void AfficherTabPageAttributsFrm(ref BillingDAO.Libraries.ClsTabControl clsTabControlArg)
        {
            if (clsTabControlArg.bSupprime)
            {
                this.tabControlFMKMFD.TabPages.Add(clsTabControlArg.tabPage);
                clsTabControlArg.bSupprime = false;
            }
        }

        /// <summary>
        /// Works at form level because Load sets KeyPreview. For keypad plus, Enter and Right
        /// arrow, the time grid is tried first and the expense grid only if the time grid cannot
        /// take the action. A handled key is marked Handled and the edit is committed with EndEdit.
        /// All other keys pass through untouched.
        /// </summary>
        private void FrmSaisieTemps01_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Add)
            {
                if (DataGridView01.bActionCopyCellWithPrecedentRowDataGridViewPlusPossible(ref dtgGridTP))
                {
                    dtgViewForSaisieTemps_TouchePlus();
                    e.Handled = true;
                    dtgGridTP.EndEdit();
                }
                else if (DataGridView01.bActionCopyCellWithPrecedentRowDataGridViewPlusPossible(ref dtgGridFD))
                {
                    dtgViewForSaisieFD_TouchePlus();
                    e.Handled = true;
                    dtgGridFD.EndEdit();
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (DataGridView01.bActionToucheEnterWithOnRowDataGridViewPossible(ref dtgGridTP))
                {
                    dtgViewForSaisieTemps_ToucheEnter();
                    e.Handled = true;
                    dtgGridTP.EndEdit();
                }
                else if (DataGridView01.bActionToucheEnterWithOnRowDataGridViewPossible(ref dtgGridFD))
                {
                    dtgViewForSaisieFD_ToucheEnter();
                    e.Handled = true;
                    dtgGridFD.EndEdit();
                }
            }
            else if (e.KeyCode == Keys.Right)
            {
                if (DataGridView01.bActionToucheRightWithOnRowDataGridViewPossible(ref dtgGridTP))
                {
                    dtgViewForSaisieTemps_ToucheRight();
                    e.Handled = true;
                    dtgGridTP.EndEdit();
                }
                else if (DataGridView01.bActionToucheRightWithOnRowDataGridViewPossible(ref dtgGridFD))
                {
                    dtgViewForSaisieFD_ToucheRight();
                    e.Handled = true;
                    dtgGridFD.EndEdit();
                }
            }
        }

        /// <summary>
        /// Order matters here. Event guard flags are cleared, then rights are loaded and the tab
        /// pages are registered before HideAllOngletsAttributsFrm removes them. The collaborator
        /// combo is bound with gbTestZonesRgltFrm false. Parameters are read before tabs are shown
        /// because the comment tab depends on gbFactActPrevActivationFrm. The month combo is loaded
        /// last.
        /// </summary>
        private void FrmSaisieTemps01_Load(object sender, EventArgs e)
        {
            string szQry;
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            gbLeaveDtgGridSaisieTempsFrm = false;
            gbLoadDtgGridSaisieTempsFrm = false;
            gbRowValidatingDtgGridSaisieTempsFrm = false;
            gbRowEnterDtgGridSaisieTempsFrm = false;
            gbCellValidatedDtgGridSaisieTempsFrm = false;
            gbCellValidatingDtgGridSaisieTempsFrm = false;
            gbLeaveDtgGridSaisieFDFrm = false;
            gbLoadDtgGridSaisieFDFrm = false;
            gbRowValidatingDtgGridSaisieFDFrm = false;
            gbRowEnterDtgGridSaisieFDFrm = false;
            gbAddNewAfterRowEnterDtgGridSaisieFDFrm = false;
            gbCellValidatedDtgGridSaisieFDFrm = false;
            gbCellValidatingDtgGridSaisieFDFrm = false;
            gbLoadDbComboCommentFacturationFrm = false;
            gbDbComboCommentFactuSelectedValueChangedFrm = false;
            gbTxtCommentaireFacturationValidatingFrm = false;
            gbLoadTreeViewFrm = false;

            // Lets FrmSaisieTemps01_KeyDown see keys before the focused grid does.
            this.KeyPreview = true;
            strPlannCollPriberel.Initialize();
            strPlannCollPriberel.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            strPlannCollPriberel.vszCodeApplicationForTba = (string)strPlannCollPriberel.strArg.GetCodeApplicationTbaFrm();
            gStrFiltrePrcp01 = strPlannCollPriberel.strFiltrePrcp01;
            LoadCollaboAndDroitUtilisateurFrm(ref strPlannCollPriberel);
            // Each wrapper must know its page before HideAllOngletsAttributsFrm, which removes
            // clsTab*.tabPage.
            clsTabFraisMission.tabPage = tabPageFMKM;
            clsTabFraisDebours.tabPage = tabPageFD;
            clsTabCommentaireFacturation.tabPage = tabPageCommentaireFacturation;

            HideAllOngletsAttributsFrm();

            gbTestZonesRgltFrm = false;
            // The query is built before the connection is opened and is run by LoadDatas under the
            // table name "Collaborateurs".
            szQry = ClassesDAO.BudgetsActivites00.szRenvQryForCtrlCollaboFacturation01(ref strPlannCollPriberel, false);

            AddDataGridTPFrm();
            AddDataGridFDFrm();
            InitialiseContextMenuStrip();
            SqlConnection MyConnection = null;

            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref MyConnection, (int)BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
            clsForDataComboCollabo.LoadDatas(MyConnection, szQry, "Collaborateurs");

            // colNomCodeCollabo0001 is the displayed column and colCodeCollabo the value that
            // SelectedValue matches.
            clsForDataComboCollabo.ConnectDbComboToDatas(dbcCollaborateur, "colNomCodeCollabo0001", "colCodeCollabo", null);
            // When no collaborator was preset in gszCodeCollaboVpdFrm, the combo starts on the
            // current user's id. Otherwise it starts on the preset code.
            if (ClassesDAO.CopyLibrary.szNullVide(gszCodeCollaboVpdFrm) == "")
            {
                dbcCollaborateur.SelectedValue = strPlannCollPriberel.strArg.GetUserIdCoalaFrm();
            }
            else
            {
                dbcCollaborateur.SelectedValue = gszCodeCollaboVpdFrm;
            }
            // The connection is closed right after binding, so the combo's data no longer depends
            // on it.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(MyConnection);
            gbTestZonesRgltFrm = true;

            TesterSaisieColonneActiviteNonPrevueSaisieTempsFrm(ref strPlannCollPriberel);
            TesterRefacturationActiviteNonPrevueSaisieTempsFrm(ref strPlannCollPriberel);

            // The FM/KM tab is always shown. The FD and comment tabs depend on a right and a
            // parameter, and their menu items are hidden when the tab stays hidden.
            AfficherTabPageAttributsFrm(ref clsTabFraisMission);
            if ((ClassesDAO.CoalaIni02.bDroitDroitSaisieFDOnSaisieTemps(strPlannCollPriberel.strArg, true)))
            {
                AfficherTabPageAttributsFrm(ref clsTabFraisDebours);
            }
            else
            {
                mnuSaisieFraisDeboursAllTimeToolStripMenuItem.Visible = false;
            }
            if ((gbFactActPrevActivationFrm))
            {
                AfficherTabPageAttributsFrm(ref clsTabCommentaireFacturation);
            }
            else
            {
                mnuTraiterLignesTpsActivitesNonPrevuesToolStripMenuItem.Visible = false;
            }

            // These five settings are read once here and later passed on to FrmSaisieTemps03.
            gbSaisieAssisteeSaisieTempsFrm = ClassesDAO.FichierXml01.bTesterEcrireSaisieAssisteeTemps(strPlannCollPriberel.strArg);
            gbSaisieColonneCodeActiviteSaisieTempsFrm = ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieTemps(strPlannCollPriberel.strArg);
            gbSaisieColonneCodeActiviteFraisDeboursFrm = ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieFD(strPlannCollPriberel.strArg);
            gbSaisieLibelleLibreSaisieFDFrm = ClassesDAO.FichierXml01.bTesterEcrireSaisieLibelleLibreSaisieFD(strPlannCollPriberel.strArg);
            gbSaisieForfaitActiviteFrm = ClassesDAO.FichierXml01.bTesterEcrireSaisieForfaitActivite(strPlannCollPriberel.strArg);
            // Loaded with gvMoisSelectionneFrm as the month to select, after gbTestZonesRgltFrm is
            // back to true.
            ClassesDAO.BudgetsActivites00.LoadDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning, gvMoisSelectionneFrm, null, null, null, 15);

            // Strings.Space(1) puts single spaces around the dash.
            this.Text = "Sage Gestion Cabinet Experts" + Strings.Space(1) + "-" + Strings.Space(1) + "Saisie des temps directe";
            // Without bDroitsGenerationExpertFrm the button that fills txtNombreKM is hidden.
            if (!strPlannCollPriberel.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm)
            {
                cmdRensVpdTxtNombreKM.Visible = false;
            }

            // The zone validators are wired in code after all data is loaded.
            this.txtLieu.Validating += new CancelEventHandler(this.txtLieu_Validating);
            this.txtNombreKM.Validating += new CancelEventHandler(this.txtNombreKM_Validating);
            this.txtFMTransportTTC.Validating += new CancelEventHandler(this.txtFMTransportTTC_Validating);
            this.txtFMTransportTVA.Validating += new CancelEventHandler(this.txtFMTransportTVA_Validating);
            this.txtFMParkingPeageTTC.Validating += new CancelEventHandler(txtFMParkingPeageTTC_Validating);
            this.txtFMParkingPeageTVA.Validating += new CancelEventHandler(txtFMParkingPeageTVA_Validating);
            this.txtFMRestaurantTTC.Validating += new CancelEventHandler(txtFMRestaurantTTC_Validating);
            this.txtFMRestaurantTVA.Validating += new CancelEventHandler(txtFMRestaurantTVA_Validating);
            this.txtFMAutresTTC.Validating += new CancelEventHandler(txtFMAutresTTC_Validating);
            this.txtFMAutresTVA.Validating += new CancelEventHandler(txtFMAutresTVA_Validating);
            this.txtFMCommentaire.Validating += new CancelEventHandler(txtFMCommentaire_Validating);
            this.txtCommentaireFacturation.Validating += new CancelEventHandler(txtCommentaireFacturation_Validating);
            this.cmdVoirCompteClient.MouseHover += new EventHandler(cmdVoirCompteClientSaisieTemps_MouseHover);
        }

        /// <summary>
        /// Opens the all-period expense dialog for the current collaborator and period and passes
        /// on every feature and lock flag, so the dialog does not read parameters again. The node
        /// is captured before the modal dialog, and the time grid is reloaded afterwards only if a
        /// node existed.
        /// </summary>
        private void mnuSaisieFraisDeboursAllTimeToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            FrmSaisieTemps03 frmSaisieTemps = new FrmSaisieTemps03(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTemps = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg, BillingDAO.ConstantsTypes.EnumGridSaisieTemps.Temps);
            
            frmSaisieTemps.gszCodeCollaboVpdFrm = strPlannCollPriberelArg.szCodeCollaboBua;
            frmSaisieTemps.gvDateFinMoisSelectionneFrm = strPlannCollPriberelArg.vDateFinBua;
            frmSaisieTemps.gvDateDebutMoisSelectionneFrm = strPlannCollPriberelArg.vDateDebutBua;
            frmSaisieTemps.gbSaisieAssisteeSaisieTempsFrm = gbSaisieAssisteeSaisieTempsFrm;
            frmSaisieTemps.gbSaisieColonneCodeActiviteSaisieTempsFrm = gbSaisieColonneCodeActiviteSaisieTempsFrm;
            frmSaisieTemps.gbSaisieColonneCodeActiviteFraisDeboursFrm = gbSaisieColonneCodeActiviteFraisDeboursFrm;
            frmSaisieTemps.gbSaisieLibelleLibreSaisieFDFrm = gbSaisieLibelleLibreSaisieFDFrm;
            frmSaisieTemps.gbTesterSaisieColonneActiviteNonPrevueSaisieTempsFrm = gbTesterSaisieColonneActiviteNonPrevueSaisieTempsFrm;
            frmSaisieTemps.gbSaisieForfaitActiviteFrm = gbSaisieForfaitActiviteFrm;
            frmSaisieTemps.gbFactActPrevActivationFrm = gbFactActPrevActivationFrm;
            frmSaisieTemps.gbStockageJustificatifFMInBddSqlFrm = gbStockageJustificatifFMInBddSqlFrm;
            frmSaisieTemps.gbReglesACRABULIActivationFrm = gbReglesACRABULIActivationFrm;
            frmSaisieTemps.gbAfficherCalendCollOnYearFrm = strPlannCollPriberelArg.strSaisieTemps.bAfficherCalendCollOnYearFrm;
            frmSaisieTemps.gbMoisTempsVerrouilleFrm = gbMoisTempsVerrouilleFrm;

            frmSaisieTemps.ShowDialog();

            if (strGestionSaisieTemps.bNoeudExists)
            {
                LoadGridSaisieTempsFrm(ref strPlannCollPriberelArg, ref strGestionSaisieTemps);
            }
        }

        /// <summary>
        /// Colours are chosen for the logged-in user, not for the selected collaborator. The tree
        /// is redrawn only when the dialog was validated.
        /// </summary>
        private void mnuChoixDesCouleursToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var frmChoiceColorsGrid01 = new FrmChoiceColorsGrid01(ArgumentsDAO, ClassesDAO);

            frmChoiceColorsGrid01.gszCodeCollaboFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm();
            frmChoiceColorsGrid01.ShowDialog();

            if (frmChoiceColorsGrid01.gbValiderFrm)
            {
                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg, BillingDAO.ConstantsTypes.EnumGridSaisieTemps.Aucun);
                ChargerTreeViewForSaisieTempsFrm(ref strPlannCollPriberelArg);
            }
        }

        /// <summary>
        /// Shared by the menu item and the planning button, so both open the same planning built
        /// from the current selection.
        /// </summary>
        private void OuvrirPlanningPriberelOneCollab()
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg, BillingDAO.ConstantsTypes.EnumGridSaisieTemps.Aucun);
            ClassesDAO.BudgetsActivites03.LancerOuvrirPlannOneCollWithStruPlannCollPriberel(ref strPlannCollPriberelArg);
        }

        private void mnuOuvrirPlanningPriberelOneCollabToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            OuvrirPlanningPriberelOneCollab();
        }

        private void cmdPlanningCollabo_Click(Object sender, EventArgs e)
        {
            OuvrirPlanningPriberelOneCollab();
        }

        private void cmdPlanningCollabo_MouseHover(Object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonPlanningCollaboPriberel(sender, e);
        }

        /// <summary>
        /// Opens the absences dialog for the selected collaborator with the period start date.
        /// Nothing is reloaded after it closes.
        /// </summary>
        private void OuvrirAbsencesCollaboFrm()
        {
            FrmPriberelAbsences01 frmPriberelAbsences = new FrmPriberelAbsences01(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel,BillingDAO.ConstantsTypes.EnumGridSaisieTemps.Aucun);

            frmPriberelAbsences.gvMoisSelectionneFrm = strPlannCollPriberel.vDateDebutBua;
            frmPriberelAbsences.gvszCodeCollaboFrm = strPlannCollPriberel.szCodeCollaboBua;
            frmPriberelAbsences.gszTypeTraitement = "ABSENCES_PRIBEREL_PLANNINGS";
            frmPriberelAbsences.ShowDialog();
        }

        /// <summary>
        /// After unplanned-activity lines are processed, the tree is rebuilt with the same struct
        /// so that changed entry states show. The menu item that leads here is hidden when
        /// re-invoicing is off.
        /// </summary>
        private void OuvrirTraiterLignesTpsActivitesNonPrevuesFrm()
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, BillingDAO.ConstantsTypes.EnumGridSaisieTemps.Aucun);

            ClassesDAO.FacturationAnp02.LancerOuvrirFacturerActivitesNonPrevMajEtatSaisieTPWithStruPlannCollPriberel(ref strPlannCollPriberel);
            ChargerTreeViewForSaisieTempsFrm(ref strPlannCollPriberel);
        }

        private void mnuFermerToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnuTraiterLignesTpsActivitesNonPrevuesToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            OuvrirTraiterLignesTpsActivitesNonPrevuesFrm();
        }

        private void mnuOuvrirAbsencesCollaborateurToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            OuvrirAbsencesCollaboFrm();
        }

        private void cmdOuvrirAbsences_Click(object sender, EventArgs e)
        {
            OuvrirAbsencesCollaboFrm();
        }

        private void cmdOuvrirAbsences_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonAbsencesCollaboPriberel(sender, e);
        }

        /// <summary>
        /// Opens only when a collaborator code is set and both period dates are non-null. It passes
        /// the period end date, whereas the absences dialog gets the start date. The tree is
        /// rebuilt only if the dialog reports gbAlerteModifiee.
        /// </summary>
        private void OuvrirAlertesCollaboFrm()
        {
            BillingDAO.ConstantsTypes.StruPlannCollPriberel strPlannCollPriberel = new BillingDAO.ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, BillingDAO.ConstantsTypes.EnumGridSaisieTemps.Aucun);

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberel.szCodeCollaboBua)) > 0 && !ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberel.vDateDebutBua) && !ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberel.vDateFinBua))
            {
                var frmPriberelAlertes = new FrmPriberelAlertes01(ArgumentsDAO, ClassesDAO);

                frmPriberelAlertes.gvMoisSelectionneFrm = strPlannCollPriberel.vDateFinBua;
                frmPriberelAlertes.gvszCodeCollaboFrm = strPlannCollPriberel.szCodeCollaboBua;
                frmPriberelAlertes.gszTypeTraitement = "ALERTES_PRIBEREL_PLANNINGS";
                frmPriberelAlertes.ShowDialog();
                
                if (frmPriberelAlertes.gbAlerteModifiee)
                {
                    ChargerTreeViewForSaisieTempsFrm(ref strPlannCollPriberel);
                }
            }
        }
    }
}
