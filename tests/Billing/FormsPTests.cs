/*
 * Checks that each window whose type name starts with P (and a few near it) opens from a real
 * entry point of the billing module, without a SQL Server. Every test goes through
 * FormsHarness.Opens. It writes an argument file with the action code, starts the module against a
 * loopback port that drops each connection, and runs the caller. While the caller runs, a timer
 * records and closes each new window. The test then checks the last recorded window of the
 * expected type for a title prefix and a control name. Entry points range from action codes
 * dispatched by SwitchMain to launchers, handlers and direct construction with the fields its
 * caller sets.
 */
using System;
using System.Windows.Forms;
using BillingDAO;
using BillingDAO.Budgets;
using BillingDAO.ConstantsTypes;
using BillingDAO.EtatsGI2Priberel;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.PrelvtSEPA;
using BillingDAO.ProduitsCategorie;
using Xunit;

namespace Tests.Billing
{
    // The forms P open from their callers (no SQL Server here).
    public class FormsPTests
    {
        /// <summary>
        /// Each row's action code goes into the argument file's szTypeActionFrm element. The caller
        /// then only calls SwitchMain, so the row passes only if the named window is recorded while
        /// SwitchMain runs.
        /// </summary>
        [Theory]
        [InlineData("PARAM_EDITER_FACTURE", "FrmParamEditionFactures01", "tabPagePaysMode", "Paramètres d'édition de la facture")]
        [InlineData("PREIMPRSEPA_PARAMETRES_EDITION", "FrmPrelvtSEPA02", "cmdEditerSignetsDocWord", "Paramètres d'édition des pré-imprimés SEPA")]
        [InlineData("REPORT_HEURES_PRIBEREL_GLOB_MISS", "FrmPriberelReportHeures01", "dbcCollaboReportSoldeHeuresOne", "Reporter les heures")]
        [InlineData("OPEN_PLAN_CHARGE_COLL", "FrmPlanChargeColl02", "dtpDateDebut", "Plan de charge des collaborateurs")]
        [InlineData("OPEN_PRIBEREL_PLANN_ONECOLLAB", "FrmPriberelPlanning08", "cmdPlanningMultiColl", "Sage Budgets des temps Experts - Planning collaborateur")]
        public void OpensFromItsActionCode(string action, string form, string control, string text)
        {
            // The action is Opens' last argument. The other tests leave it at its default,
            // "FORMS".
            FormsHarness.Opens(form, control, text, (a, c) => new TypeActionDAO(a, c).SwitchMain(), action);
        }

        /// <summary>
        /// Two rows expect a title equal to the type name itself, because the window keeps that
        /// title when it is built here.
        /// </summary>
        [Theory]
        [InlineData("FrmPriberelEtats01", "TabControlAttributs", "FrmPriberelEtats01")]
        [InlineData("FrmPriberelLettMiss01", "cmdAideSeuilFacturation", "Contoso - Lettre de mission du dossier")]
        [InlineData("FrmPriberelDossier01", "TabPageMission", "Sage Budgets des temps Experts")]
        public void BudgetWindowsOpenFromModelesBudgets01(string form, string control, string text)
        {
            // The lambda receives the arguments and classes that Opens got from Start. a.strArg is
            // the argument structure loaded from that file.
            FormsHarness.Opens(form, control, text, (a, c) =>
            {
                ModelesBudgets01 caller = new ModelesBudgets01(a, c);
                // The launcher is chosen by the form name. The last branch handles
                // FrmPriberelDossier01, and any other name added to the rows would also go to it.
                if (form == "FrmPriberelEtats01") caller.LancerOuvrirEtatsBudgetTemps(a.strArg);
                else if (form == "FrmPriberelLettMiss01") caller.LancerOuvrirLettreMissionParDossier(a.strArg);
                else caller.LancerOuvrirBudgetTempsParDossier(a.strArg);
            });
        }

