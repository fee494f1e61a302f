using System;
using BillingDAO;
using BillingDAO.Budgets;
using BillingDAO.ElementsFacturation;
using BillingDAO.Factures;
using BillingDAO.Forms;
using BillingDAO.Missions;
using Xunit;

namespace Tests.Billing
{
    // Issue #10: the forms A to F open from their callers (no SQL Server: their Load reaches the
    // code's own error handling or an unopened recordset, the window still comes up).
    public class FormsAtoFTests
    {
        [Theory]
        [InlineData("SAIS_PATH_FILENAME_XLS", "FrmExportExcel01", "txtPathXls", "Export vers Excel : chemin et nom de fichier")]
        [InlineData("FERMETURE_FACTURATION", "FrmFermetureFacturation01", "chkMajBulletinsLignesComptables", "Fermeture de la facturation")]
        [InlineData("DIMENSIONS_FACTURATION", "FrmDimensions01", "txtPourcentageY", "Paramètres de VALBEDOR")]
        [InlineData("TRANSFERT_MISSIONS_COMPLET", "FrmChgtMisGrp01", "chkTesterEntiteGrpDossier", "Mission(s) : changement de l'entité/groupe/dossier/mission/millésime - 127.0.0.1")]
        [InlineData("TRANSFERT_MISSIONS_SIMPLIFIE", "FrmChgtMisGrp02", "optLancerTransfertMission", "Transfert de missions simplifié")]
        [InlineData("COMPACT_GITEMPSMDB", "FrmCompactGitempsMdb01", null, "Compacter / réparer les bases GiTemps.Mdb")]
        [InlineData("GERER_DATAS_HISTO_ENTCOL", "FrmDatasHistoEntCol01", "Label15", "Données historiques entité - collaborateur")]
        [InlineData("GERER_DATAS_DISTKILOMDOQ", "FrmDistKilomDoq01", "panelGridDistKilomDoq", "Saisie des distances kilométriques sur les dossiers")]
        [InlineData("GERER_DATAS_DISTKILOMSITEGEO", "FrmDistKilomSiteGeo01", "panelGridDistKilomSiteGeo", "Saisie des distances kilométriques")]
        [InlineData("EXPORT_DATAS_DOSSIERS_XLS", "FrmExportExcelDossiers01", "TabControl1", "Export des données dossiers / contacts / collaborateurs vers Excel")]
        [InlineData("EXPORT_DATAS_PROFACMIS_XLS", "FrmExportExcelProFacReg01", "cmdExporterProduction", "Exporter vers Excel les temps, factures, missions")]
        [InlineData("AFFECTER_ACOMPTES_MAROC", "FrmAffecterAcomptesMaroc", "txtMontantMaximum", "Sage Maroc - factures - acompte et devise étrangère")]
        [InlineData("CHOISIR_ONE_DOSSIER", "FrmChoixDossier01", null, "")]
        [InlineData("CHOISIR_ONE_COLLABO", "FrmChoixCollabo02", null, "")]
        [InlineData("CHOISIR_ONE_DEVISE", "FrmChoixDevise01", null, "Choix d'une devise")]
        public void OpensFromItsActionCode(string action, string form, string control, string text)
        {
            FormsHarness.Opens(form, control, text, (a, c) => new TypeActionDAO(a, c).SwitchMain(), action);
        }

        [Fact]
        public void StatementsWindowOpensFromEtatFactu01()
        {
            FormsHarness.Opens("FrmFactuEtats01", "TabControlAttributs", "Sage Gestion Cabinet Experts",
                (a, c) => new EtatFactu01(a, c).LancerOuvrirNewEtatsAccessVBNetWithStruArg(a.strArg));
        }

        // The argument file names the kind of invoice to add; "all missions of the entity" picks the second window.
        [Theory]
        [InlineData("FrmAjoutFactureMan01", "")]
        [InlineData("FrmAjoutFactureMan02", "<bAllMissEntiteForAddFactureManuelleFrm>1</bAllMissEntiteForAddFactureManuelleFrm>")]
        public void ManualInvoiceWindowsOpenFromFactureManuelle02(string form, string allMissions)
        {
            FormsHarness.Opens(form, "cmdValider", "Ajouter une facture manuelle", (a, c) => new FactureManuelle02(a, c).LancerOuvrirFormAjoutFactureManuelle(a.strArg),
                "FORMS", "<bAddFactureManuelleForFactureFrm>1</bAddFactureManuelleForFactureFrm>" + allMissions);
        }

        [Fact]
        public void NewMissionWindowOpensFromMissions05()
        {
            FormsHarness.Opens("FrmAjoutMission01", "lblInfoSelectModele", "Création d'une mission",
                (a, c) => new Missions05(a, c).LancerCreerOneMission(a.strArg));
        }

        // LettMiss11.AppelFenetresChoixForLettMissLstFact01 opens it from a grid click on an invoice
        // line: the invoice record and the period end are set, then ShowDialog.
        [Fact]
        public void InvoiceEditWindowOpensAsLettMiss11OpensIt()
        {
            FormsHarness.Opens("FrmFactureModif01", "cmdImprimerFacture", "Edition de la facture", (a, c) =>
            {
                FrmFactureModif01 form = new FrmFactureModif01(a, c);
                form.gvlNoEnregFacFrm = 1;
                form.gvDatePeriodeFinVpdFrm = new DateTime(2024, 1, 31);
                form.ShowDialog();
            });
        }
    }
}
