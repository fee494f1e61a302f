using BillingDAO;
using BillingDAO.Budgets;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.ImprModeleFactAndMP100;
using BillingDAO.Missions;
using BillingDAO.RelevesRelances;
using Xunit;

namespace Tests.Billing
{
    // Issue #11: the forms G to O open from their callers (no SQL Server here).
    public class FormsGtoOTests
    {
        [Theory]
        [InlineData("MAINT_BASE_SQL01", "FrmMaintenanceSQL01", "tabPageDossiers1", "Maintenance Base SQL : gestion des codes, rechercher, corriger - 127.0.0.1")]
        [InlineData("MAINT_BASE_SQL02", "FrmMaintenanceSQL02", null, "")]
        [InlineData("MAINT_BASE_SQL04", "FrmMaintenanceSQL04", "cmdChangerCodesDossier", "Changement de codes dossier - 127.0.0.1")]
        [InlineData("MAINT_BASE_SQL05", "FrmMaintenanceSQL05", "Label12", "Maintenance : suppression des obligations légales - 127.0.0.1")]
        [InlineData("MAINT_BASE_SQL06", "FrmMaintenanceSQL06", "dbcCodeEntiteSelProd", "Mettre à nul la date de génération de prélèvement des factures - 127.0.0.1")]
        [InlineData("MAINT_BASE_SQL07", "FrmMaintenanceSQL07", "txtTableName", "Export sous format SQL - 127.0.0.1")]
        [InlineData("MAINT_BASE_SQL08", "FrmMaintenanceSQL08", "grpSupprDatasExo", "Suppression des exercices comptables - 127.0.0.1")]
        [InlineData("MAINT_BASE_SQL09", "FrmMaintenanceSQL09", "cmdLancerSupprExos", "Suppression des données indicateurs sociaux")]
        [InlineData("GERER_CODES_PRODUITS", "FrmGestionCodeProduits01", null, "")]
        [InlineData("MODIF_TAUX_TVA_MISSIONS", "FrmModifTauxTVA01", "txtTauxTVASaisi", "Affectation du taux de TVA de l'entité aux missions")]
        [InlineData("MODIF_COMPTE_VENTE_MISFACMOF", "FrmModifComptesRegMisFac01", "txtCompteNew", "Modification des comptes de vente")]
        public void OpensFromItsActionCode(string action, string form, string control, string text)
        {
            FormsHarness.Opens(form, control, text, (a, c) => new TypeActionDAO(a, c).SwitchMain(), action);
        }

        // Its Load opens the base with the fatal flag and no dialog, which ends the program when no
        // SQL Server answers: the window is created as SwitchMain creates it, and checked unshown.
        [Fact]
        public void SqlMaintenance03IsCreatedAsSwitchMainCreatesIt()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("MAINT_BASE_SQL03", out c);
            using (FrmMaintenanceSQL03 form = new FrmMaintenanceSQL03(a, c))
                Assert.NotEmpty(form.Controls.Find("cmdEnregistrerLfi", true));
        }

        // Shown from their callers they open, but closing them saves every control in the base,
        // one connection timeout each with no SQL Server: created as their callers create them.
        [Fact]
        public void ClassManagerAndOldLetterPrintWindowsAreCreatedAsTheirCallersCreateThem()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("FORMS", out c);
            using (FrmGestionClasses01 form = new FrmGestionClasses01(a, c))
            {
                Assert.Equal("Gestionnaire de version - Sage Gestion Cabinet Experts", form.Text);
                Assert.NotEmpty(form.Controls.Find("cmdAjoutListeClassesFichiers", true));
            }
            using (FrmImprLettMissOld01 form = new FrmImprLettMissOld01(a, c))
            {
                Assert.Equal("Imprimer la lettre de mission", form.Text);
                Assert.NotEmpty(form.Controls.Find("cmdValider", true));
            }
        }

        [Fact]
        public void BudgetModelWindowOpensFromModelesBudgets01()
        {
            FormsHarness.Opens("FrmModeleBudget01", "TabControlGrids", "Sage Budgets des temps Experts - Modèles de budget",
                (a, c) => new ModelesBudgets01(a, c).LancerOuvrirModeleBudgetOrMission(a.strArg));
        }

        [Fact]
        public void InvoiceMailWindowOpensFromMailFacture01()
        {
            FormsHarness.Opens("FrmMailFacture01", "txtPathBaseFileSignature", "Envoi des factures par mail",
                (a, c) => new MailFacture01(a, c).LancerOpenFormMailFacture(a.strArg));
        }

        [Fact]
        public void ReminderMailWindowOpensFromRelevesRelances04()
        {
            FormsHarness.Opens("FrmMailRelRel01", "chkDmaAccuseLectureMailRelRel", "FrmMailRelRel01",
                (a, c) => new RelevesRelances04(a, c).LancerOpenFormMailRelRel(a.strArg));
        }

        [Fact]
        public void FeeIncreaseWindowOpensFromHonoraires01()
        {
            FormsHarness.Opens("FrmMissionAugmentRegles01", "grpSelectionRegles", "Missions : augmentation des honoraires",
                (a, c) => new Honoraires01(a, c).LancerAugmentationHonorairesMissions(a.strArg));
        }

        [Fact]
        public void QuoteModelWindowOpensFromBudgetsActivites03()
        {
            FormsHarness.Opens("FrmModeleDevis01", "panelForGrid002", "Mise à jour des données des modèles de devis",
                (a, c) => new BudgetsActivites03(a, c).LancerOuvrirMajDatasModeleDevis(a.strArg));
        }

        [Fact]
        public void PaymentModeWindowOpensFromBudgetsActivites03()
        {
            FormsHarness.Opens("FrmModeRglt01", "cmdEnregistrer", "Modes de règlement prédéfinis",
                (a, c) => new BudgetsActivites03(a, c).LancerOuvrirModeRgltPredefini(a.strArg));
        }

        [Fact]
        public void YearlyActivityWindowOpensFromBudgetsActivites03()
        {
            FormsHarness.Opens("FrmModifActAnnuellePriberel01", "grpSelectionMissions", "Budget des temps : missions",
                (a, c) => new BudgetsActivites03(a, c).LancerOuvrirModifActAnnuellePriberel01(a.strArg));
        }

        [Fact]
        public void OldLetterModelWindowOpensFromBudgetsActivites03()
        {
            FormsHarness.Opens("FrmImprLettMissOld02", "optTraitModLocalRenommer", "Lettre de mission : modifier un modèle d'impression",
                (a, c) => new BudgetsActivites03(a, c).LancerModifierModelesLettreMissionOld(a.strArg));
        }
    }
}
