/*
 * Builds and handles the two right-click menus of the mission tree: one for a client file and one
 * for a single mission, plus loaders for three data-bound combo boxes. Each Initialise method
 * clears its menu and adds items according to the user's rights, wiring every clickable item to
 * that menu's Click handler. On a click, the handler checks that the right-clicked node is also
 * the selected node, fills two work structures from the form, and dispatches on the item's Name to
 * a ClassesDAO action. Actions that return true reload the tree. Each combo loader opens its own
 * SQL connection, loads rows, binds the combo and closes the connection.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelLettMiss01 : System.Windows.Forms.Form
    {
        #region ContextMenuStrip
        /// <summary>
        /// Handles every entry of the client-file menu. trvMissions.Tag holds the right-clicked
        /// node and must hold a TreeNode whose own Tag is a StruGestionMissDossPriberel, or the cast
        /// below throws. When the Tag is null, the click does nothing.
        /// </summary>
        private void contextMenuDossierFrm_Click(object sender, System.EventArgs e)
        {
            if (ClassesDAO.CopyLibrary.bTesteIsNull(trvMissions.Tag) == false)
            {
                // Both work structures are built fresh on every click, so no state from an earlier
                // action carries over; they are filled from the form only after the node check
                // passes.
                StruMissionBudget strMissionBudget = new StruMissionBudget
                (ArgumentsDAO, ClassesDAO);
                StruGestionMissDossPriberel strTrvMissNodeTag, strTrvMisNodeTagClicked;
                StruRecondPriberel strRecondPriberel = new StruRecondPriberel
                (ArgumentsDAO, ClassesDAO);
                bool bRefreshTreeViewAfterAction = false;
                // The cast yields the structure stored on the right-clicked node; it is compared
                // with the structure for the currently selected node on the next lines.
                strTrvMisNodeTagClicked = (StruGestionMissDossPriberel)((TreeNode)trvMissions.Tag).Tag;
                strTrvMissNodeTag = strRenvStruMissionBudgetNodeSelected();
                // When bTestIfNodeDifferent returns true, the user gets a message and the method
                // returns before any structure is filled or any action runs, so an action only
                // ever targets the node that is both right-clicked and selected.
                if (strTrvMissNodeTag.bTestIfNodeDifferent(ref strTrvMisNodeTagClicked) == true)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner le dossier ou l'entité.",
                        "Sage Gestion Cabinet Experts");
                    return;
                }
                // Both transfers must come before the switch, because every case reads these
                // structures; the true argument is passed on to
                // TransfererDatasToStruMissionBudgetFrm unchanged.
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
                TransfererDatasToStruRecondPriberelFrm(ref strRecondPriberel);
                // Dispatch is on the menu item's Name, not its Text, so renaming an item in
                // InitialiseContextMenuStripDossier without changing the matching case silently
                // turns that item into a no-op. The cast holds because only ToolStripMenuItem
                // objects are wired to this handler.
                switch (((ToolStripMenuItem)sender).Name)
                {
                    case "imprimerListeMissionsToutes":
                        // Printing leaves bRefreshTreeViewAfterAction false, so the tree is not
                        // reloaded afterwards.
                        ClassesDAO.BudgetsDossier01.ImprimerToutesMissionsForDossMissBudg(ref strMissionBudget,
                        ref strRecondPriberel, ref strTrvMissNodeTag);
                        break;
                    case "imprimerListeMissionsAnneeCourante":
                        // Only strRecondPriberel is passed here, together with a fixed report key
                        // string; the mission structure and node structure are not used by this
                        // case.
                        ClassesDAO.EtatPriberelLstMisDos01.LancerImprimerListeMissionsPriberelOneDossierWithStruRecondPriberel
                        (ref strRecondPriberel, "IMPR_LSTMISS_PRIBEREL_ONE_DOSS");
                        break;
                    case "voirPlanDeCharge":
                        ClassesDAO.EtatPlanChargeColl01.LancerOpenFormForPlanChargesCollaboWithStruMissionBudget
                        (ref strMissionBudget);
                        break;
                    case "verrouillerLettresMissions":
                        // The lock and unlock cases take their refresh decision from the called
                        // method's return value, so a false return leaves the tree as it is.
                        bRefreshTreeViewAfterAction = ClassesDAO.LettMiss06.bVerrouillerLettresMissions
                        (ref strMissionBudget, ref strRecondPriberel, ref strTrvMissNodeTag);
                        break;
                    case "deverrouillerLettresMissions":
                        bRefreshTreeViewAfterAction = ClassesDAO.LettMiss06.bDeverrouillerLettresMissions
                        (ref strMissionBudget, ref strRecondPriberel, ref strTrvMissNodeTag);
                        break;
                    case "imprimerLettresMission":
                        ClassesDAO.LettMiss06.ImprimerLettresMissions(ref strMissionBudget,
                        ref strRecondPriberel, ref strTrvMissNodeTag);
                        break;
                    case "creerNouvelleMission":
                        // The last argument is the only difference between plain creation (false)
                        // and creation from a model (true, in the next case).
                        bRefreshTreeViewAfterAction = ClassesDAO.LettMiss06.bLancerCreerOneLettreMission
                        (ref strMissionBudget, ref strRecondPriberel, ref strTrvMissNodeTag, false);
                        break;
                    case "creerNouvelleMissionSelonModele":
                        bRefreshTreeViewAfterAction = ClassesDAO.LettMiss06.bLancerCreerOneLettreMission
                        (ref strMissionBudget, ref strRecondPriberel, ref strTrvMissNodeTag, true);
                        break;
                    case "modifierModeleImpression":
                        // Unlike the other cases, only strMissionBudget.strArg is passed, by
                        // value, so nothing this call changes flows back into strMissionBudget.
                        ClassesDAO.BudgetsActivites03.LancerModifierModelesLettreMissionOld
                        (strMissionBudget.strArg);
                        break;
                    case "afficherLignesProductionDossier":
                        ClassesDAO.LettMiss06.AfficherLignesProductionDossierLettMiss
                        (ref strMissionBudget, ref strRecondPriberel, ref strTrvMissNodeTag);
                        break;
                    case "ouvrirBudgetTempsDossier":
                        ClassesDAO.LettMiss06.OuvrirFenetreBudgetsTemps(ref strMissionBudget,
                        ref strRecondPriberel, ref strTrvMissNodeTag);
                        break;
                }
                // The tree is reloaded once, after the switch, and only when the chosen action set
                // the flag; an unmatched Name leaves it false.
                if (bRefreshTreeViewAfterAction == true)
                {
                    LoadTreeViewAfterSelectionCollOrMonthFrm();
                }
            }
        }
        /// <summary>
        /// Rebuilds the client-file menu from scratch on each call, according to the rights in
        /// gStrDroitsCollPriberel and strMissionBudgetArg. Each menu Name must stay in step with the
        /// case labels in contextMenuDossierFrm_Click.
        /// </summary>
        private void InitialiseContextMenuStripDossier(ref StruMissionBudget
        strMissionBudgetArg)
        {
            ToolStripMenuItem ToolStripMenuItem01;
            // bNewSection01 records that the plan-of-charges item was added and still needs a
            // separator after it; bNewSection02 starts true here so that a separator before
            // "modifierModeleImpression" is still added when neither rights block runs.
            bool bNewSection01 = false;
            bool bNewSection02 = true;
            // Clearing first keeps repeated calls from stacking duplicate items, each with its own
            // Click subscription, which would run the action more than once per click.
            contextMenuDossier.Items.Clear();
            // Créer les menus ContextMenuLstMisU01
            #region ContextMenuLstMisU01
            ToolStripMenuItem01 = new ToolStripMenuItem();
            // The two list-printing items are added for every user, so the menu always has at
            // least these items before any rights-dependent ones.
            ToolStripMenuItem01.Name = "imprimerListeMissionsToutes";
            ToolStripMenuItem01.Text = "Imprimer la liste de toutes les missions";
            contextMenuDossier.Items.Add(ToolStripMenuItem01);
            ToolStripMenuItem01.Click += contextMenuDossierFrm_Click;
            ToolStripMenuItem01 = new ToolStripMenuItem();
            ToolStripMenuItem01.Name = "imprimerListeMissionsAnneeCourante";
            ToolStripMenuItem01.Text = "Imprimer la liste des missions de l'année courante";
            contextMenuDossier.Items.Add(ToolStripMenuItem01);
            ToolStripMenuItem01.Click += contextMenuDossierFrm_Click;
            // The plan-of-charges item needs both the collaborator right and the budgets
            // application right; a separator is put before it because the printing items precede
            // it.
            if (gStrDroitsCollPriberel.bDroitVoirLesPlansDeCharges == true &&
            strMissionBudgetArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm == true)
            {
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuDossier);
                ToolStripMenuItem01 = new ToolStripMenuItem();
                ToolStripMenuItem01.Name = "voirPlanDeCharge";
                ToolStripMenuItem01.Text = "Voir les plans de charge";
                contextMenuDossier.Items.Add(ToolStripMenuItem01);
                ToolStripMenuItem01.Click += contextMenuDossierFrm_Click;
                bNewSection01 = true;
            }
            // When modification rights are present, the pending separator after the
            // plan-of-charges item is added here and the flag is cleared, so the check after this
            // block does not add a second one.
            if (bDroitModifDatasLettMissFrm(ref strMissionBudgetArg) == true)
            {
                if (bNewSection01 == true)
                {
                    bNewSection01 = false;
                    ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuDossier);
                }
                ToolStripMenuItem01 = new ToolStripMenuItem();
                ToolStripMenuItem01.Name = "verrouillerLettresMissions";
                ToolStripMenuItem01.Text = "Verrouiller les lettres de mission";
                contextMenuDossier.Items.Add(ToolStripMenuItem01);
                ToolStripMenuItem01.Click += contextMenuDossierFrm_Click;
                ToolStripMenuItem01 = new ToolStripMenuItem();
                ToolStripMenuItem01.Name = "deverrouillerLettresMissions";
                ToolStripMenuItem01.Text = "Déverrouiller les lettres de mission";
                contextMenuDossier.Items.Add(ToolStripMenuItem01);
                ToolStripMenuItem01.Click += contextMenuDossierFrm_Click;
                // Separators group the items as lock/unlock, then print letters, then the two
                // creation items.
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuDossier);
                ToolStripMenuItem01 = new ToolStripMenuItem();
                ToolStripMenuItem01.Name = "imprimerLettresMission";
                ToolStripMenuItem01.Text = "Imprimer les lettres de mission";
                contextMenuDossier.Items.Add(ToolStripMenuItem01);
                ToolStripMenuItem01.Click += contextMenuDossierFrm_Click;
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuDossier) ;
                ToolStripMenuItem01 = new ToolStripMenuItem();
                ToolStripMenuItem01.Name = "creerNouvelleMission";
                ToolStripMenuItem01.Text = "Créer une nouvelle mission";
                contextMenuDossier.Items.Add(ToolStripMenuItem01);
                ToolStripMenuItem01.Click += contextMenuDossierFrm_Click;
                ToolStripMenuItem01 = new ToolStripMenuItem();
                ToolStripMenuItem01.Name = "creerNouvelleMissionSelonModele";
                ToolStripMenuItem01.Text = "Créer une nouvelle mission selon un modèle";
                contextMenuDossier.Items.Add(ToolStripMenuItem01);
                ToolStripMenuItem01.Click += contextMenuDossierFrm_Click;
            }
            // Worked cases: plan item shown without modification rights gives bNewSection01 true,
            // so this block adds the separator and clears bNewSection02; otherwise bNewSection02
            // is still true and the next block adds it. Either way exactly one separator precedes
            // "modifierModeleImpression".
            if (bNewSection01 == true)
            {
                bNewSection01 = false;
                bNewSection02 = false;
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuDossier);
            }
            if (bNewSection02 == true)
            {
                bNewSection02 = false;
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuDossier);
            }
            // "modifierModeleImpression" is added whatever the rights are.
            ToolStripMenuItem01 = new ToolStripMenuItem();
            ToolStripMenuItem01.Name = "modifierModeleImpression";
            ToolStripMenuItem01.Text = "Modifier un modèle d'impression";
            contextMenuDossier.Items.Add(ToolStripMenuItem01);
            ToolStripMenuItem01.Click += contextMenuDossierFrm_Click;
            // The time-budget item depends only on the budgets application right, not on the
            // collaborator rights checked earlier.
            if (strMissionBudgetArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm == true)
            {
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuDossier);
                ToolStripMenuItem01 = new ToolStripMenuItem();
                ToolStripMenuItem01.Name = "ouvrirBudgetTempsDossier";
                ToolStripMenuItem01.Text = "Ouvrir les budgets des temps du dossier";
                contextMenuDossier.Items.Add(ToolStripMenuItem01);
                ToolStripMenuItem01.Click += contextMenuDossierFrm_Click;
            }
            // "afficherLignesProductionDossier" is always the last item and always follows a
            // separator.
            ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuDossier);
            ToolStripMenuItem01 = new ToolStripMenuItem();
            ToolStripMenuItem01.Name = "afficherLignesProductionDossier";
            ToolStripMenuItem01.Text = "Afficher les lignes de production du dossier";
            contextMenuDossier.Items.Add(ToolStripMenuItem01);
            ToolStripMenuItem01.Click += contextMenuDossierFrm_Click;
            #endregion ContextMenuLstMisU01
        }
        /// <summary>
        /// Handles every clickable item of the mission menu built by
        /// InitialiseContextMenuStripMission. It follows the same steps as
        /// contextMenuDossierFrm_Click: trvMissions.Tag must hold a TreeNode whose Tag is a
        /// StruGestionMissDossPriberel, the right-clicked node must match the selected one, and
        /// both work structures are filled from the form before the switch on the item's Name. Only
        /// cases that set bRefreshTreeViewAfterAction lead to a tree reload at the end.
        /// </summary>
        private void contextMenuMissionFrm_Click(object sender, System.EventArgs e)
        {
            if (ClassesDAO.CopyLibrary.bTesteIsNull(trvMissions.Tag) == false)
            {
                StruMissionBudget strMissionBudget = new StruMissionBudget
                (ArgumentsDAO, ClassesDAO);
                StruGestionMissDossPriberel strTrvMissNodeTag, strTrvMisNodeTagClicked;
                StruRecondPriberel strRecondPriberel = new StruRecondPriberel
                (ArgumentsDAO, ClassesDAO);
                bool bRefreshTreeViewAfterAction = false;
                strTrvMisNodeTagClicked = (StruGestionMissDossPriberel)((TreeNode)trvMissions.Tag).Tag;
                strTrvMissNodeTag = strRenvStruMissionBudgetNodeSelected();
                // A mismatch between the right-clicked and selected node shows a message asking
                // the user to select the mission and stops here, before any structure is filled.
                if (strTrvMissNodeTag.bTestIfNodeDifferent(ref strTrvMisNodeTagClicked) == true)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner la mission.",
                        "Sage Gestion Cabinet Experts");
                    return;
                }
                // These transfers must run before the switch; some cases below overwrite a field
                // of strRecondPriberel after this point, so their value is the one the callee
                // sees.
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
                TransfererDatasToStruRecondPriberelFrm(ref strRecondPriberel);
                // Names matched here must match those set in InitialiseContextMenuStripMission;
                // the parent items "MissionMillesime" and "BudgetsDesTemps" have no case because
                // no handler is wired to them.
                switch (((ToolStripMenuItem)sender).Name)
                {
                    case "voirPlanDeCharge":
                        ClassesDAO.EtatPlanChargeColl01.LancerOpenFormForPlanChargesCollaboWithStruMissionBudget
                        (ref strMissionBudget);
                        break;
                    case "valoriserBudgetMission":
                        ClassesDAO.LettMiss06.ValoriserBudgetLettreMission(ref strMissionBudget,
                        ref strRecondPriberel, ref strTrvMissNodeTag, true);
                        break;
                    case "valoriserActivitesMission":
                        // strArg is passed separately by ref along with the whole
                        // strMissionBudget, followed by three true flags; the refresh flag is not
                        // set by this case.
                        ClassesDAO.LettMiss06.ValoriserActivitesLettreMission(ref strMissionBudget.strArg,
                        ref strMissionBudget, ref strTrvMissNodeTag, true, true, true);
                        break;
                    case "deverrouillerLettreMission":
                        bRefreshTreeViewAfterAction = ClassesDAO.LettMiss06.bDeverrouillerLettreMission(
                        ref strMissionBudget, ref strRecondPriberel, ref strTrvMissNodeTag);
                        break;
                    case "verrouillerLettreMission":
                        bRefreshTreeViewAfterAction = ClassesDAO.LettMiss06.bVerrouillerLettreMission(ref strMissionBudget,
                        ref strRecondPriberel, ref strTrvMissNodeTag);
                        break;
                    case "supprimerMission":
                        bRefreshTreeViewAfterAction = ClassesDAO.LettMiss06.bSupprimerOneLettreMission(ref strMissionBudget,
                        ref strRecondPriberel, ref strTrvMissNodeTag);
                        break;
                    case "creerMillesimePrecedent":
                        ClassesDAO.Missions05.LancerCreerMillSuivantPrecedentWithStruMissionBudget
                        (ref strMissionBudget, ref strTrvMissNodeTag, 2);
                        // The callee returns nothing, so the refresh decision is read from
                        // bMillPcdtSvtCree, which the call sets on the by-ref strMissionBudget.
                        // The last argument is 2 here and 1 for "reconduireMission", which calls
                        // the same method.
                        bRefreshTreeViewAfterAction = strMissionBudget.bMillPcdtSvtCree;
                        break;
                    case "reporterSolde":
                        bRefreshTreeViewAfterAction = ClassesDAO.Missions11.bLancerReporterSoldeWithStruMissionBudget
                        (ref strMissionBudget, ref strTrvMissNodeTag);
                        break;
                    case "reconduireMission":
                        ClassesDAO.Missions05.LancerCreerMillSuivantPrecedentWithStruMissionBudget(ref strMissionBudget,
                        ref strTrvMissNodeTag, 1);
                        // Same refresh rule as "creerMillesimePrecedent": the tree reloads only if
                        // bMillPcdtSvtCree came back true.
                        bRefreshTreeViewAfterAction = strMissionBudget.bMillPcdtSvtCree;
                        break;
                    case "cloturerMission":
                        // The closing, reopening, lock and unlock cases for the mission and its
                        // vintage all pass only the mission and node structures and use the
                        // returned bool as the refresh flag.
                        bRefreshTreeViewAfterAction = ClassesDAO.Missions11.bLancerCloturerOneMissionWithStruMissionBudget(
                        ref strMissionBudget, ref strTrvMissNodeTag);
                        break;
                    case "DecloturerMission":
                        bRefreshTreeViewAfterAction = ClassesDAO.Missions11.bLancerDecloturerOneMissionWithStruMissionBudget(
                        ref strMissionBudget, ref strTrvMissNodeTag);
                        break;
                    case "verrouillerMillesime":
                        bRefreshTreeViewAfterAction = ClassesDAO.Missions11.bLancerVerrouillerOneMissionWithStruMissionBudget(
                        ref strMissionBudget, ref strTrvMissNodeTag);
                        break;
                    case "deverrouillerMillesime":
                        bRefreshTreeViewAfterAction = ClassesDAO.Missions11.bLancerDeverrouillerOneMissionWithStruMissionBudget(
                        ref strMissionBudget, ref strTrvMissNodeTag);
                        break;
                    case "decloturerEtDeverrouillerMission":
                        bRefreshTreeViewAfterAction = ClassesDAO.Missions11.bLancerDeverrouillerDecloturerOneMissionWithStruMissionBudget(
                        ref strMissionBudget, ref strTrvMissNodeTag);
                        break;
                    case "imprimerLettreMission":
                        // Printing the letter, unlike printing in the client-file menu, returns a
                        // bool that decides the tree reload.
                        bRefreshTreeViewAfterAction = ClassesDAO.LettMiss06.bImprimerLettreMissionWithWordDocx(ref strMissionBudget,
                        ref strRecondPriberel, ref strTrvMissNodeTag);
                        break;
                    case "transfererMissionInProduction":
                        bRefreshTreeViewAfterAction = ClassesDAO.LettMiss06.bTransfererDossierProductionLettreMission
                        (ref strMissionBudget, ref strRecondPriberel, ref strTrvMissNodeTag);
                        break;
                    case "renseignerBudgetTempsDossier":
                        // Filling the time budget, with or without opening it, leaves the refresh
                        // flag false.
                        ClassesDAO.LettMiss06.RenseignerBudgetsTempsFromLettreMission(ref strMissionBudget,
                        ref strRecondPriberel, ref strTrvMissNodeTag);
                        break;
                    case "renseignerOuvrirBudgetTempsDossier":
                        ClassesDAO.LettMiss06.RenseignerOuvrirBudgetsTempsFromLettreMission(
                        ref strMissionBudget, ref strRecondPriberel, ref strTrvMissNodeTag);
                        break;
                    case "creerPlanFacturation":
                        bRefreshTreeViewAfterAction = ClassesDAO.LettMiss06.bCreerPlanFacturationLettreMission
                        (ref strMissionBudget, ref strRecondPriberel, ref strTrvMissNodeTag);
                        break;
                    case "repriseActivitesLettMissPcdte":
                        // iTraitCreerRecondMiss is set on strMissionBudget before the call because
                        // the callee receives that same structure by ref and reads it there.
                        strMissionBudget.strRecPriberelMiss.iTraitCreerRecondMiss = 4;
                        bRefreshTreeViewAfterAction = ClassesDAO.LettMiss06.bReprendreActivitesLettreMissionPcdte(
                        ref strMissionBudget.strArg, ref strMissionBudget, ref strTrvMissNodeTag, true, true);
                        break;
                    case "importerModeleMission":
                        // viMisProductionFacturation on the clicked mission is turned into a bool,
                        // which picks the value of viGrpEnregMissOnModWhatDatas: 2 when true, 3
                        // when false. It is set after TransfererDatasToStruRecondPriberelFrm, so
                        // this choice is what the import sees.
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTrvMissNodeTag.strTablesMission.
                        strMis.viMisProductionFacturation) == true)
                        {
                            strRecondPriberel.viGrpEnregMissOnModWhatDatas = 2;
                        }
                        else
                        {
                            strRecondPriberel.viGrpEnregMissOnModWhatDatas = 3;
                        }
                        bRefreshTreeViewAfterAction = ClassesDAO.LettMiss06.bImporterModeleOneLettreMission
                        (ref strMissionBudget, ref strRecondPriberel, ref strTrvMissNodeTag);
                        break;
                    case "enregistrerCommeModele":
                        // Same test as for the import, but the true branch gives 4 instead of 2;
                        // false still gives 3.
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTrvMissNodeTag.strTablesMission.
                        strMis.viMisProductionFacturation) == true)
                        {
                            strRecondPriberel.viGrpEnregMissOnModWhatDatas = 4;
                        }
                        else
                        {
                            strRecondPriberel.viGrpEnregMissOnModWhatDatas = 3;
                        }
                        // The returned bool is not kept, so saving as a model never triggers a
                        // tree reload.
                        ClassesDAO.LettMiss06.bEnregistrerMissionCommeModeleOneLettreMission
                        (ref strMissionBudget, ref strRecondPriberel, ref strTrvMissNodeTag);
                        break;
                    case "voirCompteClient":
                        // Both codes come from the clicked node: the entity's vszDosCodeDossier
                        // first, then the dossier's own vszDosCodeDossier, followed by the
                        // month-end date taken from the form's combo.
                        ClassesDAO.BudgetsActivites03.LancerOuvrirVoirCompteClientWithArgs
                        (ref strMissionBudget.strArg, strTrvMissNodeTag.strTablesMission.strDosEntite.
                        vszDosCodeDossier, strTrvMissNodeTag.strTablesMission.strDosDossier.vszDosCodeDossier,
                        strMissionBudget.vDateFinMonthOfDbComboFrm);
                        break;                 
                }
                if (bRefreshTreeViewAfterAction == true)
                {
                    LoadTreeViewAfterSelectionCollOrMonthFrm();
                }
            }
        }
        /// <summary>
        /// Rebuilds the mission menu from scratch on each call. Which items appear depends on the
        /// plan-of-charges and budgets rights, the result of bDroitModifDatasLettMissFrm, and, for
        /// the "Mission / Millésime" submenu, bDroitModifDatasFacturationFrm. Every clickable Name
        /// must have a matching case in contextMenuMissionFrm_Click.
        /// </summary>
        private void InitialiseContextMenuStripMission(ref StruMissionBudget
        strMissionBudgetArg)
        {
            // ToolStripMenu04 is declared but not assigned anywhere in this method.
            ToolStripMenuItem ToolStripMenuItem01, ToolStripMenu02, ToolStripMenu03, ToolStripMenu04;
            bool bNewSection01 = false;
            // Unlike the client-file menu, bNewSection02 starts false here and becomes true only
            // when the "Mission / Millésime" submenu is added.
            bool bNewSection02 = false;
            // Clearing first keeps repeated calls from stacking duplicate items and duplicate
            // Click subscriptions.
            contextMenuMission.Items.Clear();
            // Créer les menus ContextMenuLstMisU01
            #region ContextMenuLstMisU01
            if (gStrDroitsCollPriberel.bDroitVoirLesPlansDeCharges == true &&
            strMissionBudgetArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm == true)
            {
                // When shown, this is the first item, so no separator is put before it.
                ToolStripMenuItem01 = new ToolStripMenuItem();
                ToolStripMenuItem01.Name = "voirPlanDeCharge";
                ToolStripMenuItem01.Text = "Voir les plans de charge";
                contextMenuMission.Items.Add(ToolStripMenuItem01);
                ToolStripMenuItem01.Click += contextMenuMissionFrm_Click;
                bNewSection01 = true;
            }
            // If the plan item was added, its trailing separator goes here and bNewSection01 is
            // cleared, so the check after this block adds nothing more for it.
            if (bDroitModifDatasLettMissFrm(ref strMissionBudgetArg) == true)
            {
                if (bNewSection01 == true)
                {
                    bNewSection01 = false;
                    ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(ref contextMenuMission);
                }
                // Budget valuation also needs the budgets application right, while activity
                // valuation below needs only modification rights.
                if (strMissionBudgetArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm == true)
                {
                    ToolStripMenuItem01 = new ToolStripMenuItem();
                    ToolStripMenuItem01.Name = "valoriserBudgetMission";
                    ToolStripMenuItem01.Text = "Valoriser le budget de la mission";
                    contextMenuMission.Items.Add(ToolStripMenuItem01);
                    ToolStripMenuItem01.Click += contextMenuMissionFrm_Click;
                }
                ToolStripMenuItem01 = new ToolStripMenuItem();
                ToolStripMenuItem01.Name = "valoriserActivitesMission";
                ToolStripMenuItem01.Text = "Valoriser les activités de la mission";
                contextMenuMission.Items.Add(ToolStripMenuItem01);
                ToolStripMenuItem01.Click += contextMenuMissionFrm_Click;
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(
                    ref contextMenuMission);
                ToolStripMenuItem01 = new ToolStripMenuItem();
                ToolStripMenuItem01.Name = "deverrouillerLettreMission";
                ToolStripMenuItem01.Text = "Déverrouiller la lettre de mission";
                contextMenuMission.Items.Add(ToolStripMenuItem01);
                ToolStripMenuItem01.Click += contextMenuMissionFrm_Click;
                ToolStripMenuItem01 = new ToolStripMenuItem();
                ToolStripMenuItem01.Name = "verrouillerLettreMission";
                ToolStripMenuItem01.Text = "Verrouiller la lettre de mission";
                contextMenuMission.Items.Add(ToolStripMenuItem01);
                ToolStripMenuItem01.Click += contextMenuMissionFrm_Click;
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(
                    ref contextMenuMission);
                ToolStripMenuItem01 = new ToolStripMenuItem();
                ToolStripMenuItem01.Name = "supprimerMission";
                ToolStripMenuItem01.Text = "Supprimer la lettre de mission";
                contextMenuMission.Items.Add(ToolStripMenuItem01);
                ToolStripMenuItem01.Click += contextMenuMissionFrm_Click;
                // The "Mission / Millésime" submenu is nested inside the modification-rights
                // block, so it needs both bDroitModifDatasLettMissFrm and
                // bDroitModifDatasFacturationFrm.
                if (bDroitModifDatasFacturationFrm(ref strMissionBudgetArg) == true)
                {
                    ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(
                        ref contextMenuMission);
                    // The parent item gets no Click handler; it only opens its drop-down, and the
                    // handler is wired to each child instead.
                    ToolStripMenu02 = new ToolStripMenuItem();
                    ToolStripMenu02.Name = "MissionMillesime";
                    ToolStripMenu02.Text = "Mission / Millésime";
                    contextMenuMission.Items.Add(ToolStripMenu02);
                    ToolStripMenu03 = new ToolStripMenuItem();
                    ToolStripMenu03.Name = "reconduireMission";
                    ToolStripMenu03.Text = "Reconduire la lettre de mission";
                    ToolStripMenu02.DropDownItems.Add(ToolStripMenu03);
                    ToolStripMenu03.Click += contextMenuMissionFrm_Click;
                    // Separators inside the submenu are added through the separate
                    // AddToolStripSeparatorOnToolStripMenuItem call on the parent item, not on the
                    // context menu strip.
                    ContextMenuStrip01.AddToolStripSeparatorOnToolStripMenuItem(ref ToolStripMenu02);
                    ToolStripMenu03 = new ToolStripMenuItem();
                    ToolStripMenu03.Name = "cloturerMission";
                    ToolStripMenu03.Text = "Clôturer la mission";
                    ToolStripMenu02.DropDownItems.Add(ToolStripMenu03);
                    ToolStripMenu03.Click += contextMenuMissionFrm_Click;
                    ToolStripMenu03 = new ToolStripMenuItem();
                    ToolStripMenu03.Name = "DecloturerMission";
                    ToolStripMenu03.Text = "Déclôturer la mission";
                    ToolStripMenu02.DropDownItems.Add(ToolStripMenu03);
                    ToolStripMenu03.Click += contextMenuMissionFrm_Click;
                    ToolStripMenu03 = new ToolStripMenuItem();
                    ToolStripMenu03.Name = "verrouillerMillesime";
                    ToolStripMenu03.Text = "Verrouiller le millésime";
                    ToolStripMenu02.DropDownItems.Add(ToolStripMenu03);
                    ToolStripMenu03.Click += contextMenuMissionFrm_Click;
                    ToolStripMenu03 = new ToolStripMenuItem();
                    ToolStripMenu03.Name = "deverrouillerMillesime";
                    ToolStripMenu03.Text = "Déverrouiller le millésime";
                    ToolStripMenu02.DropDownItems.Add(ToolStripMenu03);
                    ToolStripMenu03.Click += contextMenuMissionFrm_Click;
                    ToolStripMenu03 = new ToolStripMenuItem();
                    ToolStripMenu03.Name = "decloturerEtDeverrouillerMission";
                    ToolStripMenu03.Text = "Déclôturer et déverrouiller la mission";
                    ToolStripMenu02.DropDownItems.Add(ToolStripMenu03);
                    ToolStripMenu03.Click += contextMenuMissionFrm_Click;
                    ContextMenuStrip01.AddToolStripSeparatorOnToolStripMenuItem(ref ToolStripMenu02);
                    ToolStripMenu03 = new ToolStripMenuItem();
                    ToolStripMenu03.Name = "enregistrerCommeModele";
                    ToolStripMenu03.Text = "Enregistrer comme modèle";
                    ToolStripMenu02.DropDownItems.Add(ToolStripMenu03);
                    ToolStripMenu03.Click += contextMenuMissionFrm_Click;
                    ToolStripMenu03 = new ToolStripMenuItem();
                    ToolStripMenu03.Name = "importerModeleMission";
                    ToolStripMenu03.Text = "Importer un modèle de mission";
                    ToolStripMenu02.DropDownItems.Add(ToolStripMenu03);
                    ToolStripMenu03.Click += contextMenuMissionFrm_Click;
                    ContextMenuStrip01.AddToolStripSeparatorOnToolStripMenuItem(ref ToolStripMenu02);
                    ToolStripMenu03 = new ToolStripMenuItem();
                    ToolStripMenu03.Name = "reporterSolde";
                    ToolStripMenu03.Text = "Reporter le solde";
                    ToolStripMenu02.DropDownItems.Add(ToolStripMenu03);
                    ToolStripMenu03.Click += contextMenuMissionFrm_Click;
                    ToolStripMenu03 = new ToolStripMenuItem();
                    ToolStripMenu03.Name = "creerMillesimePrecedent";
                    ToolStripMenu03.Text = "Créer le millésime précédent";
                    ToolStripMenu02.DropDownItems.Add(ToolStripMenu03);
                    ToolStripMenu03.Click += contextMenuMissionFrm_Click;
                    // Flags that the menu now ends with the submenu, so a separator is needed
                    // before the print item.
                    bNewSection02 = true;
                }
            }
            // Worked cases: plan item only gives bNewSection01 true and one separator here.
            // Modification and invoicing rights give bNewSection02 true and one separator in the
            // next block. With no rights, the print item comes first and neither block adds
            // anything. With modification rights but no invoicing rights, neither flag is set, so
            // no separator is added here.
            if (bNewSection01 == true)
            {
                bNewSection01 = false;
                bNewSection02 = false;
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(
                    ref contextMenuMission);
            }
            if (bNewSection02 == true)
            {
                bNewSection02 = false;
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(
                    ref contextMenuMission);
            }
            // "imprimerLettreMission" is added whatever the rights are.
            ToolStripMenuItem01 = new ToolStripMenuItem();
            ToolStripMenuItem01.Name = "imprimerLettreMission";
            ToolStripMenuItem01.Text = "Imprimer la lettre de mission";
            contextMenuMission.Items.Add(ToolStripMenuItem01);
            ToolStripMenuItem01.Click += contextMenuMissionFrm_Click;
            // bDroitModifDatasLettMissFrm is called again here and at the later block rather than
            // kept from the first call, so all three blocks depend on it returning the same answer
            // each time.
            if (bDroitModifDatasLettMissFrm(ref strMissionBudgetArg) == true)
            {
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(
                    ref contextMenuMission);
                ToolStripMenuItem01 = new ToolStripMenuItem();
                ToolStripMenuItem01.Name = "transfererMissionInProduction";
                ToolStripMenuItem01.Text = "Transférer la mission en production";
                contextMenuMission.Items.Add(ToolStripMenuItem01);
                ToolStripMenuItem01.Click += contextMenuMissionFrm_Click;
            }
            if (strMissionBudgetArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm == true)
            {
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(
                   ref contextMenuMission);
                ToolStripMenuItem01 = new ToolStripMenuItem();
                // "BudgetsDesTemps" is a parent without a Click handler; its two children carry
                // the actions.
                ToolStripMenuItem01.Name = "BudgetsDesTemps";
                ToolStripMenuItem01.Text = "Budgets des temps";
                contextMenuMission.Items.Add(ToolStripMenuItem01);
                ToolStripMenu02 = new ToolStripMenuItem();
                ToolStripMenu02.Name = "renseignerBudgetTempsDossier";
                ToolStripMenu02.Text = "Renseigner le budget des temps";
                ToolStripMenuItem01.DropDownItems.Add(ToolStripMenu02);
                ToolStripMenu02.Click += contextMenuMissionFrm_Click;
                ToolStripMenu02 = new ToolStripMenuItem();
                ToolStripMenu02.Name = "renseignerOuvrirBudgetTempsDossier";
                ToolStripMenu02.Text = "Renseigner et ouvrir le budget des temps";
                ToolStripMenuItem01.DropDownItems.Add(ToolStripMenu02);
                ToolStripMenu02.Click += contextMenuMissionFrm_Click;
            }
            if (bDroitModifDatasLettMissFrm(ref strMissionBudgetArg) == true)
            {
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(
                  ref contextMenuMission);
                ToolStripMenuItem01 = new ToolStripMenuItem();
                ToolStripMenuItem01.Name = "creerPlanFacturation";
                ToolStripMenuItem01.Text = "Créer le plan de facturation";
                contextMenuMission.Items.Add(ToolStripMenuItem01);
                ToolStripMenuItem01.Click += contextMenuMissionFrm_Click;
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(
                    ref contextMenuMission);
                ToolStripMenuItem01 = new ToolStripMenuItem();
                ToolStripMenuItem01.Name = "repriseActivitesLettMissPcdte";
                ToolStripMenuItem01.Text = "Reprendre les activités de la lettre de mission précédente";
                contextMenuMission.Items.Add(ToolStripMenuItem01);
                ToolStripMenuItem01.Click += contextMenuMissionFrm_Click;

            }
            // "voirCompteClient" is always the last item and always follows a separator.
            ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(
                   ref contextMenuMission);
            ToolStripMenuItem01 = new ToolStripMenuItem();
            ToolStripMenuItem01.Name = "voirCompteClient";
            ToolStripMenuItem01.Text = "Voir le compte client";
            contextMenuMission.Items.Add(ToolStripMenuItem01);
            ToolStripMenuItem01.Click += contextMenuMissionFrm_Click;
            #endregion ContextMenuLstMisU01
        }
        #endregion ContextMenuStrip
        /// <summary>
        /// Loads the valuation-mode products into dbcModeValorisation: a connection is opened, rows
        /// are loaded into the data holder, the combo is bound, and then the connection is closed.
        /// </summary>
        private void LoadDataComboDbcModeValorisationSqlFrm()
        {
            // gbLoadDataComboDbcModeValorisationSqlFrm is true only between this line and the
            // reset at the end of the method, marking the span in which the combo is being loaded
            // and bound.
            gbLoadDataComboDbcModeValorisationSqlFrm = true;
            SqlConnection PubSQLConnsu01 = null;
            // The connection variable starts null and is passed by ref so the open call can assign
            // it; the same variable is then used for the load and for the close.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref PubSQLConnsu01, 3);
            // The query is built by szQryCtrlProduitsModeValorisation with product code entry set
            // to Libelle, and the rows are stored under the name "Produits".
            clsForDataComboMofNoEnregPrdModeValorisation.LoadDatas(PubSQLConnsu01,
                RenvQrySelectCtrl01.szQryCtrlProduitsModeValorisation(true, 
                EnumCodeProduitSaisie.Libelle, false, null), "Produits");
            // The combo shows prdLibelleProduit and uses prdNoEnreg as its value, so both columns
            // must be returned by the query above.
            clsForDataComboMofNoEnregPrdModeValorisation.ConnectDbComboToDatas(dbcModeValorisation, "prdLibelleProduit",
                "prdNoEnreg");
            // The connection is closed only after binding, because ConnectDbComboToDatas runs
            // while it is still open.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(PubSQLConnsu01);
            gbLoadDataComboDbcModeValorisationSqlFrm = false;
        }
        /// <summary>
        /// Same open, load, bind, close order as the valuation-mode loader, here for the
        /// billing-plan periodicity combo, without a loading flag.
        /// </summary>
        private void LoadDbcComboForPeriodiciteRegleFactLettMissFrm()
        {
            SqlConnection PubSQLConnsu01 = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref PubSQLConnsu01, 3);
            // The arguments 2, 3 and false are passed through to
            // szQryCtrlPeriodicitePriberelOrFacturation unchanged, and the rows are stored under
            // "Periodicite".
            clsForDataComboPeriodicitePlanFact.LoadDatas(PubSQLConnsu01,
                RenvQrySelectCtrl01.szQryCtrlPeriodicitePriberelOrFacturation(2, 3, false),
                "Periodicite");
            // Display column mbuNomCodePeriodicite001 and value column mbuNoEnreg must both be in
            // the periodicity query's result.
            clsForDataComboPeriodicitePlanFact.ConnectDbComboToDatas(dbcPlanFactPeriodicite, "mbuNomCodePeriodicite001", "mbuNoEnreg");
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(PubSQLConnsu01);
        }
        /// <summary>
        /// Fills the billing-plan rule-type combo with categories whose query is built by a
        /// clsChoixCategorie03 set up here, then follows the usual open, load, bind, close order.
        /// </summary>
        private void LoadDbcComboForCatRegleLettMissFrm()
        {
            BillingDAO.ProduitsCategorie.clsChoixCategorie03 clsChoixCategorieVpd03
                = new BillingDAO.ProduitsCategorie.clsChoixCategorie03(ArgumentsDAO, ClassesDAO);
            // The reset runs first so that each option set below applies to a fresh instance state
            // before the query is built.
            clsChoixCategorieVpd03.RazElementsForResultat();
            // Every option must be set before szQryCtrlCategorie is called, because the query is
            // built from these fields: ordered by code, limited to the ForfaitAcompte family,
            // entered as code and label, without a null category, with the base label, and with
            // both activation flags off.
            clsChoixCategorieVpd03.gEnumOrderByChoixCategorieFamilleVpdFrm
                = EnumOrderByChoixCategorieFamille.WithCode;
            clsChoixCategorieVpd03.gEnumChoixCategorieFamilleVpdFrm
                = EnumChoixCategorieFamille.ForfaitAcompte;
            clsChoixCategorieVpd03.gEnumCodeCategorieFamilleSaisieVpdFrm
                = EnumCodeCategorieFamilleSaisie.CodeLibelle;
            clsChoixCategorieVpd03.gbWithCategorieNullVpdFrm = false;
            clsChoixCategorieVpd03.gbLibelleDeBaseVpdFrm = true;
            clsChoixCategorieVpd03.gbFactActPrevActivationVpdFrm = false;
            clsChoixCategorieVpd03.gbReglesACRABULIActivationVpdFrm = false;
            SqlConnection PubSQLConnsu01 = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref PubSQLConnsu01, 3);
            // The query comes from the configured chooser instance, and the rows are stored under
            // "CategorieFamille".
            clsForDataComboCatRegleLettMiss.LoadDatas(PubSQLConnsu01,
                clsChoixCategorieVpd03.szQryCtrlCategorie(), "CategorieFamille");
            // The combo shows cafNomCodeCategorie001 and uses cafNoEnreg as its value; the
            // connection is closed only after this binding.
            clsForDataComboCatRegleLettMiss.ConnectDbComboToDatas(dbcPlanFactTypeRegle, "cafNomCodeCategorie001", "cafNoEnreg");
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(PubSQLConnsu01);
        }
    }
}
