/*
 * Sets up and runs the mission-letter and budget screen: groups of edit controls are switched on
 * or off together, change handlers are attached only when the user may modify data, and the load
 * sequence prepares the whole form. Load resets a set of shared boolean flags, reads parameters
 * and user rights, binds tab helpers to their pages, builds the grids, fills the combos, then
 * re-arms the flags and hooks the handlers. Those flags are read by the event handlers here: the
 * folder, month and "all missions" controls reload the tree only once gbTestZonesRgltFrm is true,
 * and the month and checkbox paths also require gbAnneeSvtePcdtePriberelFrm to be false. Help
 * buttons show contextual text, either built here or produced by shared helper classes.
 */
#region Directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using ADODB;

using LanvaFen.Tools;

#endregion

namespace BillingDAO.Forms
{
    public partial class FrmPriberelLettMiss01 : System.Windows.Forms.Form
    {
        #region Fonctions et procédures

        /// <summary>
        /// Switches every billing-related editor (valuation, payment terms, payment-date options,
        /// bank details, instalment settings, invoice texts and the billing option checkboxes) to
        /// the single state given. Its only caller is SetEnableAllCtrlFrm. A disabled control
        /// cannot take focus, so the Validating handlers attached to these controls in
        /// AddHandlerToControlsLettMissFrm are not raised by user edits while they are off.
        /// </summary>
        private void SetEnableOthersCtrlFacturationFrm(bool bEnableArg)
        {
            dbcModeValorisation.Enabled = bEnableArg;
            txtJourFacturation.Enabled = bEnableArg;
            dbcDelaiReglement.Enabled = bEnableArg;
            dbcModeReglement.Enabled = bEnableArg;
            // All seven payment-date option buttons get the same state, so the user can never
            // select just part of that choice group.
            optDateRgltDateDeFacture.Enabled = bEnableArg;
            optDateRgltDeCeMois.Enabled = bEnableArg;
            optDateRgltFinDeMois.Enabled = bEnableArg;
            optDateRgltIndefini.Enabled = bEnableArg;
            optDateRgltMoisSuivant.Enabled = bEnableArg;
            optDateRgltMoisSuivant10.Enabled = bEnableArg;
            optDateRgltMoisSuivant20.Enabled = bEnableArg;
            // The day box sits next to the options above and follows the same flag, so a day can
            // be typed only when the options are usable.
            txtJourDateReglement.Enabled = bEnableArg;
            dbcInformationsBancairesMission.Enabled = bEnableArg;
            dbcTypeEcheance.Enabled = bEnableArg;
            txtSemainesJoursIntervalle.Enabled = bEnableArg;
            txtNombreEcheances.Enabled = bEnableArg;
            // Each choice button and its matching text box below are toggled together, which keeps
            // a text from being picked into a box the user cannot edit.
            cmdChoixCommentaireFactureMission.Enabled = bEnableArg;
            cmdChoixTitreFactureMission.Enabled = bEnableArg;
            cmdChoixLibelleFactureMission.Enabled = bEnableArg;
            cmdChoixPiedFactureMission.Enabled = bEnableArg;
            txtCommentaireFactureMission.Enabled = bEnableArg;
            txtTitreFactureMission.Enabled = bEnableArg;
            txtLibelleFactureMission.Enabled = bEnableArg;
            txtPiedFactureMission.Enabled = bEnableArg;
            chkMisVisibleIndefini.Enabled = bEnableArg;
            chkImprimerAnnexeFactureRARAFO.Enabled = bEnableArg;
            chkMisImprFactureSansDetailLignesFOAC.Enabled = bEnableArg;
            chkRenseignerPrixRevientLIMis.Enabled = bEnableArg;
            chkRenseignerPrixRevientBUMis.Enabled = bEnableArg;
            chkGenererAvoirAvecRegleRA.Enabled = bEnableArg;
            chkGenererAvoirAvecRegleRABU.Enabled = bEnableArg;
            chkGenererAvoirAvecRegleRALI.Enabled = bEnableArg;
            chkMisLimiterFraisComplAuxFO_AC.Enabled = bEnableArg;
            chkActAdrMis.Enabled = bEnableArg;
            chkMisImprSansNbreEtTauxLigneFactureTP.Enabled = bEnableArg;
            chkAvecTvaIntraMis.Enabled = bEnableArg;

            // Checkboxes choosing the reference used for activities that were planned for billing.
            chkRefActPrevMission.Enabled = bEnableArg;
            chkRefActPrevLettreMission.Enabled = bEnableArg;
            chkRefActPrevBudget.Enabled = bEnableArg;

            // Checkboxes for adding missions together with BU, LI or internal legal data; they
            // follow the same flag as the rest of the billing tab.
            chkAjoutMissAvecBU.Enabled = bEnableArg;
            chkAjoutMissAvecLI.Enabled = bEnableArg;
            chkAjoutMissMissionJuridiqueInterne.Enabled = bEnableArg;

            // Collaborator and manager combos for the mission also follow the billing flag.
            dbcCollaborateurMission.Enabled = bEnableArg;
            dbcResponsableMission.Enabled = bEnableArg;
            chkRefActPrevBudget.Enabled = bEnableArg;
            chkRefActPrevLettreMission.Enabled = bEnableArg;
            chkRefActPrevMission.Enabled = bEnableArg;

            txtRefFacActDateActivation.Enabled = bEnableArg;
        }

