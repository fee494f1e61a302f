/*
 * Handles the context-menu commands of this form's grid. Each handler builds a new
 * StruGridGenerForm, calls Initialize, copies the grid's state into it with
 * TransfDatasToStruGridGenerFrm, and sets szActionCocherDecocher when one shared method serves
 * several commands. It then passes the structure by ref to a helper reached through ClassesDAO,
 * GestionEnvoiMailsFact01 or FacturesGrid01. Batch commands ask for a yes/no confirmation, save
 * the ticked rows and then refill the grid. Column commands tick, untick or fill a column and are
 * skipped while gbDroitsLectureSeuleFrm is true. The augmentation fields keep the last validated
 * choices of FrmFixerTxAugment01 between runs, and the print commands configure and open a
 * ClsReportViewer01.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.ImprModeleFactAndMP100;
using BillingDAO.Libraries;
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    public partial class FrmVerrDeverrMiss01 : Form
    {
        #region Déclaration de ClassesDAO

        /// <summary>
        /// Helper objects that every handler passes to StruGridGenerForm or calls directly. No
        /// handler here assigns them, so they must be non-null before any menu item is clicked, or
        /// the first dereference throws a NullReferenceException.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Used only by the mail-sending handler, first to save the ticked invoices and then to
        /// reload the mail grid.
        /// </summary>
        private GestionEnvoiMailsFact01 GestionEnvoiMailsFact01 { get; set; }
        /// <summary>
        /// Used only by the project-invoice deletion handler, with the same save-then-reload pair
        /// of calls.
        /// </summary>
        private FacturesGrid01 FacturesGrid01 { get; set; }

        #endregion Déclaration de ClassesDAO

        #region Déclaration de mes variables globales

        #region Gestion des datas du tableau
        /// <summary>
        /// Public processing-type code, empty by default. The handlers here do not read this field
        /// directly; they branch on the szTypeTraitement that the transfer step copies into
        /// StruGridGenerForm.
        /// </summary>
        public string gszTypeTraitement = string.Empty;

        #endregion Gestion des datas du tableau

        #region Gestion des boutons du bas de Grid01 ( Titre / Valider / Quitter / ...)

        /// <summary>
        /// When true, every tick/untick/fill column handler returns without touching the grid. The
        /// batch, augmentation and print handlers do not test this flag.
        /// </summary>
        public bool gbDroitsLectureSeuleFrm = false;

        #endregion Gestion des boutons du bas de Grid01 ( Titre / Valider / Quitter / ...)

        #region Gestion de la recond des missions

        /// <summary>
        /// Starts as None and is changed only when FrmFixerTxAugment01 is validated with Montant or
        /// TauxAugmentation. Together with the fields below, it seeds the dialog on its next
        /// opening so the user sees the previous choices.
        /// </summary>
        private EnumTypeAugmHonorMiss gEnumTypeAugmHonorMiss = EnumTypeAugmHonorMiss.None;
        /// <summary>
        /// Remembered fixed amount, rate and rounding. They stay null until a first validated
        /// augmentation and are passed to the dialog even while null.
        /// </summary>
        private double? gvlfMontantPlanFact = default;
        private double? gvlfTauxAugmentationPlanFact = default;
        private double? gvlfArrondiPlanFact = default;
        /// <summary>
        /// Remembered dialog checkboxes, false by default. After validation they are also copied
        /// into strAddMissionGrid01 for the grid pass that follows.
        /// </summary>
        private bool gbAppliquerReglesCO_Pourcentage = false;
        private bool gbAppliquerOnLignesSelectionneesOnly = false;

        #endregion Gestion de la recond des missions

        #endregion Déclaration de mes variables globales

        #region Méthodes évènementielles liées à la gestion de l'envoi des mails des factures pour le groupe

        /// <summary>
        /// Counts the ticked rows before asking anything, so the prompt can say that nothing was
        /// selected, or use singular or plural wording. After the user confirms, it saves the ticks
        /// and refills the mail-sending grid.
        /// </summary>
        private void mnuEnvoyerLesFacturesParMailToolStripMenuItem_click(object sender, EventArgs e)
        {
            // Every handler follows the same order: construct, Initialize, then transfer the grid
            // data. The structure is local, so no state carries over from one click to the next.
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);

            // Stays true unless the count below is zero. It gates the confirmation dialog.
            bool bContinueConfirmDialog = true;
            int lSoumisCalculEtapeEnCours = 0;
            // Walks every row index from 0 to Count - 1. For an empty grid, the loop body never
            // runs and the count stays 0.
            for (int i = 0; i <= strGridGenerForm01.grdDataGrid.Rows.Count - 1; i++)
            {
                // The current index is stored in the structure and then read back through
                // lNullZero to address the tick column lNoColCocherDecocher. With three of five
                // rows ticked, lSoumisCalculEtapeEnCours ends at 3.
                strGridGenerForm01.vlNoEnregLigne = i;
                if (ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerForm01.grdDataGrid[strGridGenerForm01.lNoColCocherDecocher, ClassesDAO.CopyLibrary.lNullZero(strGridGenerForm01.vlNoEnregLigne)].Value))
                    lSoumisCalculEtapeEnCours += 1;
            }

            string szContinueConfirmDialog = string.Empty;
            // A count of 0 shows an information message and stops. A count of 1 uses the singular
            // question, and any higher count, such as 3, uses the plural one.
            switch (lSoumisCalculEtapeEnCours)
            {
                case 0:
                    bContinueConfirmDialog = false;
                    szContinueConfirmDialog = "Aucune facture n'a été sélectionnée.";
                    // Information-only message: no question is asked, and because
                    // bContinueConfirmDialog is now false nothing is saved.
                    ClassesDAO.CopyLibrary.DialogMess(true, szContinueConfirmDialog, "Sage Gestion Cabinet Experts");
                    break;
                case 1:
                    szContinueConfirmDialog = "Confirmez-vous l'envoi de la facture par mail ?";
                    break;
                default:
                    szContinueConfirmDialog = "Confirmez-vous l'envoi des factures par mail ?";
                    break;
            }
            if (bContinueConfirmDialog)
            {
                // The default button is No, so pressing Enter at the prompt cancels the sending.
                // The other batch handlers default to Yes.
                if (ClassesDAO.Library.bDialogMess(true, szContinueConfirmDialog, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                {

                    #region Sauvegarder les données du tableau
                    // The ticks are saved from the current grid first, then the grid is refilled.
                    // Swapping the two calls would replace the rows before their ticks are read.
                    GestionEnvoiMailsFact01.EnregistrerCocherDecocherTableauEnvoyerParMailFactures(ref strGridGenerForm01);
                    #endregion Sauvegarder les données du tableau

                    #region Remplir le tableau Envoi Par Mail des factures
                    GestionEnvoiMailsFact01.ChargerTableauGeneriqueEnvoyerParMailFactures(ref strGridGenerForm01);
                    #endregion Remplir le tableau Envoi Par Mail des factures
                }
            }
        }
        #endregion Méthodes évènementielles liées à la gestion de l'envoi des mails des factures pour le groupe

        #region Méthodes évènementielles liées à la gestion des factures projets
        /// <summary>
        /// Asks for confirmation before reading anything from the grid. The transfer runs only
        /// after a Yes, and no ticked-row count is checked, so the question appears even when
        /// nothing is ticked.
        /// </summary>
        private void mnuSupprimerLesFacturesProjetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            string szDialogMess = "Confirmez-vous la suppression des factures sélectionnées ?";
            // The default button is Yes. Answering No leaves the structure empty apart from
            // Initialize and calls nothing.
            if (ClassesDAO.Library.bDialogMess(true, szDialogMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes) == true)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);

                #region Sauvegarder les données du tableau
                // Saves the deletion ticks, then refills the project-invoice grid. The same
                // save-before-reload order as the mail handler applies.
                FacturesGrid01.EnregistrerCocherDecocherTableauSuppressionFacturesProjet(ref strGridGenerForm01);
                #endregion Sauvegarder les données du tableau

                #region Remplir le tableau Suppression factures projet
                FacturesGrid01.ChargerTableauGeneriqueSupprimerFactures(ref strGridGenerForm01);
                #endregion Remplir le tableau Suppression factures projet
            }
        }

        #endregion Méthodes évènementielles liées à la gestion des factures projets

        #region Méthodes évènementielles liées à la gestion du tableau des missions

        /// <summary>
        /// The only handler here wrapped in try/catch. Any exception from the transfer, dialogs,
        /// save, budget check or reload is passed to AfficherDialogBoxErrorWithException with the
        /// handler's name and the options listed in the call.
        /// </summary>
        private void mnuCreerLesMissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
                strGridGenerForm01.Initialize();
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);

                // The prompt embeds the model code taken from strAddMissionGrid01. For a code M1,
                // it reads "Confirmez-vous la création de la mission M1 pour les dossiers
                // sélectionnés ?".
                string szDialogMess = "Confirmez-vous la création de la mission ";
                szDialogMess += strGridGenerForm01.strAddMissionGrid01.szCodeModeleFrm;
                szDialogMess += " pour les dossiers sélectionnés ?";
                if (ClassesDAO.Library.bDialogMess(true, szDialogMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes) == true)
                {
                    #region Sauvegarder les données du tableau
                    // The missions are created for the ticked rows before the budget check below,
                    // so that check sees the result of the creation.
                    ClassesDAO.GestionMissions03.EnregistrerCocherDecocherTableauCreerMissionsWithCodeModele(ref strGridGenerForm01);
                    #endregion Sauvegarder les données du tableau

                    #region Intercepter la modif des actions annuelles d'un budget après la création d'une mission
                    // Asks the budget helper whether the creation changed the annual actions of a
                    // budget, passing false as its second argument. Only on true does it open the
                    // secondary grid form, configured for the MODIF_ACT_ANNUELLE_PRIBEREL01 type
                    // with no period record number.
                    if(ClassesDAO.GestionBudgets01.bRechIfModifActAnnuellePriberel01AfterCreerMissions(ref strGridGenerForm01, false) == true)
                    {
                        FrmGridGener03 frmGridGener03Local = new FrmGridGener03(ArgumentsDAO, ClassesDAO) { gszTypeTraitement = "MODIF_ACT_ANNUELLE_PRIBEREL01" };
                        frmGridGener03Local.gvlNoEnregPrd = null;
                        // ShowDialog is modal, so the grid reload below waits until the user
                        // closes the secondary form.
                        frmGridGener03Local.ShowDialog();
                    }
                    #endregion Intercepter la modif des actions annuelles d'un budget après la création d'une mission

                    #region Remplir le tableau Création missions avec code modele
                    // Refilling happens last, after both the creation and any budget edit, so the
                    // grid reflects both.
                    ClassesDAO.GestionMissions03.ChargerTableauGeneriqueCreationMissionsWithCodeModele(ref strGridGenerForm01);
                    #endregion Remplir le tableau Création missions avec code modele
                }
            }
            catch (Exception ex)
            {
                // An empty extra message is passed, so the error dialog relies on the exception
                // and the handler name.
                string szMessage = string.Empty;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "mnuCreerLesMissionsToolStripMenuItem_Click", szMessage, EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// Imports mission models onto the ticked missions after a Yes, the default answer. Unlike
        /// the deletion handler, it transfers the grid data before asking.
        /// </summary>
        private void mnuImporterLeModeleDeMissionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);

            // The \r\n splits the question over two lines in the dialog box.
            string szDialogMess = "Confirmez-vous l'import des modèles de mission\r\n";
            szDialogMess += "pour les missions sélectionnées ?";
            if (ClassesDAO.Library.bDialogMess(true, szDialogMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes) == true)
            {
                #region Sauvegarder les données du tableau
                // Saves through GestionMissions02, then refills the plan-import grid through the
                // same helper.
                ClassesDAO.GestionMissions02.EnregistrerCocherDecocherTableauImporterPlanFacturationOnMission(ref strGridGenerForm01);
                #endregion Sauvegarder les données du tableau

                #region Remplir le tableau Créer les plans de facturations sur missions
                ClassesDAO.GestionMissions02.ChargerTableauGeneriqueImporterPlanFacturationOnMissions(ref strGridGenerForm01);
                #endregion Remplir le tableau Créer les plans de facturations sur missions
            }
        }

        /// <summary>
        /// Renews the ticked missions after confirmation. GestionMissions01 handles both the save
        /// and the reload.
        /// </summary>
        private void mnuReconduireLesMissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);

            string szDialogMess = "Confirmez-vous la reconduction des missions sélectionnées ?";
            if (ClassesDAO.Library.bDialogMess(true, szDialogMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes) == true)
            {
                #region Sauvegarder les données du tableau
                // The save method name covers both the with-plan and without-plan cases. Which
                // case applies comes from the transferred data, not from this handler.
                ClassesDAO.GestionMissions01.EnregistrerCocherDecocherTableauRecondMissionAvecSansPlanFacturation(ref strGridGenerForm01);
                #endregion Sauvegarder les données du tableau

                #region Remplir le tableau Reconduction missions avec ou sans
                ClassesDAO.GestionMissions01.ChargerTableauGeneriqueReconductionMissionsAvecSansPlan(ref strGridGenerForm01);
                #endregion Remplir le tableau Reconduction missions avec ou sans
            }
        }
        #endregion Méthodes évènementielles liées à la gestion du tableau des missions

        #region Méthodes évènementielles liées à la gestion du header du tableau des missions

        /// <summary>
        /// Unticks every row through the same header method used by the tick-all handler. Only the
        /// szActionCocherDecocher string, "decocher" here, tells the method which way to go.
        /// </summary>
        private void mnuDecocherToutesLesLignesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            // The structure is built and initialized even in read-only mode, but it is filled and
            // used only when the form is writable.
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "decocher";
                ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Twin of the untick-all handler, with the action string "cocher".
        /// </summary>
        private void mnuCocherToutesLesLignesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "cocher";
                ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Picks the action string from the processing type: CREER_MISSIONS01 assigns a mission
        /// manager, and MAJ_REFACTACTPREV fills the manager on the forecast-invoice reference.
        /// </summary>
        private void mnuAffecterUnResponsableMissionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                // No default branch: for any other type, szActionCocherDecocher keeps whatever
                // Initialize and the transfer left, and the helper is still called.
                switch (strGridGenerForm01.szTypeTraitement)
                {
                    case "CREER_MISSIONS01":
                        strGridGenerForm01.szActionCocherDecocher = "AffecterRspMission";
                        break;
                    case "MAJ_REFACTACTPREV":
                        strGridGenerForm01.szActionCocherDecocher = "RensRefFactActPrevRspMission";
                        break;
                }
                ClassesDAO.GestionMissions03.RenseignerRspMissionTableauGeneriqueHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Fills the calendar column through the budget helper GestionBudgets09 rather than a
        /// missions helper.
        /// </summary>
        private void mnuSelectUnCalendrierPriberelForCollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "AffecterCalendrierPriberel";
                ClassesDAO.GestionBudgets09.RenseignerCalendrierPriberelTableauGeneriqueHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Assigns a budget type to the rows through GestionMissions03, tagged
        /// "AffecterTypeBudgMiss".
        /// </summary>
        private void mnuAffecterUnTypeBudgetDeMissionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "AffecterTypeBudgMiss";
                ClassesDAO.GestionMissions03.RenseignerTypeBudgMissTableauGeneriqueHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Assigns banking information to the rows through GestionMissions03, tagged
        /// "AffecterInfoBancairesMiss".
        /// </summary>
        private void mnuAffecterInfoBancairesMissionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "AffecterInfoBancairesMiss";
                ClassesDAO.GestionMissions03.RenseignerInfoBancairesMissTableauGeneriqueHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Assigns a mission model to the rows through GestionMissions03, tagged
        /// "AffecterModeleMission".
        /// </summary>
        private void mnuAffecterUnModeleDeMissionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "AffecterModeleMission";
                ClassesDAO.GestionMissions03.RenseignerModeleMissionTableauGeneriqueHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// The GestionMissions04 handlers come in pairs per column: letter, budget, mission and
        /// quote. Each pair shares one method, and the Cocher or Decocher prefix of the action
        /// string selects the direction.
        /// </summary>
        private void mnuCocherFactActPrevLettreMissionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "CocherRefFactActPrevLettreMission";
                ClassesDAO.GestionMissions04.CocherDecocherTableauGeneriqueRefFactActPrevLettreMissionHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Ticks the budget column, paired with the handler that passes
        /// "DecocherRefFactActPrevBudget".
        /// </summary>
        private void mnuCocherFactActPrevBudgetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "CocherRefFactActPrevBudget";
                ClassesDAO.GestionMissions04.CocherDecocherTableauGeneriqueRefFactActPrevBudgetHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Ticks the mission column, paired with the handler that passes
        /// "DecocherRefFactActPrevMission".
        /// </summary>
        private void mnuCocherFactActPrevMissionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "CocherRefFactActPrevMission";
                ClassesDAO.GestionMissions04.CocherDecocherTableauGeneriqueRefFactActPrevMissionHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Ticks the quote column, paired with the handler that passes
        /// "DecocherRefFactActPrevDevisLM" further down.
        /// </summary>
        private void mnuCocherFactActPrevDevisLMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "CocherRefFactActPrevDevisLM";
                ClassesDAO.GestionMissions04.CocherDecocherTableauGeneriqueRefFactActPrevDevisLMHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Unticks the letter column, reusing the same method as the ticking handler above.
        /// </summary>
        private void mnuDecocherFactActPrevLettreMissionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "DecocherRefFactActPrevLettreMission";
                ClassesDAO.GestionMissions04.CocherDecocherTableauGeneriqueRefFactActPrevLettreMissionHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Unticks the budget column through the shared budget-column method.
        /// </summary>
        private void mnuDecocherFactActPrevBudgetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "DecocherRefFactActPrevBudget";
                ClassesDAO.GestionMissions04.CocherDecocherTableauGeneriqueRefFactActPrevBudgetHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Unticks the mission column through the shared mission-column method.
        /// </summary>
        private void mnuDecocherFactActPrevMissionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "DecocherRefFactActPrevMission";
                ClassesDAO.GestionMissions04.CocherDecocherTableauGeneriqueRefFactActPrevMissionHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// The GestionMissions03 checkbox columns below also come in tick/untick pairs, each
        /// sharing one method selected by its action string.
        /// </summary>
        private void mnuCocherChkAvecAttributsModeleBudgetFrm_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "CocherChkAvecAttributsModeleBudget";
                ClassesDAO.GestionMissions03.CocherDecocherTableauGeneriqueChkAvecAttributsModeleBudgetHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Passes "DecocherChkAvecAttributsModeleBudget", with a lowercase c after "De".
        /// </summary>
        private void mnuDecocherChkAvecAttributsModeleBudgetFrm_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "DecocherChkAvecAttributsModeleBudget";
                ClassesDAO.GestionMissions03.CocherDecocherTableauGeneriqueChkAvecAttributsModeleBudgetHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        private void mnuCocherChkRecondPriberelSelonAnneeFrm_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "CocherChkRecondPriberelSelonAnnee";
                ClassesDAO.GestionMissions03.CocherDecocherTableauGeneriqueChkRecondPriberelSelonAnneeHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// This action string is spelled "DeCocher", with an uppercase C, unlike the
        /// model-attributes pair. It is passed as is, so any change must keep the exact casing the
        /// receiving method expects.
        /// </summary>
        private void mnuDecocherChkRecondPriberelSelonAnneeFrm_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "DeCocherChkRecondPriberelSelonAnnee";
                ClassesDAO.GestionMissions03.CocherDecocherTableauGeneriqueChkRecondPriberelSelonAnneeHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        private void mnuCocherChkModifDatesBudgetFrm_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "CocherChkModifDatesBudget";
                ClassesDAO.GestionMissions03.CocherDecocherTableauGeneriqueChkModifDatesBudgetHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Also uses the "DeCocher" spelling, matching the renewal-by-year pair rather than the
        /// import-model pair.
        /// </summary>
        private void mnuDecocherChkModifDatesBudgetFrm_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "DeCocherChkModifDatesBudget";
                ClassesDAO.GestionMissions03.CocherDecocherTableauGeneriqueChkModifDatesBudgetHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        private void mnuCocherChkImportModeleBudgetFrm_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "CocherChkImportModeleBudget";
                ClassesDAO.GestionMissions03.CocherDecocherTableauGeneriqueChkImportModeleBudgetHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Passes "DecocherChkImportModeleBudget", lowercase like the model-attributes pair, even
        /// though the handler's own name uses "DeCocher".
        /// </summary>
        private void mnuDeCocherChkImportModeleBudgetFrm_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "DecocherChkImportModeleBudget";
                ClassesDAO.GestionMissions03.CocherDecocherTableauGeneriqueChkImportModeleBudgetHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Unticks the quote column, completing the GestionMissions04 quote pair.
        /// </summary>
        private void mnuDecocherFactActPrevDevisLMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                strGridGenerForm01.szActionCocherDecocher = "DecocherRefFactActPrevDevisLM";
                ClassesDAO.GestionMissions04.CocherDecocherTableauGeneriqueRefFactActPrevDevisLMHeaderColumnForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Sets no action string: the helper works on several lines at once and relies only on the
        /// transferred data.
        /// </summary>
        private void mnuRensFactActPrevDateActivationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                ClassesDAO.GestionMissions04.RensRefFactActPrevDateActivationTableauGeneriqueMultiLinesForForm(ref strGridGenerForm01);
            }
        }

        /// <summary>
        /// Updates the forecast-invoice reference data for the grid. The read-only guard applies as
        /// for the column commands.
        /// </summary>
        private void mnuMajDatasFactActPrevToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();

            if (gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
                ClassesDAO.GestionMissions04.MajDatasRefFactActPrev(ref strGridGenerForm01);
            }
        }

        #endregion Méthodes évènementielles liées à la gestion du header du tableau des missions

        #region Méthodes liées à la gestion de fixer le taux d'augmentation sur les montants du plan de facturation

        /// <summary>
        /// Opens FrmFixerTxAugment01 seeded with the remembered settings and returns true only when
        /// the user validates with Montant or TauxAugmentation. Example: validating a rate of 3
        /// stores 3 in vlfTauxAugmentationPlanFactFixerFrm and returns true. Validating with any
        /// other type, such as None, returns false and changes nothing.
        /// </summary>
        private bool bFixerTauxAugmentationPlanFactFrm(ref StruGridGenerForm strGridGenerFormArg, bool bChkBoxAppliquerOnLignesSelectionneesOnlyArg)
        {
            FrmFixerTxAugment01 frmFixerTxAugment01 = new FrmFixerTxAugment01(ArgumentsDAO, ClassesDAO);
            bool bRetour = false;

            frmFixerTxAugment01.gEnumTypeAugmHonorMiss = gEnumTypeAugmHonorMiss;
            frmFixerTxAugment01.gvlfMontantPlanFact = gvlfMontantPlanFact;
            frmFixerTxAugment01.gvlfTauxAugmentationPlanFact = gvlfTauxAugmentationPlanFact;
            frmFixerTxAugment01.gvlfArrondiPlanFact = gvlfArrondiPlanFact;
            frmFixerTxAugment01.gbAppliquerReglesCO_Pourcentage = gbAppliquerReglesCO_Pourcentage;
            frmFixerTxAugment01.gbAppliquerOnLignesSelectionneesOnly = gbAppliquerOnLignesSelectionneesOnly;
            // Controls whether the "selected lines only" checkbox is shown. The only caller here
            // passes true.
            frmFixerTxAugment01.gbChkBoxAppliquerOnLignesSelectionneesOnlyVisible = bChkBoxAppliquerOnLignesSelectionneesOnlyArg;
            frmFixerTxAugment01.ShowDialog();

            // Closing the dialog without validating leaves gbValider false. Neither the remembered
            // fields nor the structure are then touched.
            if (frmFixerTxAugment01.gbValider == true)
            {
                // Only one of the two values is stored, depending on the chosen type. A Montant
                // choice leaves the rate field of the structure as it was, and vice versa.
                switch (frmFixerTxAugment01.gEnumTypeAugmHonorMiss)
                {
                    case EnumTypeAugmHonorMiss.Montant:
                        strGridGenerFormArg.strAddMissionGrid01.vlfMontantPlanFactFixerFrm = frmFixerTxAugment01.gvlfMontantPlanFact;
                        bRetour = true;
                        break;
                    case EnumTypeAugmHonorMiss.TauxAugmentation:
                        strGridGenerFormArg.strAddMissionGrid01.vlfTauxAugmentationPlanFactFixerFrm = frmFixerTxAugment01.gvlfTauxAugmentationPlanFact;
                        bRetour = true;
                        break;
                }

                // Remembered fields are refreshed only after a recognised choice, so a None
                // validation does not wipe the previous settings.
                if (bRetour == true)
                {
                    // Rétablir l'état des contrôles de la feuille frmFixerTxAugment01
                    gEnumTypeAugmHonorMiss = frmFixerTxAugment01.gEnumTypeAugmHonorMiss;
                    gvlfMontantPlanFact = frmFixerTxAugment01.gvlfMontantPlanFact;
                    gvlfTauxAugmentationPlanFact = frmFixerTxAugment01.gvlfTauxAugmentationPlanFact;
                    gvlfArrondiPlanFact = frmFixerTxAugment01.gvlfArrondiPlanFact;
                    gbAppliquerReglesCO_Pourcentage = frmFixerTxAugment01.gbAppliquerReglesCO_Pourcentage;
                    gbAppliquerOnLignesSelectionneesOnly = frmFixerTxAugment01.gbAppliquerOnLignesSelectionneesOnly;

                    // Conserver les choix pour les utiliser ultérieurement
                    strGridGenerFormArg.strAddMissionGrid01.enumTypeAugmHonorMissFixerFrm = frmFixerTxAugment01.gEnumTypeAugmHonorMiss;
                    // The type, rounding and checkbox choices are stored with the amount or rate,
                    // so the grid pass that follows has everything it needs.
                    strGridGenerFormArg.strAddMissionGrid01.vlfArrondiPlanFactFixerFrm = frmFixerTxAugment01.gvlfArrondiPlanFact;
                    strGridGenerFormArg.strAddMissionGrid01.bAppliquerReglesCO_PourcentageFixerFrm = frmFixerTxAugment01.gbAppliquerReglesCO_Pourcentage;
                    strGridGenerFormArg.strAddMissionGrid01.bAppliquerOnLignesSelectionneesOnlyFixerFrm = frmFixerTxAugment01.gbAppliquerOnLignesSelectionneesOnly;
                }
            }

            return bRetour;
        }

        #endregion Méthodes liées à la gestion de fixer le taux d'augmentation sur les montants du plan de facturation

        #region Méthodes évènementielles liées à la recond des missions dont specifique de fixer l'augmentation

        /// <summary>
        /// Applies the chosen augmentation across the grid's lines, and only when the dialog
        /// returned true. This handler does not check the read-only flag.
        /// </summary>
        private void mnuFixerAugmentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);

            // => AugmentationHonoraires - Si user veut fixer le taux d'augmentation sur les montants des plans coché en visu
            if (bFixerTauxAugmentationPlanFactFrm(ref strGridGenerForm01,true) == true)
            {
                // Receives the structure that bFixerTauxAugmentationPlanFactFrm filled through the
                // ref parameter.
                ClassesDAO.GestionMissions01.FixerTauxAugmentationPlanFactDataGidViewAllLinesForForm(ref strGridGenerForm01);
            }
        }
        #endregion Méthodes évènementielles liées à la recond des missions dont specifique de fixer l'augmentation

        #region Méthodes évènementielles liées à l'impression

        /// <summary>
        /// Fills the temporary table from the grid before the report viewer opens, so the report
        /// reads rows that are already stored.
        /// </summary>
        private void mnuImprimerLesMissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            ClsReportViewer01 frmClsReportViewer01 = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);
            strGridGenerForm01.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);
            ClassesDAO.GestionMissions01.RecondMissAvecSansPlanRemplirTableTmiForImpression(ref strGridGenerForm01);

            frmClsReportViewer01.gszChoixSortieFrm = "E";
            // Only the two renewal types choose a report layout and set the application code for
            // the temporary table. For other types, gszTypeEtat is left unchanged before
            // OpenReportViewer.
            switch (strGridGenerForm01.szTypeTraitement)
            {
                case "RECOND_MISS_AVEC_PLAN01":
                    frmClsReportViewer01.gszTypeEtat = "RecondMissAvecPlan";
                    frmClsReportViewer01.gvszCodeApplicationForTmi = strGridGenerForm01.strArg.strArgConst.vszCodeApplicationTmiFrm;
                    break;
                case "RECOND_MISS_SANS_PLAN01":
                    frmClsReportViewer01.gszTypeEtat = "RecondMissSansPlan";
                    frmClsReportViewer01.gvszCodeApplicationForTmi = strGridGenerForm01.strArg.strArgConst.vszCodeApplicationTmiFrm;
                    break;
            }
            frmClsReportViewer01.OpenReportViewer();
        }

        /// <summary>
        /// Prints the mail-sending report for the entity and group held in the structure. No
        /// temporary table is filled first, and the handler does not switch on the processing type.
        /// </summary>
        private void mnuImprimerLesEnvoisDeFactureParMailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm01 = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            ClsReportViewer01 frmClsReportViewer01 = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);

            strGridGenerForm01.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm01);

            frmClsReportViewer01.gszChoixSortieFrm = "E";
            frmClsReportViewer01.gszTypeEtat = "EnvoiFacturesParMail";
            frmClsReportViewer01.gszCodeEntiteArg = strGridGenerForm01.szCodeEntiteFrm;
            frmClsReportViewer01.gszCodeGroupeArg = strGridGenerForm01.szCodeGroupeFrm;
            // The period end date is derived from the constant arguments carried by the structure.
            frmClsReportViewer01.gvDateMoisArg = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strGridGenerForm01.strArg.strArgConst);
            // Passes the invoice-print filter flag through, so the report can be limited as that
            // filter specifies.
            frmClsReportViewer01.gbFacturePHFFrmArg = strGridGenerForm01.strFiltrePrcp01.strImprFactureXml.bOnlyPHFForImprFacFrm;
            frmClsReportViewer01.OpenReportViewer();
        }

        #endregion Méthodes évènementielles liées à l'impression

        #region Méthodes liées à la modification d'un montant du plan de facturation

        /// <summary>
        /// Re-rounds the column 11 amount of the edited row to the currency's number of decimals.
        /// This happens only when the column 9 checkbox of that row is unticked and the currency
        /// does not use exactly 2 decimals.
        /// </summary>
        private void ArrondirMontantFuturMontantRecondPlanFact(object sender, DataGridViewCellEventArgs e, StruGridGenerForm strGridGenerFormArg)
        {
            // The cast throws InvalidCastException if the sender is not a CustomDataGridView, so
            // this method only fits that grid's events.
            CustomDataGridView dataGridViewGlobalFrm = (CustomDataGridView)sender;

            // Rows whose column 9 cell reads as ticked are left unchanged.
            if (!ClassesDAO.Library.bReadOnDataGridViewCell(dataGridViewGlobalFrm[9, e.RowIndex].Value))
            {
                // With a 2-decimal currency, the method does nothing and the typed value stays as
                // entered.
                if ((ClassesDAO.Library.lRenvNbreDecimalesForMonnaie() != 2))
                {
                    // The cell value is first turned into a string with the decimal separator and
                    // then parsed back to a double, so both text and numeric cell contents can be
                    // rounded.
                    string szMontantFutur = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(dataGridViewGlobalFrm[11, e.RowIndex].Value);
                    double? vlfDataWithRounding = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szMontantFutur, true, true), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
                    // Writes the rounded amount back as text with the currency's decimals. With 3
                    // decimals configured, the value is shown with 3 places, and a null result is
                    // passed through szNullVide.
                    dataGridViewGlobalFrm.Rows[e.RowIndex].Cells[11].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(vlfDataWithRounding, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                }
            }
        }
        #endregion Méthodes liées à la modification d'un montant du plan de facturation
    }
}
