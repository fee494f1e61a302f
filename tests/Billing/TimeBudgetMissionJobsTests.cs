using System.IO;
using BillingDAO;
using BillingDAO.Libraries;
using Xunit;

namespace Tests.Billing
{
    // Issue #7: the time entry, time budget, mission and engagement jobs of 001 started from their
    // action codes as the billing start runs them. No SQL Server answers on 127.0.0.1: each job's
    // open fails and its queries land in the module's error log (erreurs.log), or its window opens.
    public class TimeBudgetMissionJobsTests
    {
        // Runs the action code through SwitchMain (windows that open are closed) and returns the
        // error log. A job whose base did not open may go on to read its unopened recordset
        // (ADO's "operation is not allowed when the object is closed", as on Windows): that
        // exception ends the job and is not what is checked.
        private static string RunJob(string action)
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start(action, out c);
            FormsHarness.Run(() => Record.Exception(() => new TypeActionDAO(a, c).SwitchMain()));
            string log = Path.Combine(a.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine, "local", "bases", "erreurs.log");
            return File.Exists(log) ? File.ReadAllText(log) : "";
        }

        // Time entry and disconnected entry (GiTemps.Mdb control, mission changes, time files).
        [Theory]
        [InlineData("CTRL_TEMPS_GITEMPSMDB", "Select * From TempCtrlTemps  Where tcrNoPoste")]
        [InlineData("RAZ_CHGTMISSION_GITEMPSMDB", "Delete From ChgtMission")]
        [InlineData("CORRECTION_CHGT_MISSION", "EXECUTE procGICorrigerCmiAndAmiOnSiteOrigineAndAllCollabosSites")]
        [InlineData("XML_WRITE_CMI", "Select Max(cmiNoEnreg) As maxNoEnreg From ChgtMission")]
        [InlineData("SAISIETP", "Select prdCodeProduit, famCodeFamille, prdLibelleProduit")]
        [InlineData("SYNCHRO_BASES_GITEMPS", "StockageJustificatifFMInBddSql.Activation")]
        [InlineData("MODIF_JUSTIF_FM_LIGNE_PROD", "Select * From Production  Where proNoEnreg")]
        public void TimeEntryJobLogsItsQuery(string action, string sql)
        {
            Assert.Contains(sql, RunJob(action));
        }

        // Time budgets and planning.
        [Theory]
        [InlineData("APPLIQUER_MODELE_ON_MISS", "Select * From Missions  Inner Join MissionCode")]
        [InlineData("ENREG_MISS_COMME_MODELE", "Select * From Missions  Inner Join MissionCode")]
        [InlineData("CREER_PRIBEREL_RAFALE_FROM_MODELE", "Select * From ModPlanFact  Where mofCodeModele")]
        [InlineData("MAJ_CONGES_MIS_PRIBEREL", "Update MissionAutre Set miaBudgetPriseEnCompteCongesPayesAllMonth")]
        [InlineData("REPART_PRIBEREL_ONE_MISS", "Select Count(*) As NbrePriberel0012 From TachesCollaborateurs")]
        [InlineData("OPEN_PRIBEREL_PLANN_MULTICOLLAB", "Select * From Collaborateurs  Where colCodeCollabo")]
        public void BudgetJobLogsItsQuery(string action, string sql)
        {
            Assert.Contains(sql, RunJob(action));
        }

        // Missions: the statement tables (CALCULER_ELTS_EXCO..), fiscal years, deletion, transfer.
        [Theory]
        [InlineData("CALCULER_ELTS_EXCO06", "SELECT Mis01.*, Dossiers.*, DossierAutre.*")]
        [InlineData("CALCULER_ELTS_EXCO29", "Delete From TempMissions  Where tmiNoPoste")]
        [InlineData("CALCULER_ELTS_EXCO30", "Select tmiMisCodeEntite As grpCodeEntite")]
        [InlineData("CALCULER_ELTS_EXCO31", "Select tmiMisCodeEntite As grpCodeEntite")]
        [InlineData("CALCULER_ELTS_EXCO32", "Select tmiMisCodeEntite As grpCodeEntite")]
        [InlineData("CALCULER_ELTS_EXCO33", "Select Regles.regNoEnregMis, Caf01.cafCodeCategorie")]
        [InlineData("CALCULER_ELTS_EXCO34", "Select * From TempRptMisRegles Where TempRptMisRegles.trmNoPoste")]
        [InlineData("CALCULER_ELTS_EXCO35", "Select regMois, Caf01.cafCodeCategorie, Caf01.cafNoEnreg, regNoEnregMis")]
        [InlineData("CALCULER_ELTS_EXCO36", "Select Missions.*, Regles.regNoEnreg")]
        [InlineData("CALCULER_ELTS_EXCO37", "Delete From TempJournal Where tjoNoPoste")]
        [InlineData("CALCULER_ELTS_EXCO38", "Select Missions.*, Regles.regNoEnreg")]
        [InlineData("REPORT_SOLDE_MISSION", "Select * From Missions  Inner Join MissionCode")]
        [InlineData("CREER_MILL_SUIVANT", "Select * From Missions  Inner Join MissionCode")]
        [InlineData("CREER_MILL_PRECEDENT", "Select * From Missions  Inner Join MissionCode")]
        [InlineData("SUPPRIMER_ONE_MISSION", "Select * From Missions  Inner Join MissionCode")]
        [InlineData("TRANSFERT_CHGT_ONE_MISSION", "Select * From NumAutoUser Where nauUser")]
        public void MissionJobLogsItsQuery(string action, string sql)
        {
            Assert.Contains(sql, RunJob(action));
        }

        // Jobs whose first step is a window.
        [Theory]
        [InlineData("OPEN_PRIBEREL_PLANN_ONECOLLAB", "FrmPriberelPlanning08", "Sage Budgets des temps Experts - Planning collaborateur")]
        [InlineData("RECOND_PRIBEREL_ONE_MISS", "FrmRecondBudget01", "Reconduction des budgets de la mission")]
        [InlineData("REPORT_HEURES_PRIBEREL_GLOB_MISS", "FrmPriberelReportHeures01", "Reporter les heures")]
        [InlineData("GESTION_MISSIONCODE", "FrmGridGener05", "Libellés et codes mission")]
        [InlineData("GESTION_MISSIONMILLESIME", "FrmGridGener06", "Millésimes des missions")]
        [InlineData("CREER_MISSIONS_WITH_MODELE", "FrmChoixModeleMission01", "Choix d'un modèle de mission")]
        [InlineData("MAJ_DATAS_REFACTACTPREV", "FrmVerrDeverrMiss01", "Missions à déverrouiller pour le groupe")]
        [InlineData("IMP_PLAN_FACT_MISS_WITH_REGLES", "FrmVerrDeverrMiss01", "Missions à déverrouiller pour le groupe")]
        [InlineData("RECOND_PLAN_FACT_MISS_WITH_REGLES", "FrmVerrDeverrMiss01", "Missions à déverrouiller pour le groupe")]
        public void JobOpensItsWindow(string action, string form, string text)
        {
            FormsHarness.Opens(form, null, text, (a, c) => new TypeActionDAO(a, c).SwitchMain(), action);
        }
    }
}