        /// <summary>
        /// Controls the legal-obligation checkboxes and their grid. The grid is handled through
        /// ReadOnly, not Enabled, so the flag is inverted: bEnableArg false gives ReadOnly true.
        /// The rows stay visible and can still be scrolled, but their cells cannot be edited.
        /// </summary>
        private void SetEnableCtrlOlgLettMissFrm(bool bEnableArg)
        {
            chkOlgComptables.Enabled = bEnableArg;
            chkOlgFiscales.Enabled = bEnableArg;
            chkOlgJuridiques.Enabled = bEnableArg;
            chkOlgMemoPersonnel.Enabled = bEnableArg;
            chkOlgSociales.Enabled = bEnableArg;
            chkOlgSocialesTNS.Enabled = bEnableArg;

            dtgGridObligLegales.ReadOnly = (!bEnableArg);
        }

        /// <summary>
        /// Budget attribute editors: the period dates, budget type, total hours, the leave-period
        /// option and the option to shift the renewed budget by one year.
        /// </summary>
        private void SetEnableCtrlAttribPriberelFrm(bool bEnableArg)
        {
            txtDateDebutBudget.Enabled = bEnableArg;
            txtDateFinBudget.Enabled = bEnableArg;
            dbcTypeBudgetMission.Enabled = bEnableArg;
            txtHeuresTotalesBudget.Enabled = bEnableArg;
            chkPriseEnComptePeriodeConges.Enabled = bEnableArg;
            chkBudgetRecondDecalerOneYear.Enabled = bEnableArg;
        }

        /// <summary>
        /// Billing-plan editors on the letter: periodicity, rule type, number of months or
        /// quarters, and fee amount. Their Validating events go to controlLettMiss_Validating once
        /// rights allow editing.
        /// </summary>
        private void SetEnableOthersCtrlLettMissFrm(bool bEnableArg)
        {
            dbcPlanFactPeriodicite.Enabled = bEnableArg;
            dbcPlanFactTypeRegle.Enabled = bEnableArg;
            txtPlanFactNbreMoisTrimestres.Enabled = bEnableArg;
            txtPlanFactMontantHonoraires.Enabled = bEnableArg;
        }

        /// <summary>
        /// Folder-level options: archiving on the mission, the billing threshold and the e-mail
        /// address used to send invoices.
        /// </summary>
        private void SetEnableCtrlDossierFrm(bool bEnableArg)
        {
            chkDossierArchiveOnMission.Enabled = bEnableArg;
            chkSeuilFacturation.Enabled = bEnableArg;
            txtAdresseEmailEnvoiFactureMission.Enabled = bEnableArg;
        }

        /// <summary>
        /// Annex checkboxes for the activities/work list and the legal-obligations list.
        /// </summary>
        private void SetEnableCtrlAnnexesFrm(bool bEnableArg)
        {
            chkAnnexeActivitesTravauxMission.Enabled = bEnableArg;
            chkAnnexeObligationsLegales.Enabled = bEnableArg;
        }

        /// <summary>
        /// Single switch for the whole screen. It sets the mission and letter date boxes directly,
        /// then calls every group helper with the same flag, so turning it off leaves no editable
        /// control in any of these groups. Its only call in this code passes false, from
        /// AddHandlerToControlsLettMissFrm when the user has no modification right.
        /// </summary>
        private void SetEnableAllCtrlFrm(bool bEnableArg)
        {
            txtDateDebutMission.Enabled = bEnableArg;
            txtDateFinMission.Enabled = bEnableArg;

            txtDatePropositionLettMiss.Enabled = bEnableArg;
            txtDateSignatureLettMiss.Enabled = bEnableArg;

            // Ces contrôles sont au préalable liés à la date de fin de mission,
            // donc ils doivent être validés quelque soit les droits.

            SetEnableCtrlDossierFrm(bEnableArg);
            SetEnableCtrlAnnexesFrm(bEnableArg);

            // -----------------------

            SetEnableCtrlOlgLettMissFrm(bEnableArg);

            // The grid helpers here and below receive the same flag as the attribute groups, so
            // grids and fields always share one state.
            SetEnableCtrlGridsFactActPrevFrm(bEnableArg);
            SetEnableCtrlAttribPriberelFrm(bEnableArg);

            SetEnableOthersCtrlLettMissFrm(bEnableArg);
            SetEnableOthersCtrlFacturationFrm(bEnableArg);

            SetEnableCtrlGridsActPriberelFrm(bEnableArg);
            SetEnableCtrlGridsReglesFrm(bEnableArg);
            SetEnableCtrlGridsEltFacFrm(bEnableArg);
        }

