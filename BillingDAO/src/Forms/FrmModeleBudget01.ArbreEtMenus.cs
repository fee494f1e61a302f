/*
 * Drives the model tree, its menus and right-click menu, and the attribute and grid tab pages of
 * the budget/billing model form. Most actions build a fresh StruModeleBudget snapshot of form
 * state through TransfererDatasToStruDatasModeRglt and hand it to a ClassesDAO service that does
 * the work. The tree is rebuilt through ChargerTreeViewForModelesFrm when a dialog or operation
 * reports a change. A right-click stores the clicked node in trvModeles.Tag, and context-menu
 * actions run only when that node's model matches the selected node's model. Tab pages are hidden
 * by removing them and re-shown by adding them back, with each ClsTabControl.bSupprime flag
 * recording whether its page is out. Rights loaded by LoadCollaboAndDroitUtilisateurFrm set
 * gbDroitsLectureSeuleFrm, which AddHandlerToControlsModeleFrm and the snapshot read, so it has to
 * run before them.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using System.Data.OleDb;

using ADODB;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using BillingDAO.Forms;
using BillingDAO.Tables;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
#endregion

namespace BillingDAO.Forms
{
    public partial class FrmModeleBudget01 : Form
    {
        /// <summary>
        /// Rebuilds the model tree from the snapshot passed in. gbLoadTreeViewFrm is true only
        /// while the ModelesBudgets02 load call runs, so code that reads it can tell a programmatic
        /// reload from user activity.
        /// </summary>
        private void ChargerTreeViewForModelesFrm(ref StruModeleBudget strModeleBudgetArg)
        {
            gbLoadTreeViewFrm = true;

            // Both the attribute panel and the grid panel are hidden before the reload; this
            // method never makes them visible again.
            SetVisibleOrInvisiblePanelsModeleFrm(false);

            ClassesDAO.ModelesBudgets02.LancerChargerTreeViewForModeles(ref strModeleBudgetArg, true);

            gbLoadTreeViewFrm = false;
        }

        /// <summary>
        /// Reloads the tree using a snapshot built without any grid bound (clGrdWithoutGrid).
        /// </summary>
        private void ReafficherModelesFrm()
        {
            // The instance created here is discarded: TransfererDatasToStruDatasModeRglt assigns a
            // new, initialised StruModeleBudget to the ref parameter.
            StruModeleBudget strModeleBudgetL = new StruModeleBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruDatasModeRglt(ref strModeleBudgetL, EnumTypeGridForModele.clGrdWithoutGrid);
            ChargerTreeViewForModelesFrm(ref strModeleBudgetL);
        }

        private void mnuReafficherModelesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReafficherModelesFrm();
        }

        /// <summary>
        /// Opens the add-model dialog modally and reloads the tree only when the dialog sets
        /// gbValiderResFrm; on cancel nothing is refreshed.
        /// </summary>
        private void AddOneModeleFrm()
        {
            FrmAjoutModelePriberelMiss01 frmAjoutModelePriberelMiss01L = new FrmAjoutModelePriberelMiss01(ArgumentsDAO, ClassesDAO);
            StruModeleBudget strModeleBudgetL = new StruModeleBudget(ArgumentsDAO, ClassesDAO);
            // The snapshot is taken before the dialog opens, so the reload uses form state as it
            // was before the new model was added.
            TransfererDatasToStruDatasModeRglt(ref strModeleBudgetL, EnumTypeGridForModele.clGrdWithoutGrid);            
            frmAjoutModelePriberelMiss01L.ShowDialog();
            if (frmAjoutModelePriberelMiss01L.gbValiderResFrm == true)
            {
                 ChargerTreeViewForModelesFrm(ref strModeleBudgetL);
            }
        }

        /// <summary>
        /// Opens the absences dialog for the current user. Its public fields are set before
        /// ShowDialog so the dialog already has them when it loads.
        /// </summary>
        private void OuvrirAbsencesCollaboFrm()
        {
            FrmPriberelAbsences01 frmPriberelAbsences01L = new FrmPriberelAbsences01(ArgumentsDAO, ClassesDAO);
            StruModeleBudget strModeleBudgetL = new StruModeleBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruDatasModeRglt(ref strModeleBudgetL, EnumTypeGridForModele.clGrdWithoutGrid);
            // The month passed in is vDateJour() run through vRechDateFinMois.
            frmPriberelAbsences01L.gvMoisSelectionneFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.CopyLibrary.vDateJour());
            frmPriberelAbsences01L.gvszCodeCollaboFrm = strModeleBudgetL.strArg.GetUserIdCoalaFrm();
            // Selects which processing the absences dialog performs; the value has to match a type
            // that dialog recognises.
            frmPriberelAbsences01L.gszTypeTraitement = "ABSENCES_PRIBEREL_PLANNINGS";
            frmPriberelAbsences01L.ShowDialog();
        }

        private void mnuAddModeleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddOneModeleFrm();
        }

        /// <summary>
        /// Passes only the strArg part of the snapshot to BudgetsActivites03, which opens the
        /// planning window.
        /// </summary>
        private void OuvrirPriberelPlanning01Frm()
        {
            StruModeleBudget strModeleBudgetL = new StruModeleBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruDatasModeRglt(ref strModeleBudgetL, EnumTypeGridForModele.clGrdWithoutGrid);
            ClassesDAO.BudgetsActivites03.LancerOuvrirPriberelPlanning01(strModeleBudgetL.strArg);
        }

        private void mnuAffecterReporterCloturerLesActivitesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirPriberelPlanning01Frm();
        }

        /// <summary>
        /// Like OuvrirPriberelPlanning01Frm, but opens the annual activity modification window.
        /// </summary>
        private void OpenModifPriberelAndMissionsFrm()
        {
            StruModeleBudget strModeleBudgetL = new StruModeleBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruDatasModeRglt(ref strModeleBudgetL, EnumTypeGridForModele.clGrdWithoutGrid);
            ClassesDAO.BudgetsActivites03.LancerOuvrirModifActAnnuellePriberel01(strModeleBudgetL.strArg);
        }
        private void mnuModifPriberelAndMissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenModifPriberelAndMissionsFrm();
        }

        private void mnuGraphNbreHeuresParMoisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirGraphiqueHeuresMoisFrm();
        }

        private void mnuGraphRepartParActivitéToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirGraphiqueRepartitionActiviteFrm();
        }

        /// <summary>
        /// Passes only strArg to BudgetsActivites03 to open the periodicity window.
        /// </summary>
        private void OuvrirPeriodicitesPriberelFrm()
        {
            StruModeleBudget strModeleBudgetL = new StruModeleBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruDatasModeRglt(ref strModeleBudgetL, EnumTypeGridForModele.clGrdWithoutGrid);
            ClassesDAO.BudgetsActivites03.LancerOuvrirPeriodicitePriberel(strModeleBudgetL.strArg);
        }

        private void mnuPeriodicitePriberelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirPeriodicitesPriberelFrm();
        }

        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Rebuilds the tree's right-click menu from scratch. Clearing first keeps repeated calls
        /// from duplicating items. Every item shares contextMenuModeRgltFrm_Click, which dispatches
        /// on the item's Name, so each Name here must match a case label there.
        /// </summary>
        private void InitialiseContextMenuStrip()
        {
            contextMenuModeRgltFrm.Items.Clear();
            ToolStripMenuItem menuItem;

            menuItem = new ToolStripMenuItem();
            menuItem.Name = "supprimerModele";
            menuItem.Text = "Supprimer le modèle";
            contextMenuModeRgltFrm.Items.Add(menuItem);
            // The handler is attached to the item instance, so each new item gets its own
            // subscription.
            menuItem.Click += contextMenuModeRgltFrm_Click;

            menuItem = new ToolStripMenuItem();
            menuItem.Name = "renommerModele";
            menuItem.Text = "Renommer le modèle";
            contextMenuModeRgltFrm.Items.Add(menuItem);
            menuItem.Click += contextMenuModeRgltFrm_Click;

            // The billing-plan order-number item and its separator appear only outside time-budget
            // modification mode. In that mode the menu is: delete, rename, separator, percentage
            // split, separator, batch creation.
            if (gbModifModeleBudgetTempsFrm == false)
            {
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuModeRgltFrm);
                menuItem = new ToolStripMenuItem();
                menuItem.Name = "majNoOrdrePlanFacturation";
                menuItem.Text = "Mettre à jour le numéro d'ordre du plan de facturation";
                contextMenuModeRgltFrm.Items.Add(menuItem);
                menuItem.Click += contextMenuModeRgltFrm_Click;
            }

            // The separators are added through the ContextMenuStrip01 helper, which takes the menu
            // by ref.
            ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuModeRgltFrm);
            menuItem = new ToolStripMenuItem();
            menuItem.Name = "repartBudgetPourcentage";
            menuItem.Text = "Répartir le budget en fonction d'un pourcentage";
            contextMenuModeRgltFrm.Items.Add(menuItem);
            menuItem.Click += contextMenuModeRgltFrm_Click;

            ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuModeRgltFrm);
            menuItem = new ToolStripMenuItem();
            menuItem.Name = "creerBudgetRafale";
            menuItem.Text = "Créer des budgets en rafale";
            contextMenuModeRgltFrm.Items.Add(menuItem);
            menuItem.Click += contextMenuModeRgltFrm_Click;
        }

        /// <summary>
        /// trvModeles.Tag holds a node only when the last mouse click on a node was a right-click.
        /// Any other button clears it, so the context-menu handler does nothing after a left-click.
        /// </summary>
        private void trvModeles_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                trvModeles.Tag = e.Node;
            }
            else
            {
                trvModeles.Tag = null;
            }
        }

        /// <summary>
        /// Runs the action picked in the right-click menu against the model under the cursor. It
        /// refuses to act when the right-clicked node's model code differs from the selected
        /// node's. For example, right-clicking model B while model A is selected shows a message
        /// and stops. Only rename and delete can trigger a tree reload.
        /// </summary>
        private void contextMenuModeRgltFrm_Click(object sender, EventArgs e)
        {
            if (ClassesDAO.CopyLibrary.bTesteIsNull(trvModeles.Tag) == false)
            {
                StruModeleBudget strModeleBudgetL = new StruModeleBudget(ArgumentsDAO, ClassesDAO);
                StruGestionModele strGestionModeleTreeViewL;
                StruGestionModele strGestionModeleContextL;
                bool gbRefreshTreeview = false;

                // Each tree node's Tag must hold a StruGestionModele for this cast to succeed.
                strGestionModeleContextL = (StruGestionModele)((TreeNode)trvModeles.Tag).Tag;
                strGestionModeleTreeViewL = strRenvStruGestionModeleNodeSelected();
                // The codes are compared after szNullVide normalisation, so a null code and an
                // empty code compare as equal.
                if (ClassesDAO.CopyLibrary.szNullVide(strGestionModeleContextL.strMof.vszMofCodeModele) != ClassesDAO.CopyLibrary.szNullVide(strGestionModeleTreeViewL.strMof.vszMofCodeModele))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner le modèle.", "Gestion Cabinet Experts");
                    return;
                }

                // The snapshot is built only after the node check passes, so a refused click does
                // no transfer work.
                TransfererDatasToStruDatasModeRglt(ref strModeleBudgetL, EnumTypeGridForModele.clGrdWithoutGrid);            
                // The sender is always one of the ToolStripMenuItem instances added in
                // InitialiseContextMenuStrip, and the switch is keyed on their Name values.
                switch (((ToolStripMenuItem)sender).Name)
                {
                    case "creerBudgetRafale":
                        ClassesDAO.ModelesBudgets02.LancerCreerPriberelRafaleFromModeleWithStruModeleBudget(ref strModeleBudgetL, ref strGestionModeleTreeViewL);
                        break;
                    case "repartBudgetPourcentage":
                        ClassesDAO.RepartBudgets01.LancerRepartBudgetOneModeleWithStruModeleBudget(ref strModeleBudgetL, ref strGestionModeleTreeViewL);
                        // After the budget is split, the grids are redrawn from the same snapshot
                        // and model, so the new values show without a tree reload.
                        AffDatasGridForModeleFrm(ref strModeleBudgetL, ref strGestionModeleTreeViewL);
                        break;
                    case "majNoOrdrePlanFacturation":
                        ClassesDAO.ModelesBudgets02.LancerMajNumeroOrdreReglesModeleWithStruModeleBudget(ref strModeleBudgetL, ref strGestionModeleTreeViewL);
                        break;
                    case "renommerModele":
                        // Rename triggers a reload whenever the service returns true, since the
                        // node text has to change.
                        gbRefreshTreeview = ClassesDAO.ModelesBudgets02.bRenommerModelePriberelMission(ref strModeleBudgetL, ref strGestionModeleTreeViewL);
                        break;
                    case "supprimerModele":
                        // A reload follows only a confirmed delete, so a cancelled or failed
                        // delete leaves the tree untouched.
                        if (ClassesDAO.ModelesBudgets02.bSupprimerModelePriberelMission(ref strModeleBudgetL, ref strGestionModeleTreeViewL) == true)
                        {
                            gbRefreshTreeview = true;
                        }
                        break;
                    default:
                        break;
                }
                // Batch creation, percentage split and order-number update do not rebuild the
                // tree.
                if (gbRefreshTreeview == true)
                {
                    ChargerTreeViewForModelesFrm(ref strModeleBudgetL);
                }
            }
        }
        
        /// <summary>
        /// Returns true only when the user has the expert-generation right and predictive-activity
        /// billing is activated on the form. The ref argument is only read.
        /// </summary>
        private bool bDroitsGenerationExpertAndRefActPrevFrm(ref StruModeleBudget strModeleBudgetArg)
        {
            if (strModeleBudgetArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm && gbFactActPrevActivationFrm == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The help display receives bColumnRangVisible from the snapshot, which is a copy of
        /// gbModPlanFactColumnRangVisibleFrm, so the help can reflect whether the rank column is
        /// shown.
        /// </summary>
        private void cmdAideGridPlanFacturation_Click(object sender, EventArgs e)
        {
            StruModeleBudget strModeleBudgetL = new StruModeleBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruDatasModeRglt(ref strModeleBudgetL, EnumTypeGridForModele.clGrdWithoutGrid);
            ClassesDAO.ModelesBudgets01.cmdAideGridPlanFacturationAff(false, strModeleBudgetL.bColumnRangVisible);
        }

        private void cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth_Click(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsDossier01.AideChkBudgetPriseEnCompteCongesPayesAllMonth();
        }

        private void cmdAideChkBudgetRecondDecalerOneYear_Click(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsDossier01.AideChkBudgetRecondDecalerOneYear(); 
        }

        /// <summary>
        /// Builds the contextual help text for the total-hours field. It points the user to the
        /// right-click action "repartBudgetPourcentage", whose menu text must stay consistent with
        /// this message.
        /// </summary>
        private void cmdAideTxtHeuresTotalesBudget_Click(object sender, EventArgs e)
        {
            string szMessageL = "Alimentez cette zone uniquement si vous souhaitez répartir ";
            szMessageL += "le budget du modèle selon un pourcentage.\r\n\r\n";
            szMessageL += "Lancer cette fonctionnalité par clic-droit sur le noeud ou le nom du modèle. ";
            szMessageL += "Traitement : Répartir le budget en fonction d'un pourcentage";
	        szMessageL += ".";
            
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessageL);
        }

        /// <summary>
        /// Loads the current collaborator and rights for the BudgetsTemps scope. gbDroitsAucunFrm
        /// and gbDroitAdmPriberelFrm are always taken from the result, while the read-only source
        /// depends on the mode.
        /// </summary>
        private void LoadCollaboAndDroitUtilisateurFrm()
        {            
            StruGestCollOnLoadForm strGestCollOnLoadFormL = new StruGestCollOnLoadForm();
            strGestCollOnLoadFormL.Initialize();
            ClassesDAO.CoalaIni02.LoadCollaboAndDroitUtilisateurForForm(ArgumentsDAO.strArg, ref strGestCollOnLoadFormL, EnumDroitsUser.BudgetsTemps, true, true);
            gbDroitsAucunFrm = strGestCollOnLoadFormL.bDroitsAucunAdmFact;
            gbDroitAdmPriberelFrm = strGestCollOnLoadFormL.bDroitAdministrateurBudgets;
            // Outside time-budget modification mode, read-only comes from the
            // billing-administration rights; inside it, read-only comes from the
            // budget-administration rights.
            if (gbModifModeleBudgetTempsFrm == false)
            {
                gbDroitsLectureSeuleFrm = strGestCollOnLoadFormL.bDroitsLectureSeuleAdmFact;
            }
            else
            {
                gbDroitsLectureSeuleFrm = strGestCollOnLoadFormL.bDroitsLectureSeuleAdmPriberel;
            }
        }

        /// <summary>
        /// Replaces the ref argument with a new, initialised StruModeleBudget filled from form
        /// fields and controls; whatever the caller passed in is discarded. The plan-billing and
        /// predictive-billing grids are always attached. The global-budget or activities grid is
        /// attached only for the four grid types in the switch.
        /// </summary>
        private void TransfererDatasToStruDatasModeRglt(ref StruModeleBudget strModeleBudgetArg, EnumTypeGridForModele enumTypeGridForModeleArg)
        {
            strModeleBudgetArg = new StruModeleBudget(ArgumentsDAO, ClassesDAO);
            strModeleBudgetArg.Initialize();

            strModeleBudgetArg.strArg = ArgumentsDAO.strArg;
            strModeleBudgetArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            strModeleBudgetArg.trvTreeView = trvModeles;
            strModeleBudgetArg.bDroitsLectureSeule = gbDroitsLectureSeuleFrm;
            strModeleBudgetArg.bModifModeleBudgetTempsFrm = gbModifModeleBudgetTempsFrm;
            strModeleBudgetArg.contextMenuModeRglt = contextMenuModeRgltFrm;
            strModeleBudgetArg.enumTypeGridForModele = enumTypeGridForModeleArg;
            strModeleBudgetArg.grdDataGridPlanFact = dtgGridPlanFacturation;
            strModeleBudgetArg.grdDataGridFactActPrev = dtgGridFactActPrev;
            // clGrdWithoutGrid and clGrdFactActPrev match no case, so grdDataGridBudgetGlobal,
            // grdDataGridActivites and szCodeAppliForPriberelGlob keep whatever Initialize set.
            switch (enumTypeGridForModeleArg)
            {
                case EnumTypeGridForModele.clGrdBudgetGlobalPriberel:
                    strModeleBudgetArg.grdDataGridBudgetGlobal = dtgGridBudgetGlobalPriberel;
                    // The two global-budget grids share one loader and are told apart by this
                    // application code and by which grid control is attached.
                    strModeleBudgetArg.szCodeAppliForPriberelGlob = "MODIF_PRIBEREL_GLOB_MOD";
                    break;
                case EnumTypeGridForModele.clGrdActivitesPriberel:
                    strModeleBudgetArg.grdDataGridActivites = dtgGridActivitesPriberel;
                    break;
                case EnumTypeGridForModele.clGrdActivitesLettMiss:
                    strModeleBudgetArg.grdDataGridActivites = dtgGridActivitesLettMiss;
                    break;
                case EnumTypeGridForModele.clGrdBudgetGlobalLettMiss:
                    strModeleBudgetArg.grdDataGridBudgetGlobal = dtgGridBudgetGlobalLettMiss;
                    strModeleBudgetArg.szCodeAppliForPriberelGlob = "MODIF_PRIBEREL_GLOB_LETTMISS_MOD";
                    break;
            }

            // The three values kept for adding budget activities are copied from form fields, so
            // they must be set on the form before an add operation takes its snapshot.
            strModeleBudgetArg.vlNoEnregPrdVpdForActivitesPriberelAdd = gvlNoEnregPrdVpdForAddActivitesPriberelFrm;
            strModeleBudgetArg.vszCodeCollaboVpdForActivitesPriberelAdd = gvszCodeCollaboVpdForAddActivitesPriberelFrm;
            strModeleBudgetArg.vlNoEnregMbuVpdForActivitesPriberelAdd = gvlNoEnregMbuVpdForAddActivitesPriberelFrm;
            // Label texts are copied through vszRenvoieVariantChaine with true rather than
            // assigned directly.
            strModeleBudgetArg.vszLblTxtDureeModeleInMonths = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(lblTxtDureeModeleMois.Text, true);
            strModeleBudgetArg.vszLibelleOngletAttributPriberel = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TabPageAttributsPriberel01.Text, true);
            strModeleBudgetArg.strDosEntite = gStrDosEntite;
            strModeleBudgetArg.strDopEntite = gStrDopEntite;
            strModeleBudgetArg.clsDatasExeCpt01 = gClsDatasExeCpt01;
            strModeleBudgetArg.bFactActPrevActivation = gbFactActPrevActivationFrm;
            strModeleBudgetArg.bReglesACRABULIActivation = gbReglesACRABULIActivationFrm;
            strModeleBudgetArg.bColumnRangVisible = gbModPlanFactColumnRangVisibleFrm;
            strModeleBudgetArg.bColumnCodeSectAnaVisible = gbModPlanFactColumnCodeSectAnaVisibleFrm;
        }

        /// <summary>
        /// Returns the StruGestionModele stored in the selected node's Tag. When no node is
        /// selected, it returns a freshly constructed value, whose model code is then compared
        /// against the clicked node's.
        /// </summary>
        private StruGestionModele strRenvStruGestionModeleNodeSelected()
        {
            TreeNode treeNodeRootL;
            StruGestionModele strGestionModeleL = new StruGestionModele();
            treeNodeRootL = trvModeles.SelectedNode;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(treeNodeRootL) == false)
            {
                strGestionModeleL =(StruGestionModele)treeNodeRootL.Tag;
            }
            return strGestionModeleL;
        }

        /// <summary>
        /// In read-only mode, disables the editable controls and subscribes nothing; otherwise
        /// subscribes controlModele_Validated so edits are handled when a control loses focus.
        /// Subscriptions accumulate with +=, so each extra call makes controlModele_Validated run
        /// one more time per Validated event.
        /// </summary>
        private void AddHandlerToControlsModeleFrm()
        {
            // Read-only disables the billing controls in both modes, including the plan-billing
            // grid buttons, which get no Validated handler in the editable branch.
            if (gbDroitsLectureSeuleFrm == true)
            {
                cmdReafficherPlanFacturation.Enabled = false;
                cmdDelOneLinePlanFacturation.Enabled = false;
                cmdAddOneLinePlanFacturation.Enabled = false;

                txtJourDateReglement.Enabled = false;
                optDateRgltMoisSuivant20.Enabled = false;
                optDateRgltMoisSuivant10.Enabled = false;
                optDateRgltIndefini.Enabled = false;
                optDateRgltDateDeFacture.Enabled = false;
                optDateRgltDeCeMois.Enabled = false;
                optDateRgltMoisSuivant.Enabled = false;
                optDateRgltFinDeMois.Enabled = false;
                txtJourFacturation.Enabled = false;
                dbcDelaiReglement.Enabled = false;
                dbcModeReglement.Enabled = false;
                cmdChoixCommentaireFactureModele.Enabled = false;
                cmdChoixTitreFactureModele.Enabled = false;
                cmdChoixLibelleFactureModele.Enabled = false;
                cmdChoixPiedFactureModele.Enabled = false;
                txtPiedFactureModele.Enabled = false;
                txtLibelleFactureModele.Enabled = false;
                txtTitreFactureModele.Enabled = false;
                txtCommentaireFactureModele.Enabled = false;
                txtNombreEcheances.Enabled = false;
                txtSemainesJoursIntervalle.Enabled = false;
                dbcTypeEcheance.Enabled = false;
                chkBudgetPriseEnCompteCongesPayesAllMonth.Enabled = false;
                chkBudgetRecondDecalerOneYear.Enabled = false;
                txtDureeModeleInMonths.Enabled = false;
                dbcTypeBudgetMission.Enabled = false;
                dbcModeValorisation.Enabled = false;
                txtHeuresTotalesBudget.Enabled = false;
                chkRefActPrevMission.Enabled = false;
                chkRefActPrevLettreMission.Enabled = false;
                chkRefActPrevBudget.Enabled = false;
            }
            else
            {
	            // The billing-specific fields (payment terms, invoice texts, instalments,
	            // predictive-activity checkboxes) are wired only outside time-budget modification
	            // mode.
	            if (gbModifModeleBudgetTempsFrm == false)
                {
                    txtJourDateReglement.Validated += controlModele_Validated;
                    optDateRgltMoisSuivant20.Validated += controlModele_Validated;
                    optDateRgltMoisSuivant10.Validated += controlModele_Validated;
                    optDateRgltIndefini.Validated += controlModele_Validated;
                    optDateRgltDateDeFacture.Validated += controlModele_Validated;
                    optDateRgltDeCeMois.Validated += controlModele_Validated;
                    optDateRgltMoisSuivant.Validated += controlModele_Validated;
                    optDateRgltFinDeMois.Validated += controlModele_Validated;
                    txtJourFacturation.Validated += controlModele_Validated;
                    dbcDelaiReglement.Validated += controlModele_Validated;
                    dbcModeReglement.Validated += controlModele_Validated;
                    txtPiedFactureModele.Validated += controlModele_Validated;
                    txtLibelleFactureModele.Validated += controlModele_Validated;
                    txtTitreFactureModele.Validated += controlModele_Validated;
                    txtCommentaireFactureModele.Validated += controlModele_Validated;
                    txtNombreEcheances.Validated += controlModele_Validated;
                    txtSemainesJoursIntervalle.Validated += controlModele_Validated;
                    dbcTypeEcheance.Validated += controlModele_Validated;

                    chkRefActPrevMission.Validated += controlModele_Validated;
                    chkRefActPrevLettreMission.Validated += controlModele_Validated;
                    chkRefActPrevBudget.Validated += controlModele_Validated;
                }
                // The budget fields are wired in both modes.
                chkBudgetPriseEnCompteCongesPayesAllMonth.Validated += controlModele_Validated;
                chkBudgetRecondDecalerOneYear.Validated += controlModele_Validated;
                txtDureeModeleInMonths.Validated += controlModele_Validated;
                dbcTypeBudgetMission.Validated += controlModele_Validated;
                dbcModeValorisation.Validated += controlModele_Validated;
                txtHeuresTotalesBudget.Validated += controlModele_Validated;
            }
        }

        /// <summary>
        /// Shows or hides both the attribute panel and the grid panel together.
        /// </summary>
        private void SetVisibleOrInvisiblePanelsModeleFrm(bool bVisibleArg)
        {
	        panelAttributs.Visible = bVisibleArg;
            panelGridAllTableauxModele.Visible = bVisibleArg;
        }

        /// <summary>
        /// Hides every attribute tab by removing it from TabControlAttributs. Removing a TabPage
        /// does not dispose it, and the page stays referenced in its ClsTabControl so it can be
        /// added back later. bSupprime is checked first so a page already removed is not removed
        /// again.
        /// </summary>
        private void HideAllOngletsAttributsFrm()
        {
	        TabControlAttributs.Visible = false;
	        if (clsTabAttributsModFact01.bSupprime == false)
            {
                clsTabAttributsModFact01.bSupprime = true;
                TabControlAttributs.TabPages.Remove(clsTabAttributsModFact01.tabPage);
	        }
	        if (clsTabAttributsModFact02.bSupprime == false)
            {
                clsTabAttributsModFact02.bSupprime = true;
                TabControlAttributs.TabPages.Remove(clsTabAttributsModFact02.tabPage);
	        }
	        if (clsTabAttributsModFact03.bSupprime == false)
            {
                clsTabAttributsModFact03.bSupprime = true;
                TabControlAttributs.TabPages.Remove(clsTabAttributsModFact03.tabPage);
	        }
	        if (clsTabAttributsModFact04.bSupprime == false)
            {
                clsTabAttributsModFact04.bSupprime = true;
                TabControlAttributs.TabPages.Remove(clsTabAttributsModFact04.tabPage);
	        }
	        if (clsTabAttributsRefActPrev01.bSupprime == false)
            {
                clsTabAttributsRefActPrev01.bSupprime = true;
                TabControlAttributs.TabPages.Remove(clsTabAttributsRefActPrev01.tabPage);
	        }
	        // Same pattern for the budget attributes page; every attribute ClsTabControl must be
	        // covered here or its page stays visible.
	        if (clsTabAttributsPriberel01.bSupprime == false) {
                clsTabAttributsPriberel01.bSupprime = true;
                TabControlAttributs.TabPages.Remove(clsTabAttributsPriberel01.tabPage);
	        }
            return;
        }

        /// <summary>
        /// Grid counterpart of HideAllOngletsAttributsFrm: hides TabControlGrids and removes each
        /// grid page still present, marking it removed.
        /// </summary>
        private void HideAllOngletsGridFrm()
        {
	        TabControlGrids.Visible = false;
	        if (clsTabGridPlanFacturation.bSupprime == false)
            {
                clsTabGridPlanFacturation.bSupprime = true;
                TabControlGrids.TabPages.Remove(clsTabGridPlanFacturation.tabPage);
	        }
	        if (clsTabGridBudgetGlobalPriberel.bSupprime == false)
            {
                clsTabGridBudgetGlobalPriberel.bSupprime = true;
                TabControlGrids.TabPages.Remove(clsTabGridBudgetGlobalPriberel.tabPage);
	        }
            if (clsTabGridFactActPrev.bSupprime == false)
            {
                clsTabGridFactActPrev.bSupprime = true;
                TabControlGrids.TabPages.Remove(clsTabGridFactActPrev.tabPage);
            }
            if (clsTabGridActivitesPriberel.bSupprime == false)
            {
                clsTabGridActivitesPriberel.bSupprime = true;
                TabControlGrids.TabPages.Remove(clsTabGridActivitesPriberel.tabPage);
	        }
            if (clsTabGridActivitesLettMiss.bSupprime == false)
            {
                clsTabGridActivitesLettMiss.bSupprime = true;
                TabControlGrids.TabPages.Remove(clsTabGridActivitesLettMiss.tabPage);
            }
            if (clsTabGridBudgetGlobalLettMiss.bSupprime == false)
            {
                clsTabGridBudgetGlobalLettMiss.bSupprime = true;
                TabControlGrids.TabPages.Remove(clsTabGridBudgetGlobalLettMiss.tabPage);
            }
        }

        /// <summary>
        /// Re-adds the page only when it is marked removed, so repeated calls never add the same
        /// page twice. TabPages.Add appends, so the displayed tab order follows the order of these
        /// calls after a hide-all.
        /// </summary>
        private void AfficherTabPageAttributsFrm(ref ClsTabControl clsTabControlArg)
        {
	        if (clsTabControlArg.bSupprime == true)
            {
                TabControlAttributs.TabPages.Add(clsTabControlArg.tabPage);
                clsTabControlArg.bSupprime = false;
	        }
            // The tab control is made visible even when the page was already present.
            TabControlAttributs.Visible = true;
        }

        /// <summary>
        /// Grid counterpart of AfficherTabPageAttributsFrm, with the same bSupprime guard and
        /// append order.
        /// </summary>
        private void AfficherTabPageGridFrm(ref ClsTabControl clsTabControlArg, EnumTypeGridForModele enumTypeGridForModeleArg)
        {
	        if (clsTabControlArg.bSupprime == true)
            {
                TabControlGrids.TabPages.Add(clsTabControlArg.tabPage);
                clsTabControlArg.bSupprime = false;
		        switch (enumTypeGridForModeleArg)
                {
			        case EnumTypeGridForModele.clGrdBudgetGlobalPriberel:
				        break;
                    case EnumTypeGridForModele.clGrdActivitesPriberel:
                        break;
                    case EnumTypeGridForModele.clGrdActivitesLettMiss:
                        break;
                    case EnumTypeGridForModele.clGrdBudgetGlobalLettMiss:
                        break;
                    case EnumTypeGridForModele.clGrdFactActPrev:
				        break;
		        }
	        }
            TabControlGrids.Visible = true;
        }

        /// <summary>
        /// When a grid tab is selected, loads that grid for the selected model using a snapshot
        /// bound to the matching grid type. The case labels are page Name values and must match the
        /// designer names. Selecting the plan-billing or predictive-billing page loads nothing
        /// here.
        /// </summary>
        private void TabControlGrids_Selected(object sender, TabControlEventArgs e)
        {
            if(ClassesDAO.CopyLibrary.bTesteIsNull(e.TabPage) == false)
            {            
                StruGestionModele strGestionModeleL;
                StruModeleBudget strModeleBudgetL = new StruModeleBudget(ArgumentsDAO, ClassesDAO);
                strGestionModeleL = strRenvStruGestionModeleNodeSelected();
                switch(e.TabPage.Name)
                {
                    case "TabPageGridActivitesPriberel":
                        TransfererDatasToStruDatasModeRglt(ref strModeleBudgetL, EnumTypeGridForModele.clGrdActivitesPriberel);
                        LoadGridActivitesPriberelFrm(ref strModeleBudgetL, ref strGestionModeleL);
                        break;
                    case "TabPageGridActivitesLettMiss":
                        TransfererDatasToStruDatasModeRglt(ref strModeleBudgetL, EnumTypeGridForModele.clGrdActivitesLettMiss);
                        LoadGridActivitesLettMissFrm(ref strModeleBudgetL, ref strGestionModeleL);
                        break;
                    case "TabPageGridBudgetGlobalPriberel":
                        TransfererDatasToStruDatasModeRglt(ref strModeleBudgetL, EnumTypeGridForModele.clGrdBudgetGlobalPriberel);
                        LoadGridBudgetGlobalPriberelFrm(ref strModeleBudgetL, ref strGestionModeleL);
                        break;
                    case "TabPageGridBudgetGlobalLettMiss":
                        TransfererDatasToStruDatasModeRglt(ref strModeleBudgetL, EnumTypeGridForModele.clGrdBudgetGlobalLettMiss);
                        // The letter-of-engagement global budget reuses the loader for the other
                        // global budget, but its snapshot carries the other grid control and the
                        // MODIF_PRIBEREL_GLOB_LETTMISS_MOD code set in
                        // TransfererDatasToStruDatasModeRglt.
                        LoadGridBudgetGlobalPriberelFrm(ref strModeleBudgetL, ref strGestionModeleL);
                        break;
                    case "TabPageGridPlanFacturation":
                        break;
                    case "TabPageGridFactActPrev":
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the snapshot's current-entity dossier and supplementary dossier records from the
        /// GI database, keyed by gvszCodeEntiteFrm. The connection is opened first and closed last
        /// around both lookups.
        /// </summary>
        private void RechDatasDossierEntiteCouranteFrm(ref StruModeleBudget strModeleBudgetArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            strModeleBudgetArg.strDosEntite = new TableDossiers();
            strModeleBudgetArg.strDosEntite.vszDosCodeDossier = gvszCodeEntiteFrm;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strModeleBudgetArg.strArg, strModeleBudgetArg.strDosEntite);

            // The supplementary record is keyed on vlDosNoEnreg as filled by the first lookup, so
            // the two lookups must stay in this order.
            strModeleBudgetArg.strDopEntite = new TableDossierSuppl();
            strModeleBudgetArg.strDopEntite.vlDopNoEnregDos = strModeleBudgetArg.strDosEntite.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierSupplWithNoEnregDos(strModeleBudgetArg.strArg, strModeleBudgetArg.strDopEntite);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
        }
    }
}
