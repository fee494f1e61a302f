/*
 * Drives the tree of collaborators, entities, qualifications and vehicle fiscal-power nodes on
 * this form, together with the buttons that edit each node's period grid. When a node is selected,
 * pending edits are first pushed through the grids' cell-changed handlers and the five
 * gbModifDataGrid flags are checked; if any is set, the user is asked whether to leave, and a
 * refusal puts the selection back on the previous node. Otherwise the flags are cleared and the
 * tab and grid matching the node's kind are shown and loaded. gEnumTypeDataSelectEntCol and
 * gszKeyNodeSelect record the last loaded node, which the check and the rollback rely on. Each
 * button handler first rebuilds the data struct from the selected node in the same order, then
 * saves, adds, removes, clears or reloads rows, and finally brings the flags back in line through
 * SetFlagsDataGridModifiedFromDataGridFrm.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using ADODB;

namespace BillingDAO.Forms
{
    public partial class FrmDatasHistoEntCol01 : Form
    {

        // void RechIfCurrentLineModifiedFrm()
        private void RechIfCurrentLineModifiedFrm()
        {
            // Picks the grids that belong to the kind of node last loaded, and runs their
            // cell-changed handler on the current row with a null sender and null arguments. This
            // applies the same handling as a real cell change before
            // bCanLeaveCurrentDataOnTreeViewFrm reads the modified flags.
            switch (gEnumTypeDataSelectEntCol)
            {
                case BillingDAO.ConstantsTypes.EnumTypeDataSelectEntCol.collaborateur:
                    // CurrentRow.Index is read only after the helper accepts the grid for testing.
                    if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgDataHistoCol))
                    {
                        CellValueChangedOrValidedHistoColl(null, dtgDataHistoCol.CurrentRow.Index, null);
                    }

                    break;

                // An entity owns two grids, the management history and the payment order. Each is
                // tested on its own, so an edit in either one is handled.
                case BillingDAO.ConstantsTypes.EnumTypeDataSelectEntCol.entite:

                    // Partie Historique gestion
                    if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgDataHistoEnt))
                    {
                        CellValueChangedValidedHistoEnt(null, dtgDataHistoEnt.CurrentRow.Index, null);
                    }

                    // Partie Gestion Ordre des règl Entité
                    if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgDataOrdreRegle))
                    {
                        CellValueChangedOrValidedOrdreRegleEnt(null, dtgDataOrdreRegle.CurrentRow.Index, null);
                    }

                    break;

                case BillingDAO.ConstantsTypes.EnumTypeDataSelectEntCol.puissanceFiscale:
                    if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgDataHistoPuissFiscaleVehic))
                    {
                        CellValueChangedOrValidedHistoPuisFiscVehi(null, dtgDataHistoPuissFiscaleVehic.CurrentRow.Index, null);
                    }

                    break;

                case BillingDAO.ConstantsTypes.EnumTypeDataSelectEntCol.qualification:
                    if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgDataHistoQual))
                    {
                        CellValueChangedOrValidedHistoQual(null, dtgDataHistoQual.CurrentRow.Index, null);
                    }

                    break;
            }

        }

        // bool bPossibleToReselectPcdtFrm()
        private bool bPossibleToReselectPcdtFrm()
        {
            // True only when a node with the key saved at the last load, gszKeyNodeSelect, can
            // still be found in trvEntCol. Without that node the selection cannot be moved back.
            if (TreeView01.nodeRechNodeOnTreeView(ref trvEntCol, gszKeyNodeSelect) != null)
                return true;
            return false;
        }

        // void SetNodeSelectToPcdtFrm()
        private void SetNodeSelectToPcdtFrm()
        {
            System.Windows.Forms.TreeNode reselectTrNode;

            // Looks up the node whose data is still on screen. If it is no longer in the tree,
            // nothing changes.
            reselectTrNode = TreeView01.nodeRechNodeOnTreeView(ref trvEntCol, gszKeyNodeSelect);
            if (reselectTrNode != null)
            {
                // Setting SelectedNode raises AfterSelect again. While this flag is true, that
                // nested call skips the prompt in bCanLeaveCurrentDataOnTreeViewFrm and skips
                // loading, so the previous node's tab and grid stay as they are.
                gbTrvReselectPcdtFrm = true;
                trvEntCol.SelectedNode = reselectTrNode;
                // Lowered as soon as the assignment returns, so later user selections are handled
                // normally again.
                gbTrvReselectPcdtFrm = false;
            }
        }

        // bool bCanLeaveCurrentDataOnTreeViewFrm(BillingDAO.ConstantsTypes.EnumUserActionOnForm enumUserActionOnFormArg)
        private bool bCanLeaveCurrentDataOnTreeViewFrm(ConstantsTypes.EnumUserActionOnForm enumUserActionOnFormArg)
        {
            bool bCanLeaveCurrentDataOnTreeViewFrmRet;
            bool bOnReselectCurrentTreeViewFrm;
            string szMess;

            // Defaults are: leaving is allowed, and a prompt is still possible. The action and the
            // flags decide the rest.
            bCanLeaveCurrentDataOnTreeViewFrmRet = true;
            bOnReselectCurrentTreeViewFrm = true;

            // On rech si les données courantes ont été modifiées
            RechIfCurrentLineModifiedFrm();

            // Inside the nested AfterSelect raised by SetNodeSelectToPcdtFrm, no prompt is shown.
            if (!gbTrvReselectPcdtFrm)
            {
                switch (enumUserActionOnFormArg)
                {
                    // Menu actions and closing the form always reach the flag test below.
                    case ConstantsTypes.EnumUserActionOnForm.menuStrip:
                    case ConstantsTypes.EnumUserActionOnForm.closeForm:
                        break;

                    // A selection change prompts only if the previous node can still be
                    // reselected, because a refusal must be able to move back to it. If it cannot
                    // be found, leaving goes ahead without asking.
                    case ConstantsTypes.EnumUserActionOnForm.changeSelection:
                        if (!bPossibleToReselectPcdtFrm())
                        {
                            bOnReselectCurrentTreeViewFrm = false;
                        }

                        break;

                    // With no user action, the method never prompts and returns true.
                    case ConstantsTypes.EnumUserActionOnForm.none:
                        bOnReselectCurrentTreeViewFrm = false;
                        break;
                }
            }
            else
            {
                bOnReselectCurrentTreeViewFrm = false;
            }

            // The prompt needs both conditions. For example, a changeSelection with the previous
            // node still present and only gbModifDataGridOrdreRegle true shows the message; the
            // same call with every flag false returns true silently.
            if (bOnReselectCurrentTreeViewFrm && bAreFlagsDataGridModifiedTrueFrm())
            {
                // The message is built as the shared opening text, then a phrase for the kind of
                // data last loaded, then " précédemment.", then closing text chosen by the user
                // action.
                szMess = Forms01.szRenvBeginMessOnDataNoSavedOnForm();
                switch (gEnumTypeDataSelectEntCol)
                {
                    case ConstantsTypes.EnumTypeDataSelectEntCol.collaborateur:
                        szMess += "le collaborateur sélectionné";
                        break;

                    case ConstantsTypes.EnumTypeDataSelectEntCol.entite:
                        szMess += "l'entité sélectionnée";
                        break;

                    case ConstantsTypes.EnumTypeDataSelectEntCol.puissanceFiscale:
                        szMess += "la puissance fiscale sélectionnée";
                        break;

                    case ConstantsTypes.EnumTypeDataSelectEntCol.qualification:
                        szMess += "la qualification sélectionnée";
                        break;
                }

                szMess += " précédemment.\r\n";
                szMess += Forms01.szRenvEndMessOnDataNoSavedOnForm(enumUserActionOnFormArg);

                // No is the default button. A false answer keeps the user on the current data, and
                // the method returns false.
                if (!(ClassesDAO.Library.bDialogMess(true, szMess, "Velmora Compta", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No)))
                {
                    bCanLeaveCurrentDataOnTreeViewFrmRet = false;
                }
            }

            return bCanLeaveCurrentDataOnTreeViewFrmRet;
        }

        // void trvEntCol_AfterSelect(object sender, TreeViewEventArgs e)
        private void trvEntCol_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntCol;
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntCol;
            bool bCanLeaveCurrentDatas;

            // The whole handler is ignored while gbLoadTreeViewFrm is true.
            if (!gbLoadTreeViewFrm)
            {
                strDatasHistoEntCol = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

                // On sort quand la maj de id TreeView est true
                if (gbTrvAfterSelectFrm == false)
                {
                    // When gbTrvAfterSelectFrm is false, all tabs are hidden and the handler
                    // returns before any unsaved-change check or load.
                    HideAllOnglets();
                    return;
                }

                // On rech si les données dans dtg courant ne viennent pas d'être modifiées
                // avant d'aller dans un autre nœud
                bCanLeaveCurrentDatas = bCanLeaveCurrentDataOnTreeViewFrm(ConstantsTypes.EnumUserActionOnForm.changeSelection);
                // A refusal moves the selection back to the previous node through the nested,
                // guarded AfterSelect described in SetNodeSelectToPcdtFrm.
                if (!bCanLeaveCurrentDatas)
                {
                    SetNodeSelectToPcdtFrm();
                }

                // Loads only when leaving was allowed and this call is not the nested one raised
                // by the rollback. In that nested call gbTrvReselectPcdtFrm is still true.
                if (bCanLeaveCurrentDatas == true && gbTrvReselectPcdtFrm == false)
                {
                    TreeNode trNode = trvEntCol.SelectedNode;

                    // Same order as every button handler below: take the selected node's struct,
                    // reset the data struct, then fill it from the form and from the node.
                    strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelected();
                    strDatasHistoEntCol.Initialize();

                    TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol);
                    TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol, ref strGestionHistoEntCol);

                    // Every tab is hidden first, so only the tab for the new node's kind becomes
                    // visible.
                    HideAllOnglets();

                    // Flags are cleared before the load, so edits flagged on the previous node
                    // cannot trigger a prompt for this one.
                    SetFlagsDataGridModifiedToFalseFrm();
                    // Gestion puissance fiscale
                    if (strGestionHistoEntCol.bEstPuissFiscaleVehic == true)
                    {
                        // The node grouping all fiscal powers loads nothing, so its tabs stay
                        // hidden.
                        if (strGestionHistoEntCol.bEstNoeudAllPuissFiscaleVehic == false)
                        {
                            // The kind and key stored here feed RechIfCurrentLineModifiedFrm, the
                            // prompt text and the rollback key. They must be set before the user
                            // edits this node's grid.
                            gEnumTypeDataSelectEntCol = ConstantsTypes.EnumTypeDataSelectEntCol.puissanceFiscale;
                            gszKeyNodeSelect = strGestionHistoEntCol.szKeyNode;

                            AfficherTabPageFrm(ref clsTabPuissFiscaleVehic);
                            onglet01.SelectTab(clsTabPuissFiscaleVehic.tabPage);
                            LoadDatasForOneQualificationFrm(ref strDatasHistoEntCol, ref strGestionHistoEntCol);
                            LoadDataGridPuissFiscaleVehicFrm(ref strDatasHistoEntCol);
                        }
                    }

                    // Gestion qualif
                    if (strGestionHistoEntCol.bEstQualification == true)
                    {
                        // A qualification node marked unknown shows no tab.
                        if (strGestionHistoEntCol.bEstQualifInconnue == false)
                        {
                            gEnumTypeDataSelectEntCol = ConstantsTypes.EnumTypeDataSelectEntCol.qualification;
                            gszKeyNodeSelect = strGestionHistoEntCol.szKeyNode;

                            AfficherTabPageFrm(ref clsTabQualification);
                            onglet01.SelectTab(clsTabQualification.tabPage);
                            LoadDatasForOneQualificationFrm(ref strDatasHistoEntCol, ref strGestionHistoEntCol);
                            LoadDataGridHistoQualifFrm(ref strDatasHistoEntCol);
                        }
                    }

                    // Gestion collabo
                    if (strGestionHistoEntCol.bEstCollabo == true)
                    {
                        // A collaborator node has no sub-case: its tab, fields and history grid
                        // are always loaded.
                        gEnumTypeDataSelectEntCol = ConstantsTypes.EnumTypeDataSelectEntCol.collaborateur;
                        gszKeyNodeSelect = strGestionHistoEntCol.szKeyNode;

                        AfficherTabPageFrm(ref clsTabCollabo);
                        onglet01.SelectTab(clsTabCollabo.tabPage);
                        LoadDatasForOneCollaborateur(ref strDatasHistoEntCol, ref strGestionHistoEntCol);
                        LoadDataGridHistoCollFrm(ref strDatasHistoEntCol);

                    }

                    // Gestion entité
                    if (strGestionHistoEntCol.bEstEntite == true)
                    {
                        // An entity node marked unknown shows nothing.
                        if (strGestionHistoEntCol.bEstEntiteInconnue == false)
                        {

                            // On vient datas, on les charges
                            if (strGestionHistoEntCol.bDatasLoaded == false)
                            {
                                // bDatasLoaded on the node struct chooses between loading the
                                // entity's data and only displaying data the node already holds.
                                LoadDatasEntiteNoLoadedFrm(ref strDatasHistoEntCol, ref strGestionHistoEntCol);
                            }
                            else
                            {
                                AfficheDatasEntiteAfterSelectFrm(ref strDatasHistoEntCol, ref strGestionHistoEntCol);
                            }
                        }

                    }
                }
            }

        }


        // void SetFlagsDataGridModifiedFromDataGridFrm(ref BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg, BillingDAO.ConstantsTypes.EnumGridEntCol enumGridEntColArg, BillingDAO.ConstantsTypes.EnumSetFlagDataGrid enumSetFlagDataGridArg)
        private void SetFlagsDataGridModifiedFromDataGridFrm(ref ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg, ConstantsTypes.EnumGridEntCol enumGridEntColArg, ConstantsTypes.EnumSetFlagDataGrid enumSetFlagDataGridArg)
        {
            // Each block follows the same rule. If the struct flag is true, the form flag becomes
            // true. If the struct flag is false, the form flag changes only when ToTrue is passed
            // for that grid, and then it becomes false. Example: ToTrue with HistoCol and a false
            // struct flag clears gbModifDataGridHistoCol; ToFalse in the same state leaves it
            // alone.
            if (strDatasHistoEntColArg.bModifDataGridHistoCol == true || (enumSetFlagDataGridArg == ConstantsTypes.EnumSetFlagDataGrid.ToTrue && enumGridEntColArg == ConstantsTypes.EnumGridEntCol.HistoCol))
            {
                gbModifDataGridHistoCol = strDatasHistoEntColArg.bModifDataGridHistoCol;
            }

            if (strDatasHistoEntColArg.bModifDataGridHistoEnt == true || (enumSetFlagDataGridArg == ConstantsTypes.EnumSetFlagDataGrid.ToTrue && enumGridEntColArg == ConstantsTypes.EnumGridEntCol.HistoEnt))
            {
                gbModifDataGridHistoEnt = strDatasHistoEntColArg.bModifDataGridHistoEnt;
            }

            if (strDatasHistoEntColArg.bModifDataGridOrdreRegle == true || (enumSetFlagDataGridArg == ConstantsTypes.EnumSetFlagDataGrid.ToTrue && enumGridEntColArg == ConstantsTypes.EnumGridEntCol.OrdreRegle))
            {
                gbModifDataGridOrdreRegle = strDatasHistoEntColArg.bModifDataGridOrdreRegle;
            }

            if (strDatasHistoEntColArg.bModifDataGridHistoQual == true || (enumSetFlagDataGridArg == ConstantsTypes.EnumSetFlagDataGrid.ToTrue && enumGridEntColArg == ConstantsTypes.EnumGridEntCol.HistoQual))
            {
                gbModifDataGridHistoQual = strDatasHistoEntColArg.bModifDataGridHistoQual;
            }

            if (strDatasHistoEntColArg.bModifDataGridHistoPuissFiscaleVehic == true || (enumSetFlagDataGridArg == ConstantsTypes.EnumSetFlagDataGrid.ToTrue && enumGridEntColArg == ConstantsTypes.EnumGridEntCol.HistoPuissFiscaleVehic))
            {
                gbModifDataGridHistoPuissFiscaleVehic = strDatasHistoEntColArg.bModifDataGridHistoPuissFiscaleVehic;
            }

        }

        // void SetFlagsDataGridModifiedToFalseFrm()
        private void SetFlagsDataGridModifiedToFalseFrm()
        {
            // Used at node selection so the new node starts with no pending changes on any of the
            // five grids.
            gbModifDataGridHistoCol = false;
            gbModifDataGridHistoEnt = false;
            gbModifDataGridOrdreRegle = false;
            gbModifDataGridHistoQual = false;
            gbModifDataGridHistoPuissFiscaleVehic = false;
        }

        // bool bAreFlagsDataGridModifiedTrueFrm()
        private bool bAreFlagsDataGridModifiedTrueFrm()
        {
            // True if any single grid, whichever kind of node is loaded, holds unsaved changes.
            if (gbModifDataGridHistoCol == true || gbModifDataGridHistoEnt == true || gbModifDataGridOrdreRegle == true || gbModifDataGridHistoQual == true || gbModifDataGridHistoPuissFiscaleVehic == true)
                return true;
            return false;
        }

        // void cmdRazDatasHistoCollaborateur_MouseHover(object sender, EventArgs e)
        private void cmdRazDatasHistoCollaborateur_MouseHover(object sender, EventArgs e)
        {
            ToolTip cmdToolTip;
            Control cmdSender;

            // Builds a new balloon tooltip on each hover. Its title and text come from the group
            // box caption, so they follow that caption; AutomaticDelay is 150 ms.
            cmdToolTip = new ToolTip();
            cmdSender = (Control)sender;

            cmdToolTip.IsBalloon = true;
            cmdToolTip.ToolTipTitle = "Supprimer les '" + grpDatasHistoCollabo.Text + "'";

            cmdToolTip.AutomaticDelay = 150;
            cmdToolTip.SetToolTip(cmdSender, "Supprimer toutes les '" + grpDatasHistoCollabo.Text + "'");
        }

        // void cmdSauverPeriodeHistoCol_Click(object sender, EventArgs e)
        private void cmdSauverPeriodeHistoCol_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntCol;
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntCol;

            // The struct is built the same way as in trvEntCol_AfterSelect, so the save works on
            // the selected node's data.
            strDatasHistoEntCol = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

            strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelected();
            strDatasHistoEntCol.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol, ref strGestionHistoEntCol);

            // Only a successful save syncs the flags. With ToTrue, gbModifDataGridHistoCol takes
            // the struct's value, so it is cleared if the save leaves bModifDataGridHistoCol
            // false. A failed save leaves every flag unchanged.
            if (ClassesDAO.GestionDatasHistoEntCol03.bEnregistrerDatasPeriodeHistoCol(ref strDatasHistoEntCol))
                SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntCol, ConstantsTypes.EnumGridEntCol.HistoCol, ConstantsTypes.EnumSetFlagDataGrid.ToTrue);
        }

        // void cmdAjoutPeriodeHistoCol_Click(object sender, EventArgs e)
        private void cmdAjoutPeriodeHistoCol_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntCol;
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntCol;

            strDatasHistoEntCol = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

            strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelected();
            strDatasHistoEntCol.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol, ref strGestionHistoEntCol);

            // The helper, called with 0, decides whether a row may be added. If not, nothing
            // happens.
            if (DataGridView01.bAjouterLigneOnTableauDataGridView(ref dtgDataHistoCol, 0))
            {
                // The helpers that follow all act on the last row, so they must run after
                // Rows.Add.
                dtgDataHistoCol.Rows.Add();

                ClassesDAO.GestionCodeProduit01.SetNoTrancheToLastLineAddedTableauDataGridView(ref dtgDataHistoCol);

                // On copie les datas de la tranche -1 obligatoire
                ClassesDAO.GestionDatasHistoEntCol01.CopierDatasAfterAddLineOnTableauDataGridViewHistoCol(ref dtgDataHistoCol);
                // The new row also gets a start date from the helper, fed with the column indexes
                // 1 and 2.
                ClassesDAO.GestionCodeProduit01.SetDateDebutToLastLineAddedTableauDataGridView(ref dtgDataHistoCol, 1, 2);
                // The struct flag is set and then passed with ToFalse. Because it is true,
                // gbModifDataGridHistoCol becomes true; another grid's flag changes only if its
                // own struct flag is true.
                strDatasHistoEntCol.bModifDataGridHistoCol = true;

                SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntCol, ConstantsTypes.EnumGridEntCol.HistoCol, ConstantsTypes.EnumSetFlagDataGrid.ToFalse);
            }
        }

        // bool gbLoadDataGridHistoCol
        private bool gbLoadDataGridHistoCol;

        // void LoadDataGridHistoCollFrm(ref BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg)
        private void LoadDataGridHistoCollFrm(ref ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            // True only while the method below fills dtgDataHistoCol.
            gbLoadDataGridHistoCol = true;

            ClassesDAO.GestionDatasHistoEntCol03.ChargerTableauDatasHistoOneCollaborateur(ref strDatasHistoEntColArg);
            // After the fill, ToTrue syncs the collaborator flag with the struct, so the grid
            // counts as unmodified when the loader leaves the struct flag false.
            SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntColArg, ConstantsTypes.EnumGridEntCol.HistoCol, ConstantsTypes.EnumSetFlagDataGrid.ToTrue);

            gbLoadDataGridHistoCol = false;
        }

        // void cmdReafficherPeriodeHistoCol_Click(object sender, EventArgs e)
        private void cmdReafficherPeriodeHistoCol_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntCol;
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntCol;

            strDatasHistoEntCol = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

            strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelected();
            strDatasHistoEntCol.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol, ref strGestionHistoEntCol);

            // Reloads the grid through the same loader used on node selection, which also resyncs
            // the collaborator flag.
            LoadDataGridHistoCollFrm(ref strDatasHistoEntCol);
        }

        // void cmdRazDatasHistoCollaborateur_Click(object sender, EventArgs e)
        private void cmdRazDatasHistoCollaborateur_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntCol;
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntCol;

            strDatasHistoEntCol = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

            strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelected();
            strDatasHistoEntCol.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol, ref strGestionHistoEntCol);

            // Every period of this collaborator is deleted by the helper, and the grid is then
            // reloaded to show the result.
            ClassesDAO.GestionDatasHistoEntCol03.SuppressionRazAllDatasHistoOneCollaborateur(ref strDatasHistoEntCol);

            LoadDataGridHistoCollFrm(ref strDatasHistoEntCol);
        }

        // void cmdSupprPeriodeHistoCol_Click(object sender, EventArgs e)
        private void cmdSupprPeriodeHistoCol_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntCol;
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntCol;

            strDatasHistoEntCol = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

            strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelected();
            strDatasHistoEntCol.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol, ref strGestionHistoEntCol);

            // Nothing is removed from an empty grid or when no row is current.
            if (dtgDataHistoCol.Rows.Count > 0)
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtgDataHistoCol.CurrentRow))
                {
                    // Only the grid row is removed here. The change is marked as pending, and the
                    // save button writes it.
                    dtgDataHistoCol.Rows.RemoveAt(dtgDataHistoCol.CurrentRow.Index);
                    strDatasHistoEntCol.bModifDataGridHistoCol = true;
                    SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntCol, ConstantsTypes.EnumGridEntCol.HistoCol, ConstantsTypes.EnumSetFlagDataGrid.ToFalse);
                }
            }
        }

        // void LoadDatasForOneCollaborateur(ref BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg, ref BillingDAO.ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColArg)
        private void LoadDatasForOneCollaborateur(ref ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg, ref ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColArg)
        {
            string szTxtCodeCollabo;
            System.Data.SqlClient.SqlConnection cnn = null;

            // While this is true, dbcSiteGeoCollab_SelectedValueChanged does not save, so filling
            // the combo and setting its value cannot trigger EnregDatasForOneCollabFrm.
            gbAffDatasCollabFrm = true;

            // Chargement du combo des sites détail travail
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref cnn, 3);
            // The combo shows prdLibelleProduit and holds prdNoEnreg as its value. The SQL
            // connection is opened only for this load and closed right after.
            clsForDataComboSiteGeoCollab.LoadDatas(cnn, RenvQrySelectCtrl01.szQryCtrlProduitsSiteNam(true, ConstantsTypes.EnumCodeProduitSaisie.Libelle, false, null), "Produits");
            clsForDataComboSiteGeoCollab.ConnectDbComboToDatas(dbcSiteGeoCollab, "prdLibelleProduit", "prdNoEnreg");
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(cnn);

            szTxtCodeCollabo = strGestionHistoEntColArg.strCol.vszColCodeCollabo;
            // When this argument is true, the record number is appended. Example: code "AB12" with
            // vlColNoEnreg 57 shows "AB12 / 57".
            if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
                szTxtCodeCollabo = szTxtCodeCollabo + " " + "/" + " " + Convert.ToString(strGestionHistoEntColArg.strCol.vlColNoEnreg);
            txtCodeCollabo.Text = szTxtCodeCollabo;
            txtNomCollabo.Text = strGestionHistoEntColArg.strCol.vszColNomCollabo;
            txtNumeroCollabo.Text = strGestionHistoEntColArg.strCol.vszColNumeroCollaborateur;
            txtColAdresseEmail.Text = strGestionHistoEntColArg.strCol.vszColAdresseEmail;
            txtProfilCollabo.Text = strGestionHistoEntColArg.strCol.vszColProfilCollaborateur;
            // The stored integer is turned into a boolean, then into the checkbox state.
            chkColBloqueArchive.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionHistoEntColArg.strCol.viColEstBloque));
            // A null site reference selects value 0.
            dbcSiteGeoCollab.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionHistoEntColArg.strCol.vlColNoEnregPrdSiteNam);


            // In read-only mode the combo is disabled, so the user cannot trigger the save that
            // follows a change of its value.
            if (gbDroitsLectureSeuleFrm == true)
            {
                dbcSiteGeoCollab.Enabled = false;
            }

            gbAffDatasCollabFrm = false;
        }

        // void EnregDatasForOneCollabFrm()
        private void EnregDatasForOneCollabFrm()
        {
            // These are the table records filled by the reads below. Only the collaborator record
            // is written back.
            Tables.TableCollaborateurs tableCollabo = new Tables.TableCollaborateurs();
            Tables.TableProduits tablePrd = new Tables.TableProduits();
            Tables.TableProduitTer tablePrdTr = new Tables.TableProduitTer();
            Tables.TableProduitAutre tablePrdAutre = new Tables.TableProduitAutre();
            ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntCol;
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntCol;

            strDatasHistoEntCol = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

            strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelected();
            strDatasHistoEntCol.Initialize();

            // Only the form data are transferred here; the node data are read from
            // strGestionHistoEntCol directly.
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol);

            // On ouvre la base de données
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntCol.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);
            // On récupère les datas, on lit l'enreg en table
            tableCollabo.vszColCodeCollabo = strGestionHistoEntCol.strCol.vszColCodeCollabo;
            // The collaborator is read again from the database by its code, so the update starts
            // from the stored record and not from the copy held on the node.
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strDatasHistoEntCol.strArg, tableCollabo);

            // The product record number comes from the combo's selected value, converted from its
            // text.
            tablePrd.vlPrdNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcSiteGeoCollab), true, true);

            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasHistoEntCol.strArg, tablePrd, tablePrdTr, tablePrdAutre);

            // Both the site product's number and its Guid are copied, so the collaborator keeps
            // both references to the same product.
            tableCollabo.vlColNoEnregPrdSiteNam = tablePrd.vlPrdNoEnreg;
            tableCollabo.vszColRefGuidPrdSiteNam = tablePrd.vszPrdGuid;

            ReecritAjoutEnreg01.bUpdateEnregTableCollaborateurs(strDatasHistoEntCol.strArg, ref tableCollabo);

            // The ADO base opened above is closed after the update, in the same method.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntCol.strArg.strTbaSql);

            // The updated record is stored back in the selected node's Tag, so selecting the node
            // again shows the new site.
            strGestionHistoEntCol.strCol = tableCollabo;
            trvEntCol.SelectedNode.Tag = strGestionHistoEntCol;
        }

        // void dbcSiteGeoCollab_SelectedValueChanged(object sender, EventArgs e)
        private void dbcSiteGeoCollab_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only changes made while the form is not filling the collaborator fields save the
            // site at once.
            if (!gbAffDatasCollabFrm)
            {
                EnregDatasForOneCollabFrm();
            }
        }

        // void cmdAjoutPeriodeHistoQual_Click(object sender, EventArgs e)
        private void cmdAjoutPeriodeHistoQual_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntCol;
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntCol;

            strDatasHistoEntCol = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

            strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelected();
            strDatasHistoEntCol.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol, ref strGestionHistoEntCol);

            // Same add sequence as the collaborator grid: the helper with 0 gates the add, then
            // the last row gets its number, copied data and start date.
            if (DataGridView01.bAjouterLigneOnTableauDataGridView(ref dtgDataHistoQual, 0))
            {
                dtgDataHistoQual.Rows.Add();

                ClassesDAO.GestionCodeProduit01.SetNoTrancheToLastLineAddedTableauDataGridView(ref dtgDataHistoQual);

                ClassesDAO.GestionDatasHistoEntCol01.CopierDatasAfterAddLineOnTableauDataGridViewHistoQual(ref dtgDataHistoQual);
                ClassesDAO.GestionCodeProduit01.SetDateDebutToLastLineAddedTableauDataGridView(ref dtgDataHistoQual, 1, 2);
                // The qualification flag is marked and passed with ToFalse, so
                // gbModifDataGridHistoQual becomes true.
                strDatasHistoEntCol.bModifDataGridHistoQual = true;


                SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntCol, ConstantsTypes.EnumGridEntCol.HistoQual, ConstantsTypes.EnumSetFlagDataGrid.ToFalse);

            }
        }

        /// <summary>
        /// True only while LoadDataGridHistoQualifFrm fills dtgDataHistoQual.
        /// </summary>
        private bool gbLoadDataGridHistoQual;

        // void LoadDataGridHistoQualifFrm(ref BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg)
        private void LoadDataGridHistoQualifFrm(ref ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            gbLoadDataGridHistoQual = true;

            // After the load, ToTrue makes gbModifDataGridHistoQual equal to the struct flag,
            // clearing it when that flag is false.
            ClassesDAO.GestionDatasHistoEntCol05.ChargerTableauDatasHistoOneQualification(ref strDatasHistoEntColArg);
            SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntColArg, ConstantsTypes.EnumGridEntCol.HistoQual, ConstantsTypes.EnumSetFlagDataGrid.ToTrue);

            gbLoadDataGridHistoQual = false;
        }

        // void cmdReafficherPeriodeHistoQual_Click(object sender, EventArgs e)
        private void cmdReafficherPeriodeHistoQual_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntCol;
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntCol;

            strDatasHistoEntCol = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

            strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelected();
            strDatasHistoEntCol.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol, ref strGestionHistoEntCol);

            // Redisplays the qualification history through the loader used on node selection.
            LoadDataGridHistoQualifFrm(ref strDatasHistoEntCol);
        }

        // void cmdRazDatasHistoQualification_Click(object sender, EventArgs e)
        private void cmdRazDatasHistoQualification_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntCol;
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntCol;

            strDatasHistoEntCol = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

            strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelected();
            strDatasHistoEntCol.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol, ref strGestionHistoEntCol);

            // Every period of this qualification is deleted, then the grid is reloaded to show it.
            ClassesDAO.GestionDatasHistoEntCol05.SuppressionRazAllDatasHistoOneQualification(ref strDatasHistoEntCol);

            LoadDataGridHistoQualifFrm(ref strDatasHistoEntCol);
        }

        // void cmdSauverPeriodeHistoPuissFiscaleVehic_Click(object sender, EventArgs e)
        private void cmdSauverPeriodeHistoPuissFiscaleVehic_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntCol;
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntCol;

            strDatasHistoEntCol = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

            strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelected();
            strDatasHistoEntCol.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol, ref strGestionHistoEntCol);

            // As for collaborators, only a successful save syncs
            // gbModifDataGridHistoPuissFiscaleVehic with the struct, which clears it when the
            // struct flag is false.
            if (ClassesDAO.GestionDatasHistoEntCol02.bEnregistrerDatasPeriodeHistoPuissFiscaleVehic(ref strDatasHistoEntCol))
                SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntCol, ConstantsTypes.EnumGridEntCol.HistoPuissFiscaleVehic, ConstantsTypes.EnumSetFlagDataGrid.ToTrue);
        }

        // void cmdAjoutPeriodeHistoPuissFiscaleVehic_Click(object sender, EventArgs e)
        private void cmdAjoutPeriodeHistoPuissFiscaleVehic_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntCol;
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntCol;

            strDatasHistoEntCol = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

            strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelected();
            strDatasHistoEntCol.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol, ref strGestionHistoEntCol);

            // The helper with 0 decides whether a fiscal-power row may be added. The three helpers
            // after Rows.Add act on that new last row.
            if (DataGridView01.bAjouterLigneOnTableauDataGridView(ref dtgDataHistoPuissFiscaleVehic, 0))
            {
                dtgDataHistoPuissFiscaleVehic.Rows.Add();

                ClassesDAO.GestionCodeProduit01.SetNoTrancheToLastLineAddedTableauDataGridView(ref dtgDataHistoPuissFiscaleVehic);

                ClassesDAO.GestionDatasHistoEntCol01.CopierDatasAfterAddLineOnTableauDataGridViewHistoPuissFiscaleVehic(ref dtgDataHistoPuissFiscaleVehic);
                ClassesDAO.GestionCodeProduit01.SetDateDebutToLastLineAddedTableauDataGridView(ref dtgDataHistoPuissFiscaleVehic, 1, 2);
                // Marking the struct flag and passing ToFalse turns
                // gbModifDataGridHistoPuissFiscaleVehic true.
                strDatasHistoEntCol.bModifDataGridHistoPuissFiscaleVehic = true;

                SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntCol, ConstantsTypes.EnumGridEntCol.HistoPuissFiscaleVehic, ConstantsTypes.EnumSetFlagDataGrid.ToFalse);

            }
        }

        // void cmdSupprPeriodeHistoPuissFiscaleVehic_Click(object sender, EventArgs e)
        private void cmdSupprPeriodeHistoPuissFiscaleVehic_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntCol;
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntCol;

            strDatasHistoEntCol = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

            strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelected();
            strDatasHistoEntCol.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol, ref strGestionHistoEntCol);

            // Removes the current row only when the grid has rows and a current row.
            if (dtgDataHistoPuissFiscaleVehic.Rows.Count > 0)
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtgDataHistoPuissFiscaleVehic.CurrentRow))
                {
                    // The removal stays in the grid until the save button writes it. The flag
                    // below makes the leave check ask first.
                    dtgDataHistoPuissFiscaleVehic.Rows.RemoveAt(dtgDataHistoPuissFiscaleVehic.CurrentRow.Index);
                    strDatasHistoEntCol.bModifDataGridHistoPuissFiscaleVehic = true;
                    SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntCol, ConstantsTypes.EnumGridEntCol.HistoPuissFiscaleVehic, ConstantsTypes.EnumSetFlagDataGrid.ToFalse);
                }
            }
        }

        /// <summary>
        /// True only while LoadDataGridPuissFiscaleVehicFrm fills dtgDataHistoPuissFiscaleVehic.
        /// </summary>
        private bool gbLoadDataGridHistoPuissFiscaleVehic;

        // void LoadDataGridPuissFiscaleVehicFrm(ref BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg)
        private void LoadDataGridPuissFiscaleVehicFrm(ref ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            gbLoadDataGridHistoPuissFiscaleVehic = true;

            // The grid is filled from the struct, then ToTrue syncs its flag with the struct
            // value.
            ClassesDAO.GestionDatasHistoEntCol02.ChargerTableauDatasHistoOnePuissFiscaleVehic(ref strDatasHistoEntColArg);
            SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntColArg, ConstantsTypes.EnumGridEntCol.HistoPuissFiscaleVehic, ConstantsTypes.EnumSetFlagDataGrid.ToTrue);

            gbLoadDataGridHistoPuissFiscaleVehic = false;
        }

        // void cmdReafficherPeriodeHistoPuissFiscaleVehic_Click(object sender, EventArgs e)
        private void cmdReafficherPeriodeHistoPuissFiscaleVehic_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntCol;
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntCol;

            strDatasHistoEntCol = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

            strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelected();
            strDatasHistoEntCol.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol, ref strGestionHistoEntCol);

            // Redisplays the fiscal-power history through the loader used on node selection.
            LoadDataGridPuissFiscaleVehicFrm(ref strDatasHistoEntCol);
        }

        // void cmdRazDatasHistoPuissFiscVehic_Click(object sender, EventArgs e)
        private void cmdRazDatasHistoPuissFiscVehic_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntCol;
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntCol;

            strDatasHistoEntCol = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

            strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelected();
            strDatasHistoEntCol.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol, ref strGestionHistoEntCol);

            // Every period of this fiscal power is deleted, then the grid is reloaded to show the
            // result.
            ClassesDAO.GestionDatasHistoEntCol02.SuppressionRazAllDatasHistoOnePuissFiscaleVehic(ref strDatasHistoEntCol);

            LoadDataGridPuissFiscaleVehicFrm(ref strDatasHistoEntCol);
        }

    }
}
