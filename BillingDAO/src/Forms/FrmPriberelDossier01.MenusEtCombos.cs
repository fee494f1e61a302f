/*
 * Builds and handles the two right-click menus of the budget tree, one for a dossier node and one
 * for a mission node. It also fills the dossier combo box, sets up the form on load and reloads
 * the tree when the dossier or year changes. Menu items are created in code with fixed Name
 * values, and each click handler switches on the sender's Name to pick the chart, print or budget
 * operation. Both handlers copy the form state into new StruMissionBudget and StruRecondPriberel
 * values, which are passed by reference to the chosen operation. An operation that returns true
 * triggers LoadTreeViewAfterSelectionCollOrMonthFrm, which does nothing until the Load handler
 * sets gbTestZonesRgltFrm. The rights in gStrDroitsCollPriberel, loaded first at start-up, decide
 * which menu items exist and which controls are enabled.
 */
using CalneLia.BillingCore.Database;
using SD = System.Data;
using SDA = System.Data.Common;
using SCK = System.Data.SqlClient;
using BDD = CalneLia.BillingCore.Database;
using SWF = System.Windows.Forms;
using def = BillingDAO.ConstantsTypes;
using def1 = BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelDossier01 : SWF.Form
    {
        /// <summary>Menus contextuels</summary>
        private void contextMenuDossierFrm_Click(object sender, System.EventArgs e)
        {
            // trvMissions.Tag holds the tree node the menu was opened on. If it is null, the click
            // does nothing: no operation runs and the tree is not reloaded.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(trvMissions.Tag))
            {
                BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
                BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strNwNodeSelected, strOLdNodeSelected;
                BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberel = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
                bool gbResTraitementContextMenu = false;
                // The stored node's own Tag must be a StruGestionMissDossPriberel. The cast throws
                // if the node carries another type.
                strOLdNodeSelected = (BillingDAO.ConstantsTypes.StruGestionMissDossPriberel)((SWF.TreeNode)trvMissions.Tag).Tag;
                strNwNodeSelected = strRenvStruMissionBudgetNodeSelected();
                // The operation only runs when the node selected now is the same as the one stored
                // when the menu was opened. Otherwise the user is asked to select the dossier and
                // the handler returns before any data is gathered.
                if (strNwNodeSelected.bTestIfNodeDifferent(ref strOLdNodeSelected))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner le dossier.", "Sage Gestion Cabinet Experts");
                    return;
                }
                // Both structures are filled from the current form state before dispatch. Every
                // case below reads them, so this step must stay ahead of the switch.
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
                TransfererDatasToStruRecondPriberelFrm(ref strRecondPriberel, false);
                // The case labels must match the Name strings set in
                // InitialiseContextMenuStripDossier exactly. A name with no case falls through
                // silently, leaves gbResTraitementContextMenu false and causes no reload.
                switch (((SWF.ToolStripMenuItem)sender).Name)
                {
                    // Charts and prints only display or print data. They leave
                    // gbResTraitementContextMenu false, so the tree is not rebuilt after them.
                    case "graphiqueRepartActiviteDossier":
                        ClassesDAO.EtatGraphDossMiss01.LancerOuvrirGraphiqueHeuresParActiviteOneDossierBudget(ref strMissionBudget, ref strRecondPriberel, ref strNwNodeSelected);
                        break;
                    case "graphiqueRepartMoisDossier":
                        ClassesDAO.EtatGraphDossMiss01.LancerOuvrirGraphiqueHeuresParMoisOneDossierBudget(ref strMissionBudget, ref strRecondPriberel, ref strNwNodeSelected);
                        break;
                    case "imprimerListeMissionsToutes":
                        ClassesDAO.BudgetsDossier01.ImprimerToutesMissionsForDossMissBudg(ref strMissionBudget, ref strRecondPriberel, ref strNwNodeSelected);
                        break;
                    case "imprimerListeMissionsAnneeCourante":
                        ClassesDAO.EtatPriberelLstMisDos01.LancerImprimerListeMissionsPriberelOneDossierWithStruRecondPriberel(ref strRecondPriberel, "IMPR_LSTMISS_PRIBEREL_ONE_DOSS");
                        break;
                    case "imprimerListeActivites":
                        ClassesDAO.EtatPriberelLstActMisDos01.LancerImprimerListeActivitesMissionsPriberelOneDossierWithStruRecondPriberel(ref strRecondPriberel);
                        break;
                    case "voirPlanDeCharge":
                        ClassesDAO.EtatPlanChargeColl01.LancerOpenFormForPlanChargesCollaboWithStruMissionBudget(ref strMissionBudget);
                        break;
                    case "verrouillerBudgetsMissions":
                        // Lock and unlock share one method. The last argument is true here and
                        // false in the unlock case further down.
                        gbResTraitementContextMenu = ClassesDAO.BudgetsDossier01.bVerrouillerDeverrouillerBudgetAllMissionsDossier(ref strMissionBudget, ref strRecondPriberel, ref strNwNodeSelected, true);
                        break;
                    case "cloturerBudgetsMissions":
                        gbResTraitementContextMenu = ClassesDAO.BudgetsDossier01.bCloturerBudgetAllMissionsDossier(ref strMissionBudget, ref strRecondPriberel, ref strNwNodeSelected);
                        break;
                    // The renewal dialog works on the whole file for the selected year. Its type
                    // code "RECOND_PRIBEREL_DOSSALLDOSS" tells it which kind of processing to run.
                    case "reconduireCreerBudgetsMissions":
                        FrmRecondBudget05 frmRecondBudget05 = new FrmRecondBudget05(ArgumentsDAO, ClassesDAO);
                        frmRecondBudget05.gvlYearForRecondBudgetFrm = strMissionBudget.vlYearPriberel;
                        frmRecondBudget05.gszTypeTraitement = "RECOND_PRIBEREL_DOSSALLDOSS";
                        frmRecondBudget05.gszCodeDossierFrm = strMissionBudget.strTablesMission.strDosDossier.vszDosCodeDossier;
                        frmRecondBudget05.ShowDialog();
                        // If the dialog is closed without validation, the flag stays false and the
                        // tree is left as it is.
                        if (!frmRecondBudget05.gbValiderResFrm)
                            break;
                        gbResTraitementContextMenu = true;
                        break;
                    case "deverrouillerBudgetsMissions":
                        gbResTraitementContextMenu = ClassesDAO.BudgetsDossier01.bVerrouillerDeverrouillerBudgetAllMissionsDossier(ref strMissionBudget, ref strRecondPriberel, ref strNwNodeSelected, false);
                        break;
                    case "decloturerBudgetsMissions":
                        gbResTraitementContextMenu = ClassesDAO.BudgetsDossier01.bDecloturerBudgetAllMissionsDossier(ref strMissionBudget, ref strRecondPriberel, ref strNwNodeSelected);
                        break;
                }
                // The tree is reloaded only after a budget change that reported success, so its
                // lock and close states show the new values.
                if (gbResTraitementContextMenu)
                {
                    LoadTreeViewAfterSelectionCollOrMonthFrm();
                }
            }
        }

        /// <summary>
        /// Rebuilds contextMenuDossier from scratch on each call, because Items.Clear runs first.
        /// The chart and print items are always added; the other groups depend on the user's
        /// rights. bSeparateur tracks whether the plan-of-charge item was added without a separator
        /// after it. Traced: plan of charge visible and not read-only gives a separator before the
        /// lock item and resets the flag, so the admin item that follows gets none. Plan of charge
        /// visible, read-only and admin gives a separator before the reopen item.
        /// </summary>
        private void InitialiseContextMenuStripDossier(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {
            bool bSeparateur = false;
            SWF.ToolStripMenuItem menuItem;

            contextMenuDossier.Items.Clear();
            menuItem = new SWF.ToolStripMenuItem();
            menuItem.Name = "graphiqueRepartActiviteDossier";
            menuItem.Text = "Graphique : répartition des heures par activité";
            contextMenuDossier.Items.Add(menuItem);
            // Every item shares contextMenuDossierFrm_Click, which tells the items apart only by
            // the Name set above.
            menuItem.Click += new System.EventHandler(contextMenuDossierFrm_Click);
            menuItem = new SWF.ToolStripMenuItem();
            menuItem.Name = "graphiqueRepartMoisDossier";
            menuItem.Text = "Graphique : répartition des heures par mois";
            contextMenuDossier.Items.Add(menuItem);
            menuItem.Click += new System.EventHandler(contextMenuDossierFrm_Click);
            ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuDossier);
            menuItem = new SWF.ToolStripMenuItem();
            menuItem.Name = "imprimerListeMissionsToutes";
            menuItem.Text = "Imprimer la liste de toutes les missions";
            contextMenuDossier.Items.Add(menuItem);
            menuItem.Click += new System.EventHandler(contextMenuDossierFrm_Click);
            menuItem = new SWF.ToolStripMenuItem();
            menuItem.Name = "imprimerListeMissionsAnneeCourante";
            menuItem.Text = "Imprimer la liste des missions de l'année courante";
            contextMenuDossier.Items.Add(menuItem);
            menuItem.Click += new System.EventHandler(contextMenuDossierFrm_Click);
            menuItem = new SWF.ToolStripMenuItem();
            menuItem.Name = "imprimerListeActivites";
            menuItem.Text = "Imprimer la liste des activités";
            contextMenuDossier.Items.Add(menuItem);
            menuItem.Click += new System.EventHandler(contextMenuDossierFrm_Click);
            ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuDossier);
            // Without the plan-of-charge right this item is left out, and bSeparateur stays false.
            if (gStrDroitsCollPriberel.bDroitVoirLesPlansDeCharges)
            {
                menuItem = new SWF.ToolStripMenuItem();
                menuItem.Name = "voirPlanDeCharge";
                menuItem.Text = "Voir les plans de charge";
                contextMenuDossier.Items.Add(menuItem);
                menuItem.Click += new System.EventHandler(contextMenuDossierFrm_Click);
                bSeparateur = true;
            }
            // Items that change budgets (lock, close, renew, unlock) are left out entirely for
            // read-only users.
            if (!gStrDroitsCollPriberel.bDroitsLectureSeulePriberelFrm)
            {
                if (bSeparateur)
                {
                    bSeparateur = false;
                    ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuDossier);
                }
                menuItem = new SWF.ToolStripMenuItem();
                menuItem.Name = "verrouillerBudgetsMissions";
                menuItem.Text = "Verrouiller les budgets des missions";
                contextMenuDossier.Items.Add(menuItem);
                menuItem.Click += new System.EventHandler(contextMenuDossierFrm_Click);
                menuItem = new SWF.ToolStripMenuItem();
                menuItem.Name = "cloturerBudgetsMissions";
                menuItem.Text = "Clôturer les budgets des missions";
                contextMenuDossier.Items.Add(menuItem);
                menuItem.Click += new System.EventHandler(contextMenuDossierFrm_Click);
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuDossier);
                menuItem = new SWF.ToolStripMenuItem();
                menuItem.Name = "reconduireCreerBudgetsMissions";
                menuItem.Text = "Reconduire / créer les budgets des missions";
                contextMenuDossier.Items.Add(menuItem);
                menuItem.Click += new System.EventHandler(contextMenuDossierFrm_Click);
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuDossier);
                menuItem = new SWF.ToolStripMenuItem();
                menuItem.Name = "deverrouillerBudgetsMissions";
                menuItem.Text = "Déverrouiller les budgets des missions";
                contextMenuDossier.Items.Add(menuItem);
                menuItem.Click += new System.EventHandler(contextMenuDossierFrm_Click);
            }
            // Only users with the admin right get the item that reopens closed budgets.
            if (gStrDroitsCollPriberel.bDroitAdmPriberel)
            {
                if (bSeparateur)
                {
                    bSeparateur = false;
                    ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuDossier);
                }
                menuItem = new SWF.ToolStripMenuItem();
                menuItem.Name = "decloturerBudgetsMissions";
                menuItem.Text = "Déclôturer les budgets des missions";
                contextMenuDossier.Items.Add(menuItem);
                menuItem.Click += new System.EventHandler(contextMenuDossierFrm_Click);
            }
        }

        /// <summary>
        /// Click handler for every item of contextMenuMission. Its flow matches the dossier
        /// handler: it checks the stored node, fills the structures from the form, dispatches on
        /// the item Name and reloads the tree when an operation returns true.
        /// </summary>
        private void contextMenuMissionFrm_Click(object sender, System.EventArgs e)
        {
            // Used only to build the warning text shown when a locked mission refuses an
            // operation.
            string gszTempo;
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(trvMissions.Tag))
            {
                BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
                BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strNwNodeSelected, strOLdNodeSelected;
                BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberel = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
                bool gbResTraitementContextMenu = false;
                strOLdNodeSelected = (BillingDAO.ConstantsTypes.StruGestionMissDossPriberel)((SWF.TreeNode)trvMissions.Tag).Tag;
                strNwNodeSelected = strRenvStruMissionBudgetNodeSelected();
                // The mission operations run only when the selected node still equals the stored
                // one. Otherwise the user is asked to select the mission.
                if (strNwNodeSelected.bTestIfNodeDifferent(ref strOLdNodeSelected))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner la mission.", "Sage Gestion Cabinet Experts");
                    return;
                }
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
                TransfererDatasToStruRecondPriberelFrm(ref strRecondPriberel, false);
                // The case labels must match the Name strings set in
                // InitialiseContextMenuStripMission.
                switch (((SWF.ToolStripMenuItem)sender).Name)
                {
                    case "graphiqueRepartActiviteMission":
                        ClassesDAO.EtatGraphDossMiss01.LancerOuvrirGraphiqueHeuresParActiviteOneMissionBudget(ref strMissionBudget, ref strRecondPriberel, ref strNwNodeSelected);
                        break;
                    case "graphiqueRepartMoisMission":
                        ClassesDAO.EtatGraphDossMiss01.LancerOuvrirGraphiqueHeuresParMoisOneMissionBudget(ref strMissionBudget, ref strRecondPriberel, ref strNwNodeSelected);
                        break;
                    case "imprimerListeActivites":
                        ClassesDAO.EtatPriberelLstActMisDos01.LancerImprimerListeActivitesMissionsPriberelOneDossierWithStruRecondPriberel(ref strRecondPriberel);
                        break;
                    case "voirPlanDeCharge":
                        ClassesDAO.EtatPlanChargeColl01.LancerOpenFormForPlanChargesCollaboWithStruMissionBudget(ref strMissionBudget);
                        break;
                    case "verrouillerBudgetMission":
                        // The same method locks or unlocks, depending on the enum value:
                        // VerrouillerOnly here and DeverrouillerOnly further down.
                        gbResTraitementContextMenu = ClassesDAO.BudgetsDossier01.bVerrouillerDeverrouillerBudgetMission(ref strMissionBudget, ref strNwNodeSelected, def1.EnumVerrDeverrPriberelMiss.VerrouillerOnly, true);
                        break;
                    case "cloturerBudgetMission":
                        // The first boolean picks the direction: true closes the budget, and false
                        // reopens it in decloturerBudgetMission.
                        gbResTraitementContextMenu = ClassesDAO.BudgetsDossier01.bCloturerDecloturerBudgetMission(ref strMissionBudget, ref strNwNodeSelected, true, true);
                        break;
                    case "repartBudgetPourcentage":
                        // viMiaBudgetVerrouille is an integer flag, turned into a boolean before
                        // the test. When it reads as locked, the user only gets a warning.
                        if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strNwNodeSelected.strTablesMission.strMia.viMiaBudgetVerrouille))
                        {
                            ClassesDAO.RepartBudgets01.LancerRepartBudgetOneMissionWithStruRecondPriberel(ref strRecondPriberel);
                            // When the spread dialog ends without applying a spread, nothing is
                            // reloaded. When it does apply, only the data of this mission is
                            // reloaded, not the whole tree, because gbResTraitementContextMenu
                            // stays false in this case.
                            if (!strRecondPriberel.bEffectuerRepartition)
                                break;
                            LoadDatasForOneMissionFrm(ref strMissionBudget, ref strNwNodeSelected, true);
                        }
                        else
                        {
                            gszTempo = "La mission est verrouillée.\r\n";
                            gszTempo += "Répartition du budget impossible.";
                            ClassesDAO.CopyLibrary.DialogMess(true, gszTempo, "Sage Gestion Cabinet Experts");
                        }
                        break;
                    case "enregCommeModele":
                        ClassesDAO.ModelesBudgets01.LancerEnregistrerMissionCommeModeleBudgetFacturationWithStruRecondPriberel(ref strRecondPriberel);
                        break;
                    case "importModeleBudget":
                        // The same lock check as the spread case guards the template import.
                        if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strNwNodeSelected.strTablesMission.strMia.viMiaBudgetVerrouille))
                        {
                            ClassesDAO.ModelesBudgets01.LancerAppliquerModeleOnMissionBudgetFacturationWithStruRecondPriberel(ref strRecondPriberel);
                        }
                        else
                        {
                            gszTempo = "La mission est verrouillée.\r\n";
                            gszTempo += "Import d'un modèle impossible.";
                            ClassesDAO.CopyLibrary.DialogMess(true, gszTempo, "Sage Gestion Cabinet Experts");
                        }
                        break;
                    case "reconduireCreerBudgetMission":
                        // Renewing a single mission needs no dialog here. Its boolean result
                        // decides whether the tree is reloaded.
                        gbResTraitementContextMenu = ClassesDAO.BudgetsDossier01.bReconduireBudgetFromOneMission(ref strMissionBudget, ref strNwNodeSelected);
                        break;
                    case "deverrouillerBudgetMission":
                        gbResTraitementContextMenu = ClassesDAO.BudgetsDossier01.bVerrouillerDeverrouillerBudgetMission(ref strMissionBudget, ref strNwNodeSelected, def1.EnumVerrDeverrPriberelMiss.DeverrouillerOnly, true);
                        break;
                    case "decloturerBudgetMission":
                        gbResTraitementContextMenu = ClassesDAO.BudgetsDossier01.bCloturerDecloturerBudgetMission(ref strMissionBudget, ref strNwNodeSelected, false, true);
                        break;
                }
                if (gbResTraitementContextMenu)
                {
                    LoadTreeViewAfterSelectionCollOrMonthFrm();
                }
            }
        }

        /// <summary>
        /// Rebuilds contextMenuMission from scratch. Unlike the dossier menu, this one puts the
        /// separator ahead of the plan-of-charge item. bSeparateur then makes the next visible
        /// group start with one more separator.
        /// </summary>
        private void InitialiseContextMenuStripMission(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {
            bool bSeparateur = false;
            SWF.ToolStripMenuItem menuItem;

            contextMenuMission.Items.Clear();
            menuItem = new SWF.ToolStripMenuItem();
            menuItem.Name = "graphiqueRepartActiviteMission";
            menuItem.Text = "Graphique : répartition des heures par activité";
            contextMenuMission.Items.Add(menuItem);
            menuItem.Click += new System.EventHandler(contextMenuMissionFrm_Click);
            menuItem = new SWF.ToolStripMenuItem();
            menuItem.Name = "graphiqueRepartMoisMission";
            menuItem.Text = "Graphique : répartition des heures par mois";
            contextMenuMission.Items.Add(menuItem);
            menuItem.Click += new System.EventHandler(contextMenuMissionFrm_Click);
            ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuMission);
            menuItem = new SWF.ToolStripMenuItem();
            menuItem.Name = "imprimerListeActivites";
            menuItem.Text = "Imprimer la liste des activités";
            contextMenuMission.Items.Add(menuItem);
            menuItem.Click += new System.EventHandler(contextMenuMissionFrm_Click);
            // This separator is added only together with the plan-of-charge item, so users without
            // that right see no empty divider.
            if (gStrDroitsCollPriberel.bDroitVoirLesPlansDeCharges)
            {
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuMission);
                menuItem = new SWF.ToolStripMenuItem();
                menuItem.Name = "voirPlanDeCharge";
                menuItem.Text = "Voir les plans de charge";
                contextMenuMission.Items.Add(menuItem);
                menuItem.Click += new System.EventHandler(contextMenuMissionFrm_Click);
                bSeparateur = true;
            }
            // The lock, close, spread, template, renew and unlock items are added only for users
            // who are not read-only.
            if (!gStrDroitsCollPriberel.bDroitsLectureSeulePriberelFrm)
            {
                if (bSeparateur)
                {
                    bSeparateur = false;
                    ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuMission);
                }
                menuItem = new SWF.ToolStripMenuItem();
                menuItem.Name = "verrouillerBudgetMission";
                menuItem.Text = "Verrouiller le budget de la mission";
                contextMenuMission.Items.Add(menuItem);
                menuItem.Click += new System.EventHandler(contextMenuMissionFrm_Click);
                menuItem = new SWF.ToolStripMenuItem();
                menuItem.Name = "cloturerBudgetMission";
                menuItem.Text = "Clôturer le budget de la mission";
                contextMenuMission.Items.Add(menuItem);
                menuItem.Click += new System.EventHandler(contextMenuMissionFrm_Click);
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuMission);
                menuItem = new SWF.ToolStripMenuItem();
                menuItem.Name = "repartBudgetPourcentage";
                menuItem.Text = "Répartition du budget en fonction d'un pourcentage";
                contextMenuMission.Items.Add(menuItem);
                menuItem.Click += new System.EventHandler(contextMenuMissionFrm_Click);
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuMission);
                menuItem = new SWF.ToolStripMenuItem();
                menuItem.Name = "enregCommeModele";
                menuItem.Text = "Enregistrer comme modèle";
                contextMenuMission.Items.Add(menuItem);
                menuItem.Click += new System.EventHandler(contextMenuMissionFrm_Click);
                menuItem = new SWF.ToolStripMenuItem();
                menuItem.Name = "importModeleBudget";
                menuItem.Text = "Importer un modèle de budget";
                contextMenuMission.Items.Add(menuItem);
                menuItem.Click += new System.EventHandler(contextMenuMissionFrm_Click);
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuMission);
                menuItem = new SWF.ToolStripMenuItem();
                menuItem.Name = "reconduireCreerBudgetMission";
                menuItem.Text = "Reconduire / créer le budget de la mission";
                contextMenuMission.Items.Add(menuItem);
                menuItem.Click += new System.EventHandler(contextMenuMissionFrm_Click);
                menuItem = new SWF.ToolStripMenuItem();
                menuItem.Name = "deverrouillerBudgetMission";
                menuItem.Text = "Déverrouiller le budget de la mission";
                contextMenuMission.Items.Add(menuItem);
                menuItem.Click += new System.EventHandler(contextMenuMissionFrm_Click);
            }
            // Only administrators can reopen a closed mission budget.
            if (gStrDroitsCollPriberel.bDroitAdmPriberel)
            {
                if (bSeparateur)
                {
                    bSeparateur = false;
                    ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuMission);
                }
                menuItem = new SWF.ToolStripMenuItem();
                menuItem.Name = "decloturerBudgetMission";
                menuItem.Text = "Déclôturer le budget de la mission";
                contextMenuMission.Items.Add(menuItem);
                menuItem.Click += new System.EventHandler(contextMenuMissionFrm_Click);
            }
        }

        /// <summary>Chargement des datas (dossiers)</summary>
        private void LoadDbcComboDossiersFrm(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {
            string szCode, szMsg;
            BillingDAO.Dossiers.ClsChoixDossier03 clsChoixDossierFrm = new BillingDAO.Dossiers.ClsChoixDossier03(ArgumentsDAO, ClassesDAO);

            // The result fields of the dossier chooser are cleared before the filters are set, so
            // the query is built only from the values assigned below.
            clsChoixDossierFrm.RazElementsForResultat();
            // A first connection is opened only to read the dossier record with the form's dossier
            // code, and it is closed right after the lookup.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier = gszCodeDossierPriberelFrm;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strDosDossier);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

            SCK.SqlConnection sqlConnec = null;
            // A second connection is opened for the combo data. It must stay open until LoadDatas
            // has run and is closed near the end of the method.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref sqlConnec, 3);
            // These values set the filters that szQryCtrlDossiers uses to build the dossier list,
            // including missions only and the mission status groups.
            clsChoixDossierFrm.gviGrpDosArchiveVpdFrm = 1;
            clsChoixDossierFrm.gviGrpDosEntChoixVpdFrm = 3;
            clsChoixDossierFrm.gviGrpDosProspProdChoixVpdFrm = 3;
            clsChoixDossierFrm.gEnumChoixDossierWithMissionVpdFrm = BillingDAO.ConstantsTypes.EnumChoixDossierWithMission.WithMission;
            clsChoixDossierFrm.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm = 3;
            clsChoixDossierFrm.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm = 1;
            clsChoixDossierFrm.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm = 3;
            clsChoixDossierFrm.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm = 3;
            clsChoixDossierFrm.clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm = 3;

            // Droit utilisateur pour les budgets
            if (gStrDroitsCollPriberel.bDroitAdmPriberel)
            {
                // For administrators the rights filter is cleared, so the list is not limited by
                // per-user rights.
                clsChoixDossierFrm.clsDroitsPriberelFacturationVpdFrm.RazElementsForResultat();
            }
            else
            {
                // Other users see only the dossiers on which their own user id holds the
                // BudgetTemps right.
                clsChoixDossierFrm.clsDroitsPriberelFacturationVpdFrm.gszCodeCollaboDroitsPriberelVpdFrm = strMissionBudgetArg.strArg.GetUserIdCoalaFrm();
                clsChoixDossierFrm.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = BillingDAO.ConstantsTypes.EnumDroitsPriberelFacturation.BudgetTemps;
            }

            szMsg = clsChoixDossierFrm.szQryCtrlDossiers();
            // The query result is loaded into a table named "Dossiers". The combo shows
            // dosNomCodeDossier001 and uses dosCodeDossier as its value, so SelectedValue is a
            // dossier code.
            clsForDataComboDossier.LoadDatas(sqlConnec, szMsg, "Dossiers");
            clsForDataComboDossier.ConnectDbComboToDatas(dbcDossier, "dosNomCodeDossier001", "dosCodeDossier", null);
            dbcDossier.MaxDropDownItems = 15;
            // The pre-selection is tried only when a dossier code is set for the form.
            if (ClassesDAO.CopyLibrary.szNullVide(gszCodeDossierPriberelFrm) != "")
            {
                dbcDossier.SelectedValue = gszCodeDossierPriberelFrm;
                // If the code is not among the loaded rows, the combo has no content after
                // selection. The user is then told why the dossier cannot be budgeted, with one of
                // two reasons picked by the dossier's archive flag.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossier)))
                {
                    szCode = "Vous voulez modifier ou créer les budgets sur le dossier ";
                    szCode += "'"; szCode += strMissionBudgetArg.strTablesMission.strDosDossier.vszDosNomDossier + Microsoft.VisualBasic.Strings.Space(1) + "("; szCode += gszCodeDossierPriberelFrm; szCode += ")'.\r\n";
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strDosDossier.viDosArchive))
                    {
                        szCode += "Ce dossier est archivé dans la base SQL Server";
                    }
                    else
                    {
                        szCode += "Ce dossier n'a pas de mission ou vous n'avez pas les droits ";
                        szCode += "'Budgets des temps' sur celui-ci";
                    }
                    szCode += " : \r\n";
                    szCode += "il est impossible de budgéter des temps sur ce dernier.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szCode, "Sage Gestion Cabinet Experts");
                }
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(sqlConnec);
            // The mission budget type combo is filled after the dossier connection is closed. It
            // does not depend on the dossier list.
            ClassesDAO.BudgetsActivites03.LoadDbcTypeBudgetMission(ref dbcTypeBudgetMission, true);
        }
        /// <summary>
        /// Loads the current user and their rights into the budget structure, then copies the
        /// rights to gStrDroitsCollPriberel, which the menus and the Load handler read. It must run
        /// before any code that tests those rights.
        /// </summary>
        private void LoadCollaboAndDroitUtilisateurFrm(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {
            BillingDAO.ConstantsTypes.StruGestCollOnLoadForm strGestCollOnLoadFrm = new BillingDAO.ConstantsTypes.StruGestCollOnLoadForm();

            ClassesDAO.BudgetsActivites00.LoadCollaboAndDroitUtilisateurForPriberel(ref strMissionBudgetArg.strArg, ref strMissionBudgetArg.strDroitsCollPriberel,
                                                                                ref strGestCollOnLoadFrm, true);
            gStrDroitsCollPriberel = strMissionBudgetArg.strDroitsCollPriberel;
            // The title ends with the suffix returned by the user load.
            this.Text = "Sage Budgets des temps Experts" + strGestCollOnLoadFrm.szFinTitreFenForFact;
        }

        /// <summary>Form</summary>
        private void FrmPriberelDossier01_FormClosed(object sender, SWF.FormClosedEventArgs e)
        {
            gbTestZonesRgltFrm = false;
            gbLoadTreeViewFrm = false;
            gbAnneeSvtePcdtePriberelFrm = false;
        }

        /// <summary>
        /// Sets up the form. The order matters: flags are reset, filters and civility settings are
        /// read, rights are loaded, controls are shown or hidden by right, the grids are added, the
        /// dossier combo and menus are built, and only then are reloads enabled and the year combo
        /// filled.
        /// </summary>
        private void FrmPriberelDossier01_Load(object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);

            // Every gate flag starts false, so change events raised while controls are filled do
            // not reload the tree or the grids too early.
            gbTestZonesRgltFrm = false;
            gbAnneeSvtePcdtePriberelFrm = false;
            gbTestTypeGestionPriberelFrm = false;
            gbLoadTreeViewFrm = false;
            gbLeaveDtgGridActDetFrm = false;
            gbLeaveDtgGridPriberelGlobFrm = false;
            gbLoadDataGridActDetFrm = false;
            gbLoadDataGridPriberelGlobFrm = false;
            gbRowValidatingDataGridActDetFrm = false;
            gbRowValidatingDataGridPriberelGlobFrm = false;

            strMissionBudget.Initialize();
            strMissionBudget.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            // The filter settings are kept on the form so later calls can reuse them.
            gStrFiltrePrcp01 = strMissionBudget.strFiltrePrcp01;
            strMissionBudget.SetCodePaysAndDecimalesForMonnaie();
            gStrCiviliteDossier = new BillingDAO.ConstantsTypes.StruCiviliteDossier();
            gStrCiviliteDossier.Initialize();
            gStrCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet,
                                                                                                                                BillingDAO.ConstantsTypes.EnumCloseDatabase.Yes);

            strMissionBudget.strCiviliteDossier = gStrCiviliteDossier;
            // The rights must be loaded here, because every visibility and enabled setting below
            // reads gStrDroitsCollPriberel.
            LoadCollaboAndDroitUtilisateurFrm(ref strMissionBudget);
            mnuTraitementsToolStripMenuItem.Text = "Traitements";
            mnuImprimerToolStripMenuItem.Text = "Imprimer";
            mnuEtatsPlanningsCollabToolStripMenuItem.Text = "Etats plannings collaborateurs";
            chkBudgetRecondDecalerOneYear.Text = "Reconduction du budget en décalant d’une année les activités/heures budgétées";
            // Droits collaborateurs : Admin Budgets des temps
            mnuModelesPriberelToolStripMenuItem1.Visible = gStrDroitsCollPriberel.bDroitAdmPriberel;
            mnuPeriodicitePriberelToolStripMenuItem.Visible = gStrDroitsCollPriberel.bDroitAdmPriberel;
            cmdPeriodicitePriberel.Enabled = gStrDroitsCollPriberel.bDroitAdmPriberel;
            mnuModifPriberelAndMissionsToolStripMenuItem.Visible = gStrDroitsCollPriberel.bDroitAdmPriberel;
            cmdModifPriberelAndMissions.Enabled = gStrDroitsCollPriberel.bDroitAdmPriberel;
            mnuPlanningsMulticollaborateursToolStripMenuItem.Visible = gStrDroitsCollPriberel.bDroitAdmPriberel;
            // Droits collaborateurs : Voir les plans de charge
            mnuPlanDeChargeCollaborateurToolStripMenuItem1.Visible = gStrDroitsCollPriberel.bDroitVoirLesPlansDeCharges;

            cmdReafficherListeActDet.MouseHover += new System.EventHandler(infoBulleReafficherLignesTableauPlus);
            cmdReafficherListePriberelGlobalPriberel.MouseHover += new System.EventHandler(infoBulleReafficherLignesTableauPlus);

            // Each helper object is attached to its tab page before the tabs are hidden and the
            // grids are added.
            clsTabAttributsDossier.tabPage = TabPageDossier;
            clsTabAttributsMission.tabPage = TabPageMission;
            clsTabGridActDet.tabPage = TabPageGridActDet;
            clsTabGridPriberelGlob.tabPage = TabPageGridPriberelGlob;
            clsTabGridLstMission.tabPage = TabPageGridLstMission;
            HideAllOngletsGridFrm();
            HideAllOngletsAttributsFrm();
            AddDataGridPriberelDetailleFrm();
            AddDataGridPriberelGlobalFrm();
            AddDataGridLstMissionFrm();

            // Droits collaborateurs
            if (!gStrDroitsCollPriberel.bDroitsAucunPriberelFrm)
            {
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, false);
                // gbTestZonesRgltFrm is still false here, so if selecting the dossier raises
                // dbcDossier_SelectedValueChanged, that event does not load the tree yet.
                LoadDbcComboDossiersFrm(ref strMissionBudget);

                // Contextmenu
                InitialiseContextMenuStripDossier(ref strMissionBudget);
                InitialiseContextMenuStripMission(ref strMissionBudget);
            }

            // From this point on, change events from the combos reach
            // LoadTreeViewAfterSelectionCollOrMonthFrm and rebuild the tree.
            gbTestZonesRgltFrm = true;
            gbTestTypeGestionPriberelFrm = true;
            // Droits collaborateurs
            if (!gStrDroitsCollPriberel.bDroitsAucunPriberelFrm)
            {
                // The year combo is filled after reloads are enabled, so a year change raised
                // while it is filled can trigger the first tree load.
                ClassesDAO.RecondBudgets01.LoadDbcComboAnneesForPriberel(ref dbcAnnee, null);
            }

            // Droits collaborateurs
            cmdPlanChargeCollabo.Enabled = gStrDroitsCollPriberel.bDroitVoirLesPlansDeCharges;
            cmdPlanningMultiColl.Enabled = gStrDroitsCollPriberel.bDroitAdmPriberel;
            // Read-only users can look at the budget attributes and grids but cannot edit them.
            if (gStrDroitsCollPriberel.bDroitsLectureSeulePriberelFrm)
            {
                SetEnableCtrlAttribPriberelFrm(false);
                SetEnableCtrlGridsActPriberelFrm(false);
            }
            lblTxtHeuresTotalesBudget.Text = "Nombre d'heures total du budget";
            // The mission list grid is always read-only, whatever the user's rights.
            dtgGridLstMission.ReadOnly = true;
        }

        /// <summary>Combo collaborateurs et combo dossiers</summary>
        private void LoadTreeViewAfterSelectionCollOrMonthFrm()
        {
            if (gbTestZonesRgltFrm)
            {
                // gbLoadTreeViewFrm stays true for the duration of the rebuild and is cleared once
                // it completes.
                gbLoadTreeViewFrm = true;
                BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
                BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberel = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);

                // Both structures are filled with true here, whereas the menu handlers pass false
                // for the renewal structure.
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
                TransfererDatasToStruRecondPriberelFrm(ref strRecondPriberel, true);
                ClassesDAO.BudgetsDossier01.LancerChargerTreeViewForBudgetDossier(ref strMissionBudget, ref strRecondPriberel, true);
                // After the rebuild no node is shown in detail, so the grid and attribute tabs are
                // hidden until a node is chosen.
                HideAllOngletsGridFrm();
                HideAllOngletsAttributsFrm();
                gbLoadTreeViewFrm = false;
            }
        }
        private void dbcDossier_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Any dossier change rebuilds the tree, unless setup is still in progress.
            LoadTreeViewAfterSelectionCollOrMonthFrm();
        }
        private void dbcAnnee_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // gbAnneeSvtePcdtePriberelFrm suppresses the reload while the year is being changed in
            // code, to avoid a redundant or partial reload.
            if (!gbAnneeSvtePcdtePriberelFrm)
            {
                LoadTreeViewAfterSelectionCollOrMonthFrm();
            }
        }

        /// <summary>Aides</summary>
        private void cmdAideTxtHeuresTotalesBudget_Click(object sender, System.EventArgs e)
        {
            string szMsg;
            szMsg = "Alimentez cette zone uniquement si vous souhaitez répartir ";
            szMsg += "le budget de la mission selon un pourcentage.\r\n\r\n";
            szMsg += "Lancer cette fonctionnalité par clic-droit sur le noeud ou le nom de la mission. ";
            szMsg += "Traitement : Répartition du budget en fonction d'un pourcentage";
            szMsg += ".";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMsg);
        }

        private void cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth_Click(object sender, System.EventArgs e)
        {
            // The help text for this check box is kept in BudgetsDossier01.
            ClassesDAO.BudgetsDossier01.AideChkBudgetPriseEnCompteCongesPayesAllMonth();
        }
    }
}
