using BillingDAO;
using BillingDAO.Budgets;
using BillingDAO.ConstantsTypes;
using BillingDAO.EtatsGI2Priberel;
using BillingDAO.PrelvtSEPA;
using Xunit;

namespace Tests.Billing
{
    // Issue #12: the forms P open from their callers (no SQL Server here).
    public class FormsPTests
    {
        [Fact]
        public void InvoicePrintSettingsOpenFromTheirActionCode()
        {
            FormsHarness.Opens("FrmParamEditionFactures01", "tabPagePaysMode", "Paramètres d'édition de la facture",
                (a, c) => new TypeActionDAO(a, c).SwitchMain(), "PARAM_EDITER_FACTURE");
        }

        [Theory]
        [InlineData("FrmPriberelEtats01", "TabControlAttributs", "FrmPriberelEtats01")]
        [InlineData("FrmPriberelLettMiss01", "cmdAideSeuilFacturation", "")]
        [InlineData("FrmPriberelDossier01", "TabPageMission", "Sage Budgets des temps Experts")]
        public void BudgetWindowsOpenFromModelesBudgets01(string form, string control, string text)
        {
            FormsHarness.Opens(form, control, text, (a, c) =>
            {
                ModelesBudgets01 caller = new ModelesBudgets01(a, c);
                if (form == "FrmPriberelEtats01") caller.LancerOuvrirEtatsBudgetTemps(a.strArg);
                else if (form == "FrmPriberelLettMiss01") caller.LancerOuvrirLettreMissionParDossier(a.strArg);
                else caller.LancerOuvrirBudgetTempsParDossier(a.strArg);
            });
        }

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
            FormsHarness.Opens("FrmPriberelEtats02", "tabPageAttributs01", "FrmPriberelEtats02", (a, c) =>
            {
                StruArg arg = a.strArg;
                new EtatPriberel03(a, c).LancerOpenEtatsAccessForPriberelOnReportViewerWithStruArg(ref arg, 2024, "ABC");
            });
        }

        [Fact]
        public void SepaDebitWindowOpensFromPrelvtSEPA01()
        {
            FormsHarness.Opens("FrmPrelvtSEPA01", "dbcGroupeFacturation", "Prélèvements SEPA",
                (a, c) => new PrelvtSEPA01(a, c).LancerOuvrirPrelevementSEPA(a.strArg));
        }
    }
}