        /// <summary>
        /// Subscribes each help button to its own handler on ClassesDAO.Missions06. Load calls it
        /// once. Because += adds a new subscription each time, every additional call would make
        /// each click show its help one more time.
        /// </summary>
        private void AddHandlerForButtonsAide()
        {
            cmdAideCompteAuxiliaireFD.Click += new EventHandler(ClassesDAO.Missions06.cmdAideCompteAuxiliaireFD_Click);
            cmdAideCompteClient.Click += new EventHandler(ClassesDAO.Missions06.cmdAideCompteClient_Click);
            cmdAideCompteVenteParDefaut.Click += new EventHandler(ClassesDAO.Missions06.cmdAideCompteVenteParDefaut_Click);
            cmdAideDossierArchive.Click += new EventHandler(ClassesDAO.Missions06.cmdAideDossierArchive_Click);
            cmdAideAdresseEmailEnvoiFacture.Click += new EventHandler(ClassesDAO.Missions06.cmdAideAdresseEmailEnvoiFacture_Click);
            cmdAideActAdrMis.Click += new EventHandler(ClassesDAO.Missions06.cmdAideActAdrMis_Click);
            cmdAideMisImprSansNbreEtTauxLigneFactureTP.Click += new EventHandler(ClassesDAO.Missions06.cmdAideMisImprSansNbreEtTauxLigneFactureTP_Click);
            cmdAideAvecTvaIntraMis.Click += new EventHandler(ClassesDAO.Missions06.cmdAideAvecTvaIntraMis_Click);
            cmdAideMisLimiterFraisComplAuxFO_AC.Click += new EventHandler(ClassesDAO.Missions06.cmdAideMisLimiterFraisComplAuxFO_AC_Click);
            cmdAideGenererAvoirAvecRegleRA.Click += new EventHandler(ClassesDAO.Missions06.cmdAideGenererAvoirAvecRegleRA_Click);
            cmdAideGenererAvoirAvecRegleRABU.Click += new EventHandler(ClassesDAO.Missions06.cmdAideGenererAvoirAvecRegleRABU_Click);
            cmdAideGenererAvoirAvecRegleRALI.Click += new EventHandler(ClassesDAO.Missions06.cmdAideGenererAvoirAvecRegleRALI_Click);
            cmdAideSeuilFacturation.Click += new EventHandler(ClassesDAO.Missions06.cmdAideSeuilFacturation_Click);
            cmdAideRenseignerPrixRevientBUMis.Click += new EventHandler(ClassesDAO.Missions06.cmdAideRenseignerPrixRevientBUMis_Click);
            cmdAideRenseignerPrixRevientLIMis.Click += new EventHandler(ClassesDAO.Missions06.cmdAideRenseignerPrixRevientLIMis_Click);
            cmdAideMisImprFactureSansDetailLignesFOAC.Click += new EventHandler(ClassesDAO.Missions06.cmdAideMisImprFactureSansDetailLignesFOAC_Click);
            cmdAideImprimerAnnexeFactureRARAFO.Click += new EventHandler(ClassesDAO.Missions06.cmdAideImprimerAnnexeFactureRARAFO_Click);
            cmdAideMisVisibleIndefini.Click += new EventHandler(ClassesDAO.Missions06.cmdAideMisVisibleIndefini_Click);
            cmdAideAdrAdresse1.Click += new EventHandler(ClassesDAO.Missions06.cmdAideAdrAdresse1_Click);
            cmdAideAdrAdresse2.Click += new EventHandler(ClassesDAO.Missions06.cmdAideAdrAdresse2_Click);
            cmdAideAdrAdresse3.Click += new EventHandler(ClassesDAO.Missions06.cmdAideAdrAdresse3_Click);
            cmdAideAdrCodePostal.Click += new EventHandler(ClassesDAO.Missions06.cmdAideAdrCodePostal_Click);
            cmdAideAdrVille.Click += new EventHandler(ClassesDAO.Missions06.cmdAideAdrVille_Click);
            cmdAideTxtRefFacActDateActivation.Click += new EventHandler(ClassesDAO.Missions06.cmdAideTxtRefFacActDateActivation_Click);
        }