        /// <summary>
        /// FrmPeriodicitePriberel01 has an empty expected title. Every string starts with "", so
        /// its title is not checked, only its type and control.
        /// </summary>
        [Theory]
        [InlineData("FrmPriberelPlanning01", "cmdEtatsPlannings", "Planning collaborateur : affecter les temps")]
        [InlineData("FrmPriberelAlertes01", "panelGridAlertes01", "FrmPriberelAlertes01")]
        [InlineData("FrmPriberelCalend01", "cmdYearSvt", "FrmPriberelCalend01")]
        [InlineData("FrmParamEditionDevis01", "chkCreerPriberelOnTransfFact", "Paramètres : devis - lettre de mission")]
        [InlineData("FrmParamEditionLettMissOld01", "cmdModifierModele", "Paramètre d'édition des lettres de mission simplifiée")]
        [InlineData("FrmPeriodicitePriberel01", "cmdRazAllLinesPeriodicite", "")]
        public void PlanningWindowsOpenFromBudgetsActivites03(string form, string control, string text)
        {
            FormsHarness.Opens(form, control, text, (a, c) =>
            {
                BudgetsActivites03 caller = new BudgetsActivites03(a, c);
                // The default case opens FrmPeriodicitePriberel01. A new row needs its own case,
                // or it will run that launcher and fail on the type check.
                switch (form)
                {
                    case "FrmPriberelPlanning01": caller.LancerOuvrirPriberelPlanning01(a.strArg); break;
                    case "FrmPriberelAlertes01": caller.LancerOuvrirAlertesPriberel(a.strArg); break;
                    case "FrmPriberelCalend01": caller.LancerOuvrirCalendriersEtPlanningsPriberelWithStruArg(a.strArg); break;
                    case "FrmParamEditionDevis01": caller.LancerOuvrirParametresEditionDevisLettreMission(a.strArg); break;
                    case "FrmParamEditionLettMissOld01": caller.LancerOuvrirParametresEditionLettMissOld(a.strArg); break;
                    default: caller.LancerOuvrirPeriodicitePriberel(a.strArg); break;
                }
            });
        }

        [Fact]
        public void CollaboratorReportsWindowOpensFromEtatPriberel03()
        {
            // The expected title is the type name, as for the two budget report windows above.
            FormsHarness.Opens("FrmPriberelEtats02", "tabPageAttributs01", "FrmPriberelEtats02", (a, c) =>
            {
                StruArg arg = a.strArg;
                // The launcher takes the structure by ref, so it is passed through a local. A
                // reassignment inside the launcher does not reach a.strArg.
                new EtatPriberel03(a, c).LancerOpenEtatsAccessForPriberelOnReportViewerWithStruArg(ref arg, 2024, "ABC");
            });
        }

        [Fact]
        public void SepaDebitWindowOpensFromPrelvtSEPA01()
        {
            // No action is given, so the module starts with the default "FORMS".
            FormsHarness.Opens("FrmPrelvtSEPA01", "dbcGroupeFacturation", "Prélèvements SEPA",
                (a, c) => new PrelvtSEPA01(a, c).LancerOuvrirPrelevementSEPA(a.strArg));
        }

        /// <summary>
        /// These windows open from handlers reached through members of ClassesDAO rather than from
        /// a launcher taking strArg alone.
        /// </summary>
        [Theory]
        [InlineData("FrmPrelvtSEPA03", "txtFileNameModeleLocal", "Pré-imprimé SEPA : modifier un modèle")]
        [InlineData("FrmPriberelReportHeures02", "panelForGrid333", "Report du budget de la mission")]
        [InlineData("FrmPriberelAbsences02", "cmdEffacer", "Saisie des motifs d'absences")]
        [InlineData("FrmPrelvtSEPA10", "dbcTypeSequence", "Modifier la date d'échéance")]
        public void OpensFromItsHandler(string form, string control, string text)
        {
            FormsHarness.Opens(form, control, text, (a, c) =>
            {
                // The planning structure is built for every row, but only the
                // FrmPriberelReportHeures02 case passes it on.
                StruPlannCollPriberel plann = new StruPlannCollPriberel(a, c);
                plann.Initialize();
                plann.strArg = a.strArg;
                switch (form)
                {
                    case "FrmPrelvtSEPA03": c.PrelvtSEPA06.LancerModifierModelesPreImprSepa(a.strArg); break;
                    case "FrmPriberelReportHeures02":
                        // The iTraitement value is set on the structure before it is handed by ref
                        // to the report-hours launcher.
                        plann.strPlannReportHeures.iTraitement = 2;
                        c.ReporterHeures01.LancerReporterHeuresBudgetGlobalMissionFromForm(ref plann);
                        break;
                    case "FrmPrelvtSEPA10":
                        StruPrlvtSepa sepa = new StruPrlvtSepa(a, c);
                        sepa.Initialize();
                        sepa.grdGridFilesPrlvtEnCours = new CustomDataGridView(a, c); // the parent's grid of files being prepared, empty
                        c.PrelvtSEPA02.LancerModifDateEcheanceOnGridPrlvtSepa(ref sepa);
                        break;
                    default:
                        // The default case covers FrmPriberelAbsences02, shown modally. The
                        // harness ends ShowDialog by setting DialogResult.Cancel on the recorded
                        // modal window, so the lambda returns.
                        new ClsFrmPriberelAbsences02(a, c) { gvszCodeCollaboVpdFrm = "ABC", gvszOrigDataVpdFrm = "PTC_PTN" }.ShowDialog();
                        break;
                }
            });
        }

