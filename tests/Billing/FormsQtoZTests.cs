using BillingDAO;
using BillingDAO.Budgets;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.SaisieTemps;
using BillingDAO.TgiEtats;
using Xunit;

namespace Tests.Billing
{
    // Issue #13: the forms Q to Z open from their callers (no SQL Server here).
    public class FormsQtoZTests
    {
        [Theory]
        [InlineData("RAZ_ACCRECEPT_GITEMPSMDB", "FrmRazAccRecept01", "optRazAccReceptOneCollabo", "Supprimer l'historique des envois de temps des saisies décentralisées")]
        [InlineData("RECUP_TPS_ZENTERA", "FrmRecupZentera01", "txtPathFileNameBaseZenteraMdb", "Récupération temps Quadratus")]
        [InlineData("RECH_DOSS_INEXISTANTS_DP", "FrmRechDossiersInexistDP01", "chkArchiverDossiers", "Rechercher les dossiers inexistants comme DP")]
        [InlineData("RECH_COLL_INEXISTANTS_IN_COALA", "FrmRechCollabosInexist01", "chkArchiverCollabos", "Rechercher les collaborateurs inexistants dans Sage Production Experts")]
        [InlineData("VERR_DEVERR_MISSIONS", "FrmVerrDeverrMiss01", "panelGrid01", "Missions à déverrouiller pour le groupe")]
        [InlineData("SAISIE_IDENTIF_MP100", "FrmSage100UidPwd01", "txtUserNameMP100", "Logiciels Sage 100")]
        [InlineData("RECUP_HISTO_COLL_EXCEL", "FrmRecupHistoColl01", null, "FrmRecupHistoColl01")]
        public void OpensFromItsActionCode(string action, string form, string control, string text)
        {
            FormsHarness.Opens(form, control, text, (a, c) => new TypeActionDAO(a, c).SwitchMain(), action);
        }

        // Shown from FORM_RELEVES_RELANCES it opens, but its FormClosed saves every control's value
        // in the base and, with no SQL Server, its modal loop never ends: checked unshown here.
        [Fact]
        public void StatementsAndRemindersWindowIsCreatedAsSwitchMainCreatesIt()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("FORM_RELEVES_RELANCES", out c);
            using (FrmRelevesRelances01 form = new FrmRelevesRelances01(a, c))
            {
                Assert.Equal("Relevés et relances", form.Text);
                Assert.NotEmpty(form.Controls.Find("cmdEnvoiParMail", true));
            }
        }

        // Closing it ends the program (its FormClosed calls Environment.Exit): checked unshown.
        [Fact]
        public void TorsaniaWindowIsCreatedAsSwitchMainCreatesIt()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("ALIMENTER_BASES_MDB_TORSANIA", out c);
            using (FrmTorsania01 form = new FrmTorsania01(a, c))
            {
                Assert.Equal("Mettre à jour les bases Access : TORSANIA", form.Text);
                Assert.NotEmpty(form.Controls.Find("cmdChoixBaseMdb", true));
            }
        }

        // Shown from RECUP_TPS_EXCEL / RECUP_FACTURES_EXCEL they open, but with no SQL Server their
        // closing handlers fail and the modal loop never ends: created as SwitchMain does, unshown.
        [Fact]
        public void ExcelImportWindowsAreCreatedAsSwitchMainCreatesThem()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("RECUP_TPS_EXCEL", out c);
            using (FrmRecupTempsExcel01 form = new FrmRecupTempsExcel01(a, c))
            {
                Assert.Equal("Import des temps depuis un fichier Excel", form.Text);
                Assert.NotEmpty(form.Controls.Find("cmdAideFormat7", true));
            }
            using (FrmRecupFactureExcel01 form = new FrmRecupFactureExcel01(a, c))
                Assert.NotEmpty(form.Controls.Find("cmdChoixFileExcel", true));
        }

        [Fact]
        public void TimeEntryWindowOpensFromSaisieTemps01()
        {
            FormsHarness.Opens("FrmSaisieTemps01", "splitContainerPrincipal", "Saisie des temps",
                (a, c) => new SaisieTemps01(a, c).LancerOuvrirSaisieTempsOneColl(a.strArg));
        }

        [Theory]
        [InlineData("FrmValidationDevisLM01", "tabPageDevisDossierEntete", "Lettre de mission : création des missions en facturation")]
        [InlineData("FrmValidationDevisLMPriberel01", "panelDataGridPriberel", "Lettre de mission : transfert des activités vers les budgets des temps")]
        [InlineData("FrmVoirCompteClient01", "panelDataGrid", "Voir le compte client")]
        public void QuoteAndAccountWindowsOpenFromBudgetsActivites03(string form, string control, string text)
        {
            FormsHarness.Opens(form, control, text, (a, c) =>
            {
                BudgetsActivites03 caller = new BudgetsActivites03(a, c);
                if (form == "FrmValidationDevisLM01") caller.LancerOuvrirTransfererDevisVersFacturation(a.strArg);
                else if (form == "FrmValidationDevisLMPriberel01") caller.LancerOuvrirTransfererDevisVersBudgetsTemps(a.strArg);
                else caller.LancerOuvrirVoirCompteClientForMain(a.strArg);
            });
        }

        // FrmMaintenanceSQL01 sets the title, data set name and query before Tgi34 shows the grid.
        [Fact]
        public void QueryGridWindowOpensFromTgi34()
        {
            FormsHarness.Opens("FrmQueryDtg01", "dataGrid02", "Dossiers présents dans plusieurs groupes", (a, c) =>
            {
                a.StruFrmQueryDtg01.szTitleFenetre = "Dossiers présents dans plusieurs groupes";
                a.StruFrmQueryDtg01.szNameDataSet = "TempEntGrpDos";
                a.StruFrmQueryDtg01.szQrySql = "Select * From TempEntGrpDos";
                new Tgi34(a, c).AfficherQueryInFrmQueryDtg01(true);
            });
        }
    }
}
