using BillingDAO;
using BillingDAO.Budgets;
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
        [InlineData("FORM_RELEVES_RELANCES", "FrmRelevesRelances01", null, "")]
        [InlineData("ALIMENTER_BASES_MDB_TORSANIA", "FrmTorsania01", null, "")]
        [InlineData("RECUP_HISTO_COLL_EXCEL", "FrmRecupHistoColl01", null, "FrmRecupHistoColl01")]
        [InlineData("RECUP_TPS_EXCEL", "FrmRecupTempsExcel01", null, "")]
        [InlineData("RECUP_FACTURES_EXCEL", "FrmRecupFactureExcel01", null, "")]
        public void OpensFromItsActionCode(string action, string form, string control, string text)
        {
            FormsHarness.Opens(form, control, text, (a, c) => new TypeActionDAO(a, c).SwitchMain(), action);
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

        [Fact]
        public void QueryGridWindowOpensFromTgi34()
        {
            FormsHarness.Opens("FrmQueryDtg01", "dataGrid02", "", (a, c) => new Tgi34(a, c).AfficherQueryInFrmQueryDtg01(false));
        }
    }
}