        // Callers that stop first on the base (a selected row, the user's rights, the parent's
        // entity or month read from the base) or on a grid row: the window is created as its caller
        // creates it, with the fields it sets, and shown modeless (closing handlers that write to the
        // base do not end a modal loop here).
        [Theory]
        [InlineData("FrmPrelvtSEPA04", "grpChoixModeleImpression", "Imprimer le pré-imprimé SEPA")]
        [InlineData("FrmPrelvtSEPA05", "cmdValider", "Affecter la référence unique de mandat (RUM)")]
        [InlineData("FrmPrelvtSEPA06", "panelGrid01", "Impression du mandat SEPA")]
        [InlineData("FrmPrelvtSEPA07", "cmdAnnuler", "Affecter une date de signature")]
        [InlineData("FrmPrelvtSEPA08", "cmdAnnuler", "Corriger les mandats SEPA")]
        [InlineData("FrmPrelvtSEPA09", "dtgCorrMandatsSepa", "Corriger les mandats SEPA")]
        [InlineData("FrmPriberelCalend02", "cmdYearSvt", "FrmPriberelCalend02")]
        [InlineData("FrmPriberelCalend03", "cmdAffecterHeuresSemaine", "FrmPriberelCalend03")]
        [InlineData("FrmPriberelEquipes01", "cmdPlanningCollabo", "")]
        [InlineData("FrmPriberelAbsences01", "panelGridAbsences", "Calendrier : saisie des absences")]
        [InlineData("FrmPriberelAbsences03", "dbcPremMotifAbsenceCode", "Saisie des motifs d'absences")]
        [InlineData("FrmPriberelPlanning05", "cmdCalendPlanning", "")]
        [InlineData("FrmPriberelPlanning02", "optAffecterActivite", "Modifier / affecter une activité")]
        [InlineData("FrmPriberelPlanning03", "cmdValider", "Commentaire de la tâche")]
        [InlineData("FrmPriberelPlanning04", "optReportOnAnotherColl", "Reporter l'activité selon la périodicité")]
        [InlineData("FrmPriberelPlanning06", null, "Affichage du planning - Nom")]
        [InlineData("FrmPriberelPlanning07", null, "Période à modifier - Nom")]
        [InlineData("FrmPriberelLettMiss02", "dbcActiviteSelectLibelle", "Lettre de mission : ajout d'une activité")]
        [InlineData("FrmPriberelLettMiss03", "optLigneValorisable", "Statut de la ligne de production")]
        [InlineData("FrmPriberelLettMiss04", "dbcCommentaire", "")]
        [InlineData("FrmPriberelLettMiss05", "dbcCodeEntiteSelMis", "Liste des factures")]
        [InlineData("FrmPeriodeChevFOAC01", "cmdValider", "Chevauchement de périodes")]
        [InlineData("FrmPlanChargeColl01", "dtgPlanChargeColl", "Plan de charge des collaborateurs")]
        public void OpensAsItsCallerCreatesIt(string form, string control, string text)
        {
            // Show returns at once. Run then keeps pumping messages for up to 2 s while a new
            // window is still visible. The timer records the window on its first tick and asks it
            // to close.
            FormsHarness.Opens(form, control, text, (a, c) => Create(form, a, c).Show());
        }