        /// <summary>
        /// Attaches the editing handlers, but only after the rights check passes. Without the
        /// right, every control is disabled and the method returns before any handler is attached,
        /// so nothing on the screen can raise controlLettMiss_Validating or
        /// controlLettMiss_CheckStateChanged. With the right, no Enabled state is changed here and
        /// the method only subscribes the handlers. The struct is passed by ref so the rights check
        /// can read the current mission context.
        /// </summary>
        private void AddHandlerToControlsLettMissFrm(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {
            // Sans droit de modification, tous les contrôles sont désactivés.

            if (bDroitModifDatasLettMissFrm(ref strMissionBudgetArg) == false)
            {
                // The return right after this call is what keeps the handler subscriptions below
                // from running for a read-only user.
                SetEnableAllCtrlFrm(false);
                return;
            }

            // -----------------

            chkAnnexeActivitesTravauxMission.Validating += new CancelEventHandler(controlLettMiss_Validating);
            chkAnnexeObligationsLegales.Validating += new CancelEventHandler(controlLettMiss_Validating);
            txtDatePropositionLettMiss.Validating += new CancelEventHandler(controlLettMiss_Validating);

            dbcPlanFactPeriodicite.Validating += new CancelEventHandler(controlLettMiss_Validating);
            dbcPlanFactTypeRegle.Validating += new CancelEventHandler(controlLettMiss_Validating);
            txtPlanFactNbreMoisTrimestres.Validating += new CancelEventHandler(controlLettMiss_Validating);
            txtPlanFactMontantHonoraires.Validating += new CancelEventHandler(controlLettMiss_Validating);

            // The obligation checkboxes use CheckStateChanged instead, so each tick reaches the
            // handler immediately, even if focus never leaves the box.
            chkOlgComptables.CheckStateChanged += new EventHandler(controlLettMiss_CheckStateChanged);
            chkOlgFiscales.CheckStateChanged += new EventHandler(controlLettMiss_CheckStateChanged);
            chkOlgJuridiques.CheckStateChanged += new EventHandler(controlLettMiss_CheckStateChanged);
            chkOlgMemoPersonnel.CheckStateChanged += new EventHandler(controlLettMiss_CheckStateChanged);
            chkOlgSociales.CheckStateChanged += new EventHandler(controlLettMiss_CheckStateChanged);
            chkOlgSocialesTNS.CheckStateChanged += new EventHandler(controlLettMiss_CheckStateChanged);

            // The billing-tab editors below are the same set switched by
            // SetEnableOthersCtrlFacturationFrm, and they all go to the same Validating handler.
            txtJourFacturation.Validating += new CancelEventHandler(controlLettMiss_Validating);
            dbcDelaiReglement.Validating += new CancelEventHandler(controlLettMiss_Validating);
            dbcModeReglement.Validating += new CancelEventHandler(controlLettMiss_Validating);
            // Each option button is hooked separately because each one is its own focusable
            // control.
            optDateRgltDateDeFacture.Validating += new CancelEventHandler(controlLettMiss_Validating);
            optDateRgltDeCeMois.Validating += new CancelEventHandler(controlLettMiss_Validating);
            optDateRgltFinDeMois.Validating += new CancelEventHandler(controlLettMiss_Validating);
            optDateRgltIndefini.Validating += new CancelEventHandler(controlLettMiss_Validating);
            optDateRgltMoisSuivant.Validating += new CancelEventHandler(controlLettMiss_Validating);
            optDateRgltMoisSuivant10.Validating += new CancelEventHandler(controlLettMiss_Validating);
            optDateRgltMoisSuivant20.Validating += new CancelEventHandler(controlLettMiss_Validating);
            txtJourDateReglement.Validating += new CancelEventHandler(controlLettMiss_Validating);
            dbcInformationsBancairesMission.Validating += new CancelEventHandler(controlLettMiss_Validating);
            dbcTypeEcheance.Validating += new CancelEventHandler(controlLettMiss_Validating);
            txtSemainesJoursIntervalle.Validating += new CancelEventHandler(controlLettMiss_Validating);
            txtNombreEcheances.Validating += new CancelEventHandler(controlLettMiss_Validating);
            txtCommentaireFactureMission.Validating += new CancelEventHandler(controlLettMiss_Validating);
            txtTitreFactureMission.Validating += new CancelEventHandler(controlLettMiss_Validating);
            txtLibelleFactureMission.Validating += new CancelEventHandler(controlLettMiss_Validating);
            txtPiedFactureMission.Validating += new CancelEventHandler(controlLettMiss_Validating);
            chkMisVisibleIndefini.Validating += new CancelEventHandler(controlLettMiss_Validating);
            chkImprimerAnnexeFactureRARAFO.Validating += new CancelEventHandler(controlLettMiss_Validating);
            chkMisImprFactureSansDetailLignesFOAC.Validating += new CancelEventHandler(controlLettMiss_Validating);
            chkRenseignerPrixRevientLIMis.Validating += new CancelEventHandler(controlLettMiss_Validating);
            chkRenseignerPrixRevientBUMis.Validating += new CancelEventHandler(controlLettMiss_Validating);
            chkGenererAvoirAvecRegleRA.Validating += new CancelEventHandler(controlLettMiss_Validating);
            chkGenererAvoirAvecRegleRABU.Validating += new CancelEventHandler(controlLettMiss_Validating);
            chkGenererAvoirAvecRegleRALI.Validating += new CancelEventHandler(controlLettMiss_Validating);
            chkMisLimiterFraisComplAuxFO_AC.Validating += new CancelEventHandler(controlLettMiss_Validating);
            chkActAdrMis.Validating += new CancelEventHandler(controlLettMiss_Validating);
            chkMisImprSansNbreEtTauxLigneFactureTP.Validating += new CancelEventHandler(controlLettMiss_Validating);
            chkAvecTvaIntraMis.Validating += new CancelEventHandler(controlLettMiss_Validating);

            // The planned-activity reference checkboxes, handled in the same way as the other
            // billing options.
            chkRefActPrevMission.Validating += new CancelEventHandler(controlLettMiss_Validating);
            chkRefActPrevLettreMission.Validating += new CancelEventHandler(controlLettMiss_Validating);
            chkRefActPrevBudget.Validating += new CancelEventHandler(controlLettMiss_Validating);

            chkAjoutMissAvecBU.Validating += new CancelEventHandler(controlLettMiss_Validating);
            chkAjoutMissAvecLI.Validating += new CancelEventHandler(controlLettMiss_Validating);
            chkAjoutMissMissionJuridiqueInterne.Validating += new CancelEventHandler(controlLettMiss_Validating);

            // The mission collaborator and manager combos are the last controls to get the shared
            // handler.
            dbcCollaborateurMission.Validating += new CancelEventHandler(controlLettMiss_Validating);
            dbcResponsableMission.Validating += new CancelEventHandler(controlLettMiss_Validating);
        }
        #endregion

        #region Evènements

        // Cet évènement n'est appelé qu'à la fermeture de la fenêtre.

        private void FrmPriberelLettMiss01_FormClosed(System.Object eventSender, System.Windows.Forms.FormClosedEventArgs eventArgs)
        {
            // Empêcher que certains évènements ne s'appliquent lors de la fermeture de la fenêtre.

            gbTestZonesRgltFrm = false;
            // Clearing gbTestZonesRgltFrm (just above) makes
            // LoadTreeViewAfterSelectionCollOrMonthFrm skip any reload if a combo change is raised
            // while the form closes. The two load flags are also reset so that no loading state is
            // left set.
            gbLoadDatasOnFrm = false;
            gbLoadTreeViewFrm = false;
        }

        /// <summary>
        /// Sets up the whole screen. The order matters: flags first, then parameters and rights,
        /// then tabs and grids, then combos, then handlers. While gbLoadDatasOnFrm stays true
        /// (until near the end), and while gbTestZonesRgltFrm and gbTestTypeGestionPriberelFrm stay
        /// false, the change events raised by filling controls are meant to be ignored.
        /// </summary>
        private void FrmPriberelLettMiss01_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            // A fresh mission/budget struct for this load. Most of the setup steps below take it
            // by ref, reading the context it holds and filling it further.
            BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);

