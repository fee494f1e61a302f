/*
 * Runs the mission, budget, calendar and invoice batch screen: on load it picks a processing type,
 * builds the grid and fills it, and the menu handlers then act on the rows the user has checked.
 * When no processing type is set, the four mission filter groups choose one, and invoice deletion
 * is the fallback. Every handler builds a fresh StruGridGenerForm descriptor and calls Initialize
 * on it. It then copies the form's state into the descriptor with TransfDatasToStruGridGenerFrm
 * and passes that same descriptor by ref to a save routine and then a reload routine. Only the
 * form fields carry state across clicks, chiefly gszTypeTraitement and the two show-all flags.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.ImprModeleFactAndMP100;
using BillingDAO.Libraries;
using CalneLia.BillingCore;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using System;
using System.Data.SqlTypes;
using System.Windows.Forms;
using Microsoft.VisualBasic;
#pragma warning disable IDE0079
#pragma warning disable CS0108
#pragma warning disable CS0219
#pragma warning disable CS0457
namespace BillingDAO.Forms
{
    public partial class FrmVerrDeverrMiss01 : Form
    {
        #region Form

        #region Evènements_du_Form

        #region FrmVerrDeverrMiss01_Load

        /// <summary>
        /// Load order matters: the type is settled first, then the grid and the descriptor are
        /// filled, then the type-specific loader runs, and only then are menus wired, shown or
        /// hidden, and the label set.
        /// </summary>
        private void FrmVerrDeverrMiss01_Load(object sender, EventArgs e)
        {
            #region PROCESSING

            // The filter helper is built from the argument object's data source and is queried for
            // the main filter on each use below.
            AppliFiltrePrcp01 oAppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // This descriptor is local to the load handler and lives only for it; Initialize must
            // run before the transfer fills it.
            ConstantsTypes.StruGridGenerForm oStruGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            oStruGridGenerForm.Initialize();

            // The main filter is passed by ref, so the call may also update
            // ArgumentsDAO.strFiltrePrcp01 in place; the result is kept in gStrFiltrePrcp01 for
            // the form.
            gStrFiltrePrcp01 = oAppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

            // initialiser le type de traitementque par défaut s'il n'est pas renseigné
            // on choisit le traitement de l'onglet le plus haut actif
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(gszTypeTraitement)) == 0)
            {
                // The four switches run in sequence and each match overwrites the previous one, so
                // the last group holding 1 or 2 wins. For example, budget lock 2 plus mission
                // close 1 first gives VERROUILLER_BUDGETS01 and then ends as CLOTURER_MISSIONS01.
                // For budget lock, 1 selects unlocking and 2 selects locking.
                switch (oAppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreMissions.viGrpStatutMissionVerrouBudget)
                {
                    case 1:
                        gszTypeTraitement = "DEVERROUILLER_BUDGETS01";
                        break;
                    case 2:
                        gszTypeTraitement = "VERROUILLER_BUDGETS01";
                        break;
                }
                // For budget closing, 1 selects reopening and 2 selects closing; any other value
                // leaves the type from the previous switch unchanged.
                switch (oAppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreMissions.viGrpStatutMissionClotureBudget)
                {
                    case 1:
                        gszTypeTraitement = "DECLOTURER_BUDGETS01";
                        break;
                    case 2:
                        gszTypeTraitement = "CLOTURER_BUDGETS01";
                        break;
                }
                // For mission lock, 1 selects locking and 2 selects unlocking, which is the
                // reverse of the budget lock group above.
                switch (oAppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreMissions.viGrpStatutMissionVerrou)
                {
                    case 1:
                        gszTypeTraitement = "VERROUILLER_MISSIONS01";
                        break;
                    case 2:
                        gszTypeTraitement = "DEVERROUILLER_MISSIONS01";
                        break;
                }
                // This is the last group checked, so a 1 or 2 here overrides whatever the three
                // groups above chose.
                switch (oAppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreMissions.viGrpStatutMissionCloture)
                {
                    case 1:
                        gszTypeTraitement = "CLOTURER_MISSIONS01";
                        break;
                    case 2:
                        gszTypeTraitement = "DECLOTURER_MISSIONS01";
                        break;
                }
                // If none of the four groups held 1 or 2, for instance all four are 0, the type is
                // still empty and falls back to invoice deletion.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(gszTypeTraitement)) == 0)
                {
                    gszTypeTraitement = "SUPPR_FACTURES_PROJET";
                }
            }

            // sélectionner seulement les missions avec comme statut "Suspendue", "Non suspendue", "Annulée", "En cours", "Verrouillée", "Déverrouillée".
            gbAfficherToutesMissions = false;
            // sélectionner seulement les factures non envoyées.
            gbAfficherToutesFactures = false;

            // Collaborator and rights data are loaded before the grid is created and before the
            // descriptor is filled from form state.
            LoadCollaboAndDroitUtilisateurFrm();


            //Charger le DataGrid de la grille.
            AddDataGridFrm();

            // Charger tous les chbkbox des attributs mission ou exercice.
            TransfDatasToStruGridGenerFrm(ref oStruGridGenerForm);

            // Dispatches on the form's type to the matching grid loader. There is no default, so a
            // type not listed here leaves the grid unfilled. Several types share one loader, and
            // the descriptor they receive has a szTypeTraitement field.
            switch (gszTypeTraitement)
            {
                case "RECONDUIRE_CALEND_CLD01":
                    // Renewing and deleting type calendars use the same loader; only the type
                    // value sets them apart.
                    ClassesDAO.GestionBudgets10.ChargerTableauGeneriqueForGridRecondSupprCalendCldPriberelForForm(ref oStruGridGenerForm);
                    break;
                case "SUPPRIMER_CALEND_CLD01":
                    ClassesDAO.GestionBudgets10.ChargerTableauGeneriqueForGridRecondSupprCalendCldPriberelForForm(ref oStruGridGenerForm);
                    break;
                case "AFFECTER_CALEND_COLL01":
                    // Assigning collaborator calendars uses its own loader, while renewing and
                    // deleting use the shared one below; the menu handlers reload with the same
                    // split.
                    ClassesDAO.GestionBudgets09.ChargerTableauGeneriqueForGridAffecterCalendCollPriberelForForm(ref oStruGridGenerForm);
                    break;
                case "RECONDUIRE_CALEND_COLL01":
                    ClassesDAO.GestionBudgets09.ChargerTableauGeneriqueForGridRecondSupprCalendCollPriberelForForm(ref oStruGridGenerForm);
                    break;
                case "SUPPRIMER_CALEND_COLL01":
                    ClassesDAO.GestionBudgets09.ChargerTableauGeneriqueForGridRecondSupprCalendCollPriberelForForm(ref oStruGridGenerForm);
                    break;
                case "MODIF_DATES_BUDG_MISS01":
                case "IMPORT_MODEL_BUDG_MISS01":
                    // All the date-change, budget-model import, lock, unlock, close and reopen
                    // types fill the grid through this one mission loader.
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref oStruGridGenerForm);
                    break;
                case "DEVERROUILLER_BUDGETS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref oStruGridGenerForm);
                    break;
                case "VERROUILLER_BUDGETS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref oStruGridGenerForm);
                    break;
                case "DECLOTURER_BUDGETS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref oStruGridGenerForm);
                    break;
                case "CLOTURER_BUDGETS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref oStruGridGenerForm);
                    break;
                case "DEVERROUILLER_MISSIONS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref oStruGridGenerForm);
                    break;
                case "VERROUILLER_MISSIONS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref oStruGridGenerForm);
                    break;
                case "DECLOTURER_MISSIONS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref oStruGridGenerForm);
                    break;
                case "CLOTURER_MISSIONS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref oStruGridGenerForm);
                    break;
                case "RECOND_MISS_AVEC_PLAN01":
                    // With-plan and without-plan renewals share this loader.
                    ClassesDAO.GestionMissions01.ChargerTableauGeneriqueReconductionMissionsAvecSansPlan(ref oStruGridGenerForm);
                    break;
                case "RECOND_MISS_SANS_PLAN01":
                    ClassesDAO.GestionMissions01.ChargerTableauGeneriqueReconductionMissionsAvecSansPlan(ref oStruGridGenerForm);
                    break;
                case "IMP_PLAN_FACT_MISS_WITH_REGLES":
                    // The four billing-plan and forecast import variants share this loader.
                    ClassesDAO.GestionMissions02.ChargerTableauGeneriqueImporterPlanFacturationOnMissions(ref oStruGridGenerForm);
                    break;
                case "IMP_PLAN_FACT_MISS_WITHOUT_REGLES":
                    ClassesDAO.GestionMissions02.ChargerTableauGeneriqueImporterPlanFacturationOnMissions(ref oStruGridGenerForm);
                    break;
                case "IMP_FACTACTPREV_WITH_ACTIVITES":
                    ClassesDAO.GestionMissions02.ChargerTableauGeneriqueImporterPlanFacturationOnMissions(ref oStruGridGenerForm);
                    break;
                case "IMP_FACTACTPREV_WITHOUT_ACTIVITES":
                    ClassesDAO.GestionMissions02.ChargerTableauGeneriqueImporterPlanFacturationOnMissions(ref oStruGridGenerForm);
                    break;
                case "MAJ_REFACTACTPREV":
                    ClassesDAO.GestionMissions04.ChargerTableauGeneriqueMajRefFactActPrevOnMissions(ref oStruGridGenerForm);
                    break;
                case "CREER_MISSIONS01":
                    ClassesDAO.GestionMissions03.ChargerTableauGeneriqueCreationMissionsWithCodeModele(ref oStruGridGenerForm);
                    break;
                case "SUPPR_FACTURES_PROJET":
                    // The two invoice cases call their helpers directly instead of going through
                    // ClassesDAO.
                    FacturesGrid01.ChargerTableauGeneriqueSupprimerFactures(ref oStruGridGenerForm);
                    break;
                case "ENVOI_FACTURES_MAIL":
                    GestionEnvoiMailsFact01.ChargerTableauGeneriqueEnvoyerParMailFactures(ref oStruGridGenerForm);
                    break;
            }

            // Affecter les menucontextuels d'entête pour le tableau.
            InitialiseContextMenuStripChkBoxDeverrouillerFrm();

            // Affecter les menucontextuels pour le tableau.
            InitialiseContextMenuStripGridDeverrouillerFrm(ref oStruGridGenerForm);

            // Affecter les menucontextuels pour les DropDownCombox.
            InitialiseContextMenuStripDbcCalendrierPriberelFrm();
            // Each drop-down list gets its own context menu.
            InitialiseContextMenuStripDbcModeleMissionFrm();
            InitialiseContextMenuStripDbcRspMissionFrm();
            InitialiseContextMenuStripDbcTypeBudgMissFrm();
            InitialiseContextMenuStripDbcTypeInfoBancairesFrm();

            // Affecter les menucontextuels des chbkbox des attributs mission ou exercice.
            InitialiseContextMenuStripChkBoxAttributsFacturationModeleFrm();
            // These set up the context menus of the mission and fiscal-year attribute checkboxes,
            // one per checkbox group.
            InitialiseContextMenuStripChkBoxAttributsRefFactActPrevFrm();
            InitialiseContextMenuStripChkBoxRefFactActPrevLettreMissionFrm();
            InitialiseContextMenuStripChkBoxRefFactActPrevBudgetFrm();
            InitialiseContextMenuStripChkBoxRefFactActPrevMissionFrm();
            InitialiseContextMenuStripChkBoxRefFactActPrevDevisLMFrm();
            InitialiseContextMenuStripRensRefFactActPrevDateActivationFrm();
            InitialiseContextMenuStripChkAvecAttributsModeleBudgetFrm();

            // Cocher ou décocher tous les checkbox dans le tableaux.
            InitialiseContextMenuStripChkRecondPriberelSelonAnneeFrm();
            // These set up the check-all and uncheck-all menus for the grid columns used by
            // year-based renewal, budget date changes and model import.
            InitialiseContextMenuStripChkModifDatesBudgetFrm();
            InitialiseContextMenuStripChkImportModeleBudgetFrm();

            // Cacher ou activer les CMStripmenu.
            CacherActiverMenusFrm();

            // Afficher l'information dans le label.
            string szLblMessageGridEmpty;
            // The label starts empty, so every type without a case below ends up with a blank
            // label.
            szLblMessageGridEmpty = string.Empty;
            // The calendar types also restore the window to normal size. The three editing types
            // build their hint from the current Text of two menu items, so renaming those items
            // changes the message.
            switch (gszTypeTraitement)
            {
                case "RECONDUIRE_CALEND_CLD01":
                    WindowState = FormWindowState.Normal;
                    break;
                case "SUPPRIMER_CALEND_CLD01":
                    WindowState = FormWindowState.Normal;
                    break;
                case "AFFECTER_CALEND_COLL01":
                    WindowState = FormWindowState.Normal;
                    break;
                case "RECONDUIRE_CALEND_COLL01":
                    WindowState = FormWindowState.Normal;
                    break;
                case "SUPPRIMER_CALEND_COLL01":
                    WindowState = FormWindowState.Normal;
                    break;
                case "MODIF_DATES_BUDG_MISS01":
                    szLblMessageGridEmpty = "Cliquer sur le menu '" + MnuTraitementsToolStripMenuItem.Text + " / " + MnuMajDatesBudgetMissionStripMenuItem.Text + "' pour enregistrer les modifications.";
                    break;
                case "IMPORT_MODEL_BUDG_MISS01":
                    szLblMessageGridEmpty = "Cliquer sur le menu '" + MnuTraitementsToolStripMenuItem.Text + " / " + MnuImportModeleBudgetStripMenuItem.Text + "' pour enregistrer les modifications.";
                    break;
                case "MAJ_REFACTACTPREV":
                    szLblMessageGridEmpty = "Cliquer sur le menu '" + MnuTraitementsToolStripMenuItem.Text + " / " + MnuMajDatasFactActPrevToolStripMenuItem.Text + "' pour enregistrer les modifications.";
                    break;
            }
            // Always assigned, so any earlier label text is replaced and becomes empty when no
            // case above set a message.
            lblCompteur01.Text = szLblMessageGridEmpty;

            #endregion PROCESSING
        }

        #endregion FrmVerrDeverrMiss01_Load
        #endregion Evènements_du_Form

        #region ContextMenuStrip
        #region ContextMenuStrip_Chkbox
        #region Reconduire_Chkbox
        /// <summary>
        /// Renews type calendars. If the user says no, nothing is copied or saved.
        /// </summary>
        private void mnuReconduireCalendrierCldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A fresh descriptor per click means nothing from an earlier click is reused except
            // what the form itself holds.
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            string szMessage;
            szMessage = "Confirmez-vous la reconduction des calendriers type sélectionnés ?";

            // The confirmation uses a fixed title with Yes as the default button; everything below
            // runs only on a true result.
            if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                // Form state is copied only after confirmation, so the data saved is what the form
                // holds at that moment.
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

                // Save and reload share the ref descriptor, so the reload sees any change the save
                // made to it.
                ClassesDAO.GestionBudgets10.EnregistrerCocherDecocherTableauRecondSupprCalendrierCld(ref strGridGenerForm);

                ClassesDAO.GestionBudgets10.ChargerTableauGeneriqueForGridRecondSupprCalendCldPriberelForForm(ref strGridGenerForm);
            }
        }
        #endregion Reconduire_Chkbox

        #region Effacer_Chkbox
        /// <summary>
        /// Deletes type calendars. It makes the same calls as the renewal handler above, so any
        /// difference in effect comes from the descriptor's contents and not from which handler
        /// ran.
        /// </summary>
        private void mnuEffacerCalendrierCldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            string szMessage = "Confirmez-vous l'effacement des calendriers type sélectionnés" + "\r\n";
            // The year in the prompt is gvlYearSelectionOldFrm run through lNullZero and then
            // converted to text.
            szMessage = szMessage + "sur l'année " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(gvlYearSelectionOldFrm)) + " ?";

            if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

                ClassesDAO.GestionBudgets10.EnregistrerCocherDecocherTableauRecondSupprCalendrierCld(ref strGridGenerForm);

                ClassesDAO.GestionBudgets10.ChargerTableauGeneriqueForGridRecondSupprCalendCldPriberelForForm(ref strGridGenerForm);
            }
        }
        #endregion Effacer_Chkbox

        #region Affecter_Chkbox
        /// <summary>
        /// Assigns calendars to the selected collaborators.
        /// </summary>
        private void mnuAffecterCalendrierCollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            string szMessage = "Confirmez-vous l'affectation des calendriers" + "\r\n";
            szMessage = szMessage + "pour les collaborateurs sélectionnés ?";

            if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

                // Assign, delete and renew for collaborators all share this save routine.
                ClassesDAO.GestionBudgets09.EnregistrerCocherDecocherTableauRecondAffectSupprCalendrierColl(ref strGridGenerForm);

                // Reloads with the assign loader, the same one the load handler uses for this
                // type.
                ClassesDAO.GestionBudgets09.ChargerTableauGeneriqueForGridAffecterCalendCollPriberelForForm(ref strGridGenerForm);
            }
        }
        #endregion Affecter_Chkbox

        #region Supprimer_Chkbox
        /// <summary>
        /// Deletes collaborator calendars and reloads with the shared renew/delete loader.
        /// </summary>
        private void mnuSupprimerCalendrierCollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            string szMessage = "Confirmez-vous la suppression des calendriers" + "\r\n";
            szMessage = szMessage + "pour les collaborateurs sélectionnés ?";

            if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

                ClassesDAO.GestionBudgets09.EnregistrerCocherDecocherTableauRecondAffectSupprCalendrierColl(ref strGridGenerForm);

                ClassesDAO.GestionBudgets09.ChargerTableauGeneriqueForGridRecondSupprCalendCollPriberelForForm(ref strGridGenerForm);
            }
        }
        #endregion Supprimer_Chkbox

        #region Reconduire_Chkbox
        /// <summary>
        /// Renews collaborator calendars. Its calls are the same as the delete handler's; only the
        /// prompt differs.
        /// </summary>
        private void mnuReconduireCalendrierCollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            string szMessage = "Confirmez-vous la reconduction des calendriers" + "\r\n";
            szMessage = szMessage + "pour les collaborateurs sélectionnés ?";

            if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

                ClassesDAO.GestionBudgets09.EnregistrerCocherDecocherTableauRecondAffectSupprCalendrierColl(ref strGridGenerForm);

                ClassesDAO.GestionBudgets09.ChargerTableauGeneriqueForGridRecondSupprCalendCollPriberelForForm(ref strGridGenerForm);
            }
        }
        #endregion Reconduire_Chkbox

        #region Modif_Dates_Budget_Mission
        /// <summary>
        /// Has no confirmation and no save: it fills the descriptor and passes it to the routine
        /// that picks new budget dates. Writing to the database is left to the date update menu.
        /// </summary>
        private void mnuSelectNewDatesBudgetMissionStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

            ClassesDAO.Missions10.SelectNewDatesBudgetForMissionsWithStruGridGenerForm(ref strGridGenerForm);
        }
        #endregion Modif_Dates_Budget_Mission

        #region Import_Mod_Budg_Miss
        /// <summary>
        /// Imports a budget model onto the checked missions. The form data is copied before the
        /// model chooser opens.
        /// </summary>
        private void mnuImportModeleBudgetStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            string szMessage = "Confirmez-vous l'import d'un modèle de budget sur les missions sélectionnées ?";

            if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

                FrmChoixModeleMission01 frmChoixModeleMission01 = new FrmChoixModeleMission01(ArgumentsDAO, ClassesDAO);
                // The chooser is modal, so the code below waits until it closes.
                frmChoixModeleMission01.ShowDialog();

                // An empty or null code, for example when the chooser closes without a choice,
                // skips the save, and the filled descriptor is simply discarded.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(frmChoixModeleMission01.gszCodeModeleResFrm)) > 0)
                {
                    // The chosen model code is put into the descriptor before the save, which is
                    // what the save routine receives.
                    strGridGenerForm.strModifPriberelGrid01.szCodeModelePriberel = frmChoixModeleMission01.gszCodeModeleResFrm;

                    ClassesDAO.Missions10.EnregistrerCocherDecocherTableauVerrouDeverrouMissions(ref strGridGenerForm);
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
                }
            }
        }
        #endregion Import_Mod_Budg_Miss

        #region Maj_Dates_Budget_Mission

        /// <summary>
        /// Saves the edited budget dates. It uses the same save and reload routines as the lock and
        /// close handlers; only the descriptor's contents differ.
        /// </summary>
        private void mnuMajDatesBudgetMissionStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            string szMessage = "Confirmez-vous la mise à jour des données ?";

            if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

                ClassesDAO.Missions10.EnregistrerCocherDecocherTableauVerrouDeverrouMissions(ref strGridGenerForm);
                ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
            }
        }
        #endregion Maj_Dates_Budget_Mission

        #endregion ContextMenuStrip_chkbox

        #region MnuFichierBdd

        #region Verrouiller_DeverrouillerMenuStrip
        /// <summary>
        /// The eight lock, unlock, close and reopen handlers for missions and budgets all make
        /// identical calls and differ only in their prompt text. The effect therefore depends on
        /// what the transfer puts into the descriptor.
        /// </summary>
        private void mnuVerrouillerLesMissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            string szMessage = "Confirmez-vous le verrouillage des missions sélectionnées ?";

            if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

                ClassesDAO.Missions10.EnregistrerCocherDecocherTableauVerrouDeverrouMissions(ref strGridGenerForm);
                ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
            }
        }

        /// <summary>
        /// Unlocks the checked missions; the only difference from the lock handler is the prompt.
        /// </summary>
        private void mnuDeverrouillerLesMissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            string szMessage = "Confirmez-vous le déverrouillage des missions sélectionnées ?";

            if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

                ClassesDAO.Missions10.EnregistrerCocherDecocherTableauVerrouDeverrouMissions(ref strGridGenerForm);
                ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
            }
        }

        /// <summary>
        /// Locks the checked budgets through the same mission save and reload routines.
        /// </summary>
        private void mnuVerrouillerLesBudgetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            string szMessage = "Confirmez-vous le verrouillage des budgets sélectionnés ?";

            if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

                ClassesDAO.Missions10.EnregistrerCocherDecocherTableauVerrouDeverrouMissions(ref strGridGenerForm);
                ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
            }
        }

        /// <summary>
        /// Unlocks the checked budgets; its call sequence is the same as the other three lock
        /// handlers.
        /// </summary>
        private void mnuDeverrouillerLesBudgetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            string szMessage = "Confirmez-vous le déverrouillage des budgets sélectionnés ?";

            if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

                ClassesDAO.Missions10.EnregistrerCocherDecocherTableauVerrouDeverrouMissions(ref strGridGenerForm);
                ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
            }
        }
        #endregion Verrouiller_DeverrouillerMenuStrip

        /// <summary>
        /// Closes the form.
        /// </summary>
        private void FermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion MnuFichierBdd

        #region MnuFichierFact

        #region GestionEnvoiMailsFact_Control

        /// <summary>
        /// Exports the invoice mailing grid to Excel with no confirmation; the export works from
        /// the descriptor just filled from the form.
        /// </summary>
        private void mnuExportExcelListeFacturesMailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

            GestionEnvoiMailsFact01.ExportExcelTableauGeneriqueEnvoyerParMailFactures(ref strGridGenerForm);
        }

        /// <summary>
        /// Reloads the mailing grid including every invoice, not only the default subset chosen on
        /// load.
        /// </summary>
        private void mnuAfficherToutesLesFacturesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

            // The flag is set after the transfer, so this reload sees true whatever the transfer
            // copied. The form field keeps the choice once this descriptor is discarded.
            strGridGenerForm.strAddMissionGrid01.bAfficherToutesFactures = true;
            gbAfficherToutesFactures = true;

            GestionEnvoiMailsFact01.ChargerTableauGeneriqueEnvoyerParMailFactures(ref strGridGenerForm);
        }

        #endregion GestionEnvoiMailsFact_Control

        #endregion MnuFichierFact

        #region MnuMissAll

        #region AfficherToutesMissionsMenuStrip

        /// <summary>
        /// Reloads the grid including every mission, not only the default statuses chosen on load.
        /// </summary>
        private void mnuAfficherToutesLesMissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

            // The flag is set on both the descriptor and the form, and it is set after the
            // transfer so that the transfer cannot overwrite it for this reload.
            strGridGenerForm.strAddMissionGrid01.bAfficherToutesMissions = true;
            gbAfficherToutesMissions = true;

            // Switches on the descriptor's type, not on gszTypeTraitement. Calendar types, mission
            // creation and the two invoice types have no case here, so for them the flag is set
            // but the grid is not reloaded.
            switch (strGridGenerForm.szTypeTraitement)
            {
                case "MODIF_DATES_BUDG_MISS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
                    break;
                case "IMPORT_MODEL_BUDG_MISS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
                    break;
                case "DEVERROUILLER_BUDGETS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
                    break;
                case "VERROUILLER_BUDGETS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
                    break;
                case "DECLOTURER_BUDGETS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
                    break;
                case "CLOTURER_BUDGETS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
                    break;
                case "DEVERROUILLER_MISSIONS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
                    break;
                case "VERROUILLER_MISSIONS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
                    break;
                case "DECLOTURER_MISSIONS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
                    break;
                case "CLOTURER_MISSIONS01":
                    ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
                    break;
                case "RECOND_MISS_AVEC_PLAN01":
                    ClassesDAO.GestionMissions01.ChargerTableauGeneriqueReconductionMissionsAvecSansPlan(ref strGridGenerForm);
                    break;
                case "RECOND_MISS_SANS_PLAN01":
                    ClassesDAO.GestionMissions01.ChargerTableauGeneriqueReconductionMissionsAvecSansPlan(ref strGridGenerForm);
                    break;
                case "IMP_PLAN_FACT_MISS_WITH_REGLES":
                    ClassesDAO.GestionMissions02.ChargerTableauGeneriqueImporterPlanFacturationOnMissions(ref strGridGenerForm);
                    break;
                case "IMP_PLAN_FACT_MISS_WITHOUT_REGLES":
                    ClassesDAO.GestionMissions02.ChargerTableauGeneriqueImporterPlanFacturationOnMissions(ref strGridGenerForm);
                    break;
                case "IMP_FACTACTPREV_WITH_ACTIVITES":
                    ClassesDAO.GestionMissions02.ChargerTableauGeneriqueImporterPlanFacturationOnMissions(ref strGridGenerForm);
                    break;
                case "IMP_FACTACTPREV_WITHOUT_ACTIVITES":
                    ClassesDAO.GestionMissions02.ChargerTableauGeneriqueImporterPlanFacturationOnMissions(ref strGridGenerForm);
                    break;
                case "MAJ_REFACTACTPREV":
                    ClassesDAO.GestionMissions04.ChargerTableauGeneriqueMajRefFactActPrevOnMissions(ref strGridGenerForm);
                    break;
            }
        }

        #endregion AfficherToutesMissionsMenuStrip

        #region Cloture_Decloture_Miss_Budg_MenuStrip
        /// <summary>
        /// Closes the checked budgets after confirmation.
        /// </summary>
        private void mnuCloturerLesBudgetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            string szMessage = "Confirmez-vous la clôture des budgets sélectionnés ?";

            if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

                ClassesDAO.Missions10.EnregistrerCocherDecocherTableauVerrouDeverrouMissions(ref strGridGenerForm);
                ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
            }
        }

        /// <summary>
        /// Reopens closed budgets; the calls are the same as for closing.
        /// </summary>
        private void mnuDecloturerLesBudgetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            string szMessage = "Confirmez-vous la déclôture des budgets sélectionnés ?";

            if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

                ClassesDAO.Missions10.EnregistrerCocherDecocherTableauVerrouDeverrouMissions(ref strGridGenerForm);
                ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
            }
        }

        /// <summary>
        /// Closes the checked missions.
        /// </summary>
        private void mnuCloturerLesMissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            string szMessage = "Confirmez-vous la clôture des missions sélectionnées ?";

            if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

                ClassesDAO.Missions10.EnregistrerCocherDecocherTableauVerrouDeverrouMissions(ref strGridGenerForm);
                ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
            }
        }

        /// <summary>
        /// Reopens closed missions; the calls are the same as for closing, so the effect depends on
        /// the descriptor's contents.
        /// </summary>
        private void mnuDecloturerLesMissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            string szMessage = "Confirmez-vous la déclôture des missions sélectionnées ?";

            if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

                ClassesDAO.Missions10.EnregistrerCocherDecocherTableauVerrouDeverrouMissions(ref strGridGenerForm);
                ClassesDAO.Missions10.ChargerTableauGeneriqueVerrouDeverrouMissions(ref strGridGenerForm);
            }
        }
        #endregion Cloture_Decloture_Miss_Budg_MenuStrip

        #endregion MnuMissAll

        #endregion ContextMenuStrip

        #endregion Form
    }
}