        /// <summary>
        /// Builds the window with the fields its caller sets before showing it. "ABC", "DOS1",
        /// "ENT1", 1 and 2024 are fixed test values that no base is asked about here. The default
        /// case builds FrmPeriodeChevFOAC01, with no fields set.
        /// </summary>
        private static Form Create(string form, ArgumentsDAO a, ClassesDAO c)
        {
            // 31 January 2024, the last day of a month. It is used wherever a caller passes a
            // selected month or day.
            DateTime month = new DateTime(2024, 1, 31);
            switch (form)
            {
                case "FrmPrelvtSEPA04": return new FrmPrelvtSEPA04(a, c) { gbImprimerOneDossierFrm = true, gvszCodeDossierDossierFrm = "DOS1", gvszCodeDossierEntiteFrm = "ENT1" };
                case "FrmPrelvtSEPA05": return new FrmPrelvtSEPA05(a, c) { gszCodeEntiteFrm = "ENT1", gvlYearPrlvtFrm = 2024 };
                case "FrmPrelvtSEPA06": return new FrmPrelvtSEPA06(a, c) { gszCodeEntiteFrm = "ENT1", gvlYearPrlvtFrm = 2024 };
                case "FrmPrelvtSEPA07": return new FrmPrelvtSEPA07(a, c) { gszCodeEntiteFrm = "ENT1", gvlYearPrlvtFrm = 2024 };
                case "FrmPrelvtSEPA08": return new FrmPrelvtSEPA08(a, c) { gszCodeEntiteFrm = "ENT1", gvlYearPrlvtFrm = 2024 };
                case "FrmPrelvtSEPA09": return new FrmPrelvtSEPA09(a, c) { gszCodeEntiteFrm = "ENT1", gvlNoEnregDosEntiteFrm = 1, gvlYearPrlvtFrm = 2024 };
                // The two calendar windows differ only in the treatment code they receive,
                // CALENDRIERS_TYPE_PRIBEREL versus SEMAINES_TYPE_PRIBEREL.
                case "FrmPriberelCalend02": return new FrmPriberelCalend02(a, c) { gvMoisSelectionneFrm = month, gszTypeTraitement = "CALENDRIERS_TYPE_PRIBEREL" };
                case "FrmPriberelCalend03": return new FrmPriberelCalend03(a, c) { gszTypeTraitement = "SEMAINES_TYPE_PRIBEREL" };
                case "FrmPriberelEquipes01": return new FrmPriberelEquipes01(a, c) { gvMoisSelectionneFrm = month };
                case "FrmPriberelAbsences01": return new FrmPriberelAbsences01(a, c) { gvMoisSelectionneFrm = month, gvszCodeCollaboFrm = "ABC", gszTypeTraitement = "ABSENCES_PRIBEREL_PLANNINGS" };
                case "FrmPriberelAbsences03": return new FrmPriberelAbsences03(a, c) { gvszCodeCollaboVpdFrm = "ABC", gvszOrigDataVpdFrm = "PTC_PTN", gvJourSelectionneVpdFrm = month };
                case "FrmPriberelPlanning05": return new FrmPriberelPlanning05(a, c) { gvMoisSelectionneFrm = month, gvszCodeCollaboFrm = "ABC" };
                case "FrmPriberelPlanning02": return new FrmPriberelPlanning02(a, c) { gvszCodeCollaboBuaFrm = "ABC", gvszCodeDossierBuaFrm = "DOS1", gvDateBagFrm = month };
                case "FrmPriberelPlanning03": return new FrmPriberelPlanning03(a, c) { gszOrigDataFrm = "TAG", gvlNoEnregTagFrm = 1 };
                case "FrmPriberelPlanning04": return new FrmPriberelPlanning04(a, c) { gvDateTacFrm = month, gvszCodeCollaboRepPlanFrm = "ABC", gvszCodeDossierFrm = "DOS1" };
                // The expected titles of FrmPriberelPlanning06 and 07 end in "Nom". So the test
                // relies on gszNomCollaboFrm appearing in the title; changing it here changes that
                // row's expected text.
                case "FrmPriberelPlanning06": return new FrmPriberelPlanning06(a, c) { gvDateFinMonthCurrentFrm = month, gszCodeCollaboFrm = "ABC", gszNomCollaboFrm = "Nom" };
                case "FrmPriberelPlanning07": return new FrmPriberelPlanning07(a, c) { gvDateFinMonthCurrentFrm = month, gszCodeCollaboFrm = "ABC", gszNomCollaboFrm = "Nom" };
                case "FrmPriberelLettMiss02": return new FrmPriberelLettMiss02(a, c) { gviChoixLettreMissionActiviteFrm = 2, gviChoixVerrouProduitActiviteFrm = 1, gbCollaboObligatoireFrm = true, gviGrpColArchive = 1 };
                case "FrmPriberelLettMiss03": return new FrmPriberelLettMiss03(a, c) { gbLigneAFacturerVpdFrm = true };
                case "FrmPriberelLettMiss04": return new FrmPriberelLettMiss04(a, c) { gEnumCommentairesFactVpdFrm = EnumCommentairesFact.CommentaireFacturationProduction, gbControlsEnabledVpdFrm = true, gszLibelleCommentaireVpdFrm = "texte" };
                case "FrmPriberelLettMiss05": return new FrmPriberelLettMiss05(a, c) { gszCodeDossierVpdFrm = "DOS1", gszNomDossierVpdFrm = "Dossier", gbOneDossierVpdFrm = true, gvlYearCurrentVpdFrm = 2024 };
                // The range runs from 1 January 2024 to month plus 11 months. Since December has
                // 31 days, that end date is 31 December 2024.
                case "FrmPlanChargeColl01": return new FrmPlanChargeColl01(a, c) { gvDateDebutFrm = new DateTime(2024, 1, 1), gvDateFinFrm = month.AddMonths(11) };
                default: return new FrmPeriodeChevFOAC01(a, c);
            }
        }
    }
}