            // The default sale, third-party and FD auxiliary account values, with their analytic
            // sections, start as null on every load.
            gszCompteVenteParDefautCompte = null;
            gszCompteVenteParDefautSectAna = null;

            gszCompteTiersParDefautCompte = null;
            gszCompteTiersParDefautSectAna = null;

            gszCompteAuxFDParDefautCompte = null;
            gszCompteAuxFDParDefautSectAna = null;

            // -----------------

            gbTestZonesRgltFrm = false;

            // False here means later month changes are allowed to reload the tree. The month
            // handler and the "all missions" handler both skip their reload while this flag is
            // true.
            gbAnneeSvtePcdtePriberelFrm = false;

            gbTestTypeGestionPriberelFrm = false;
            // Stays true for the whole load and is cleared near the end, after the handlers have
            // been attached.
            gbLoadDatasOnFrm = true;

            // Each grid starts as "not loaded". These flags are reset before the AddDataGrid...
            // calls below run.
            gbLoadDataGridObligLegalesFrm = false;
            gbLoadDataGridActDetFrm = false;
            gbLoadDataGridPriberelGlobFrm = false;
            gbLoadDataGridReglesFrm = false;
            gbLoadDataGridValorFrm = false;

            // Cell value changes on the obligations grid are processed from the start of the load.
            gbDoCellValueChangedOnOlg = true;

            gbtxtDateSignatureLettMissValidated = false;
            gbLoadTreeViewFrm = false;

            gbLoadDataComboDbcModeValorisationSqlFrm = false;

            // -----------------

            gbRowValidatingDtgGridActDetFrm = false;
            gbRowValidatingDtgGridPriberelGlobFrm = false;
            gbRowValidatingDtgGridObligLegalesFrm = false;
            gbRowValidatingDtgGridReglesFrm = false;
            gbRowValidatingDtgGridValorFrm = false;
            gbRowValidatingDtgGridEltsFactFrm = false;

            // Pending values for adding activities, valuations, qualifications and budgets are
            // cleared so that nothing is carried over from an earlier session.
            gvlNoEnregPrdVpdForAddActivitesPriberelFrm = null;
            gvlNoEnregPrdVpdForAddValorisationPriberelFrm = null;
            gvlNoEnregPrdVpdForAddQualificationPriberelFrm = null;

            gvszCodeCollaboVpdForAddActivitesPriberelFrm = null;
            gvlNoEnregMbuVpdForAddActivitesPriberelFrm = null;

            // ------------

            strMissionBudget.Initialize();

            // Builds the main filter from the caller's argument string. The filter is then copied
            // into gStrFiltrePrcp01, whose rights flags are checked near the end of Load.
            strMissionBudget.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            gStrFiltrePrcp01 = strMissionBudget.strFiltrePrcp01;

            strMissionBudget.SetCodePaysAndDecimalesForMonnaie();

            // The title option is read from the parameters first and assigned into
            // strMissionBudget afterwards, so the struct receives the value that was actually
            // read.
            gStrCiviliteDossier = new BillingDAO.ConstantsTypes.StruCiviliteDossier();
            gStrCiviliteDossier.Initialize();
            gStrCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet, BillingDAO.ConstantsTypes.EnumCloseDatabase.Yes);
            strMissionBudget.strCiviliteDossier = gStrCiviliteDossier;

            // Flag d'activation/désactivation de la reconduction mission en facturation...

            gbFactActPrevActivationFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.RefacturationActivitesNonPrevues, BillingDAO.ConstantsTypes.EnumCloseDatabase.Yes);
            gbReglesACRABULIActivationFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.GestionAcomptesOnDatasBULI, BillingDAO.ConstantsTypes.EnumCloseDatabase.Yes);

            // Read once per load into a form field, for use by the grid code.
            gbColumnCodeSectAnaVisibleFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.PlanFactColumnCodeSectAnaVisible, BillingDAO.ConstantsTypes.EnumCloseDatabase.Yes);

            // -----------------

            LoadCollaboAndDroitUtilisateurFrm(ref strMissionBudget);  // Charger le compte collaborateur à partir des droits de l'utilisateur.

            // --------

            // Rechercher et appliquer le paramètre "AfficherLstFactBeforeLstMiss"...

            RechAndSetValueAfficherLstFactBeforeLstMiss(ref strMissionBudget);

            // ----------

            mnuModelesMissionToolStripMenuItem1.Visible = gStrDroitsCollPriberel.bDroitAdmPriberel;
            // Only users with the admin right see the model and periodicity menus, and only they
            // get an enabled periodicity button.
            mnuPeriodicitePriberelToolStripMenuItem.Visible = gStrDroitsCollPriberel.bDroitAdmPriberel;
            cmdPeriodicitePriberel.Enabled = gStrDroitsCollPriberel.bDroitAdmPriberel;

            // Visibility of the workload-plan menu follows the right to view workload plans. Its
            // Enabled state is set again further down.
            mnuPlanDeChargeCollaborateurToolStripMenuItem.Visible = gStrDroitsCollPriberel.bDroitVoirLesPlansDeCharges;

            // --------

            clsTabAttributsDossier.tabPage = TabPageAttribDossier;
            // Each tab helper is bound to its page before the two hide calls below, which rely on
            // these bindings.
            clsTabAttributsEntite.tabPage = TabPageAttribEntite;
            clsTabAttributsDetailLettMiss.tabPage = TabPageAttribDetailLettMiss;
            clsTabAttributsSignLettMiss.tabPage = TabPageAttribSignLettMiss;
            clsTabAttributsPrepaFactBudget.tabPage = TabPageAttribPrepaFactBudget;
            clsTabAttributsObligLegales.tabPage = TabPageAttribObligLegales;
            clsTabAttributsReglement.tabPage = TabPageAttribReglement;
            clsTabAttributsEcheancier.tabPage = TabPageAttribEcheancier;

            clsTabAttributsLibelles.tabPage = tabPageAttribLibelles;
            clsTabAttributsInfoClientI.tabPage = tabPageAttribInfoClientI;
            clsTabAttributsInfoClientII.tabPage = tabPageAttribInfoClientII;
            clsTabAttributsOptionPrepa.tabPage = tabPageAttribOptionsPreparation;
            clsTabAttributsValorisation.tabPage = TabPageAttribValorisation;

            clsTabGridActDet.tabPage = TabPageGridActDet;
            clsTabGridPriberelGlob.tabPage = TabPageGridPriberelGlob;
            clsTabGridFactActPrev.tabPage = TabPageGridFactActPrev;
            clsTabGridObligLegales.tabPage = TabPageGridObligLegales;
            clsTabGridRegles.tabPage = TabPageGridRegles;
            clsTabGridEltFac.tabPage = TabPageGridEltFac;
            clsTabGridLstFact.tabPage = TabPageGridLstFact;
            clsTabGridLstMission.tabPage = TabPageGridListeMission;

            // Every grid tab and attribute tab starts hidden. The tree reload hides them again
            // after each selection change.
            HideAllOngletsGridFrm();

            HideAllOngletsAttributsFrm();

            // ------------

            AddDataGridPriberelDetailleFrm();
            // The grids are built for every user, whatever their rights. Only the data and combo
            // loads in the next block depend on rights.
            AddDataGridPriberelGlobalFrm();
            AddDataGridFactActPrevFrm();
            AddDataGridObligLegalesFrm();
            AddDataGridReglesFrm(ref strMissionBudget);

            AddDataGridValorFrm(ref strMissionBudget);
            AddDataGridEltFacFrm(ref strMissionBudget);
            AddDataGridLstFactFrm(ref strMissionBudget);

            AddDataGridLstMissionFrm();

            // ------------

            if (gStrDroitsCollPriberel.bDroitsAucunPriberelFrm == false)
            {
                // Runs only when the user has some right on this screen. The combos are filled
                // while gbTestZonesRgltFrm is still false, so dbcDossier_SelectedValueChanged does
                // not reload the tree during the fill.
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, false);
                LoadDbcComboDossiersFrm(ref strMissionBudget);

                // Periodicity, valuation-mode and rule-category combos are filled in this order,
                // each from its own query.
                LoadDbcComboForPeriodiciteRegleFactLettMissFrm();

                LoadDataComboDbcModeValorisationSqlFrm();

                LoadDbcComboForCatRegleLettMissFrm();

                // The entity, folder and mission context menus are prepared with the same struct
                // that was filled above.
                InitialiseContextMenuStripEntite(ref strMissionBudget);
                InitialiseContextMenuStripDossier(ref strMissionBudget);
                InitialiseContextMenuStripMission(ref strMissionBudget);
            }

            // Réactiver le déclenchement des événements...

            gbTestZonesRgltFrm = true;

            // Evènement SelectedIndexChanged avant affectation de la variable de test...

            gbTestTypeGestionPriberelFrm = true;

            // The month combo is filled after gbTestZonesRgltFrm is true. A SelectedValueChanged
            // raised by this fill therefore reaches the tree reload, unless gbAnneeSvtePcdtePriberelFrm
            // is true.
            if (gStrDroitsCollPriberel.bDroitsAucunPriberelFrm == false)
            {
                // Like the other combo loads, this one runs only for users with some right. The
                // combo is passed by ref to the shared budget helper that fills it.
                ClassesDAO.BudgetsActivites00.LoadDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning, null, null, 15, null, 15);
            }

            // Si le paramètre de rendu du prix de revient est sur 'non', alors chk sur 'non' et inactif.

            if (gStrDroitsCollPriberel.bAffAndCalcPrixRevientForTP == false)
            {
                // When cost-price display is not allowed, both margin and cost-price checkboxes
                // are forced to unchecked through the library conversion, then locked so the user
                // cannot turn them back on.
                chkAffichageMargePrevueParActivite.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                chkAffichageMargePrevueParActivite.Enabled = false;

                chkAffichagePrixRevientEltFact.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                chkAffichagePrixRevientEltFact.Enabled = false;
            }

            // Sans le droit de voir les plans de charge, bouton et menu de plan de charge inactifs...

            cmdPlanChargeCollabo.Enabled = gStrDroitsCollPriberel.bDroitVoirLesPlansDeCharges;
            // These two assignments run before the "budget and time" check below, which can still
            // turn both controls off. Whichever assignment runs last decides the final state.
            mnuPlanDeChargeCollaborateurToolStripMenuItem.Enabled = gStrDroitsCollPriberel.bDroitVoirLesPlansDeCharges;

            // ----------

            AddHandlerToControlsLettMissFrm(ref strMissionBudget);
            // The handlers are attached only after every combo and grid has been filled, and
            // AddHandlerToControlsLettMissFrm may still disable the whole screen at this point.
            AddHandlerForButtonsAide();

            // The mission list grid is always read only, whatever the user's rights.
            dtgGridLstMission.ReadOnly = true;

            gbLoadDatasOnFrm = false; // Réactiver l'évènement de la checkbox...

            // Afficher l'infoBulle sur les boutons de rafraichissement des données sur les onglets...

            cmdReafficherListeFactActPrev.MouseHover += new EventHandler(infoBulleReafficherLignesTableauPlus);
            // All three refresh buttons share one tooltip handler.
            cmdReafficherListeActDet.MouseHover += new EventHandler(infoBulleReafficherLignesTableauPlus);
            cmdReafficherListePriberelGlobalPriberel.MouseHover += new EventHandler(infoBulleReafficherLignesTableauPlus);

            // Afficher l'infoBulle sur les boutons de rafraichissement des données sur les lignes d'échéances...

            cmdReafficherPlanFacturation.MouseHover += new EventHandler(ClassesDAO.ModelesBudgets01.cmdReafficherPlanFacturation_MouseHover);
            // The tooltips of the billing-plan buttons come from the shared budget-model class.
            cmdRazPlanFacturation.MouseHover += new EventHandler(ClassesDAO.ModelesBudgets01.cmdRazPlanFacturation_MouseHover);

            // infoBulle sur boutons de choix document des libellés facture, titre facture, pied facture, ...

            cmdChoixCommentaireFactureMission.MouseHover += new EventHandler(ClassesDAO.Factures01.cmdChoixCommentaire_MouseHover);
            // The four invoice-text choice buttons share a single tooltip handler.
            cmdChoixLibelleFactureMission.MouseHover += new EventHandler(ClassesDAO.Factures01.cmdChoixCommentaire_MouseHover);
            cmdChoixPiedFactureMission.MouseHover += new EventHandler(ClassesDAO.Factures01.cmdChoixCommentaire_MouseHover);
            cmdChoixTitreFactureMission.MouseHover += new EventHandler(ClassesDAO.Factures01.cmdChoixCommentaire_MouseHover);

            // Libellés "activités prévues fact/lettre/budget" ...

            chkRefActPrevMission.Text = "Activités prévues - facturation de la mission";
            // These captions are assigned at runtime on every load, so they replace whatever text
            // the controls had before Load ran.
            chkRefActPrevLettreMission.Text = "Activités prévues - lettre de mission";
            chkRefActPrevBudget.Text = "Activités du budget détaillé";
            grpReferentielFactActPrev.Text = "Référentiel : activités prévues - facturation";
            TabPageGridFactActPrev.Text = "Activités prévues - facturation";

            // Libellés du nombre d'heures total et de la reconduction du budget...

            lblTxtHeuresTotalesBudget.Text = "Nombre d'heures total du budget";
            // The caption of the budget renewal option, as shown to the user.
            chkBudgetRecondDecalerOneYear.Text = "Reconduction du budget en décalant d’une année les activités/heures budgétées";


            // Droit d'utilisation "budget et temps" de l'utilisateur ?

            if (gStrFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm == false)
            {
                // Runs after the rights-based assignments above, so without the "budget and time"
                // right these controls stay disabled even when the workload-plan right was
                // granted.
                cmdPlanChargeCollabo.Enabled = false;
                mnuPlanDeChargeCollaborateurToolStripMenuItem.Enabled = false;
                mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Enabled = false;
                cmdPlanifierTachesCollabo.Enabled = false;
                cmdOuvrirAbsences.Enabled = false;
                mnuOuvrirBudgetsDesTempsToolStripMenuItem.Enabled = false;
            }

            // Etats accès facturation : Si pas le droit administrateur Facturation
            // => Pas l'autorisation pour les états standards de consulter cet accès.

            if (gStrDroitsCollPriberel.bDroitAdmFact == false)
            {
                // Hides the billing-access report menu from users who are not billing
                // administrators.
                mnuEtatsAccessFacturationToolStripMenuItem.Visible = false;
            }

            // Reconduction sur facturation active ?

            if (gStrFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm == false || gbFactActPrevActivationFrm == false)
            {
                // Hidden when either condition fails. For example, if the expert-generation right
                // is granted but the parameter read earlier is false, the group is still hidden.
                grpReferentielFactActPrev.Visible = false;
            }
        }

        #endregion

        #region Evènements : combo boîte

        // Les évènements pour les combos boîtes contenant les dossiers et les mois à tester.

        private void LoadTreeViewAfterSelectionCollOrMonthFrm()
        {
            // Si le test est actif alors recharger à nouveau la liste des modèles...
            if (gbTestZonesRgltFrm)
            {
                // The flag is set to true during the reload. New structs are filled from the
                // current screen values, the tree is reloaded through the letter helper, and then
                // every tab is hidden again.
                gbLoadTreeViewFrm = true;
                BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
                BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberel = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);

                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
                TransfererDatasToStruRecondPriberelFrm(ref strRecondPriberel, true);

                ClassesDAO.LettMiss01.LancerChargerTreeViewForLettreMission(ref strMissionBudget, ref strRecondPriberel, true);

                HideAllOngletsGridFrm();
                HideAllOngletsAttributsFrm();

                // The flag is cleared only after both hide calls have finished.
                gbLoadTreeViewFrm = false;
            }
        }

        /// <summary>
        /// The folder combo reloads the tree as soon as gbTestZonesRgltFrm is true; unlike the
        /// month combo, it does not check gbAnneeSvtePcdtePriberelFrm.
        /// </summary>
        private void dbcDossier_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            LoadTreeViewAfterSelectionCollOrMonthFrm();
        }

        /// <summary>
        /// While gbAnneeSvtePcdtePriberelFrm is true, a month change does not reload the tree.
        /// </summary>
        private void dbcMoisPlanning_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            // L'année suivante ne déclenche pas de rafraichissement de la liste !!!

            if (gbAnneeSvtePcdtePriberelFrm == false)
            {
                // The reload still passes through the gbTestZonesRgltFrm check inside the called
                // method, so during Load this path does nothing until that flag is set.
                LoadTreeViewAfterSelectionCollOrMonthFrm();
            }
        }

        /// <summary>
        /// Follows the same rule as the month combo: no reload while gbAnneeSvtePcdtePriberelFrm is
        /// true.
        /// </summary>
        private void chkAfficherToutesLesMissions_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // L'année suivante ne déclenche pas de rafraichissement de la liste !!!

            if (gbAnneeSvtePcdtePriberelFrm == false)
            {
                // Uses the same gating as the month combo: the year flag here, and
                // gbTestZonesRgltFrm inside the reload.
                LoadTreeViewAfterSelectionCollOrMonthFrm();
            }
        }

        #endregion

        #region Evènements des boutons d'aide.

        // Les évènements pour les boutons permettant d'afficher l'aide contextuelle...

        private void cmdAideTxtPlanFactNbreMoisTrimestres_Click(System.Object sender, System.EventArgs e)
        {
            // The message quotes the current caption of the periodicity label, wrapped in
            // apostrophes, so the help text stays in step with whatever that label shows.
            string szMessageLocalAide = ((("Si la zone " + ClassesDAO.Library.szEntourerChaineWithApostrophes(lblDbcPlanFactPeriodicite.Text)) + " est renseignée, alors il faudra indiquer le nombre de mois ou de trimestres à intégrer dans le plan de facturation.")
                                            + " Par défaut, c\'est le nombre de mois ou de trimestres entre la date de début et la date de fin de la mission.");
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessageLocalAide);
        }

        private void cmdAideTxtHeuresTotalesBudget_Click(System.Object sender, System.EventArgs e)
        {
            // A fixed message, shown through the same contextual help window as the other help
            // buttons.
            string szMessageLocalAide = "Alimentez cette zone uniquement si vous souhaitez répartir le budget de la mission selon un pourcentage.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessageLocalAide);
        }

        private void cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth_Click(System.Object sender, System.EventArgs e)
        {
            // The help text for this option is supplied by the shared budget class rather than
            // built here.
            ClassesDAO.BudgetsDossier01.AideChkBudgetPriseEnCompteCongesPayesAllMonth();
        }

        private void cmdAideChkBudgetRecondDecalerOneYear_Click(System.Object sender, System.EventArgs e)
        {
            // Same pattern as above: the shared budget class provides the text and shows it.
            ClassesDAO.BudgetsDossier01.AideChkBudgetRecondDecalerOneYear();
        }

        #endregion

        #region Bouton "année précédente".

        /// <summary>
        /// Only moves the month combo back a year. Any tree reload comes from that combo's change
        /// event, subject to gbAnneeSvtePcdtePriberelFrm.
        /// </summary>
        private void cmdYearPcdt_Click(System.Object sender, System.EventArgs e)
        {
            // The combo is passed by ref to the shared helper, which moves it back one year. Any
            // reload that follows comes from the combo's own change event.
            ClassesDAO.BudgetsActivites00.YearPcdtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }

        private void cmdYearPcdt_MouseHover(System.Object sender, System.EventArgs e)
        {
            // Forwards the original sender and event arguments to the shared tooltip helper.
            ClassesDAO.BudgetsActivites03.infoBulleButtonYearPrecedentCollaboPriberel(sender, e);
        }

        #endregion
    }
}
