using System.IO;
using BillingDAO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using Xunit;

namespace Tests.Billing
{
    // The time entry, time budget, mission and engagement jobs of BillingDAO started from their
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
        [InlineData("MODIF_JUSTIF_FM_LIGNE_PROD", "Select * From Production  Where proNoEnreg")]
        public void TimeEntryJobLogsItsQuery(string action, string sql)
        {
            Assert.Contains(sql, RunJob(action));
        }

        // Disconnected entry through GiTemps.Mdb and its XML exchanges: the Access bases do not open
        // (no Jet engine) nor does the SQL one; each job logs its errors and ends.
        [Theory]
        [InlineData("TRANSF_PMD_XML_TP")]
        [InlineData("MAJ_BASE_GITEMPSMDB")]
        [InlineData("GENER_COLL_XML_TP")]
        [InlineData("RECUP_XML_TP")]
        [InlineData("ENVOI_ACRECCHGTMISS_VERS_COOL")]
        [InlineData("CHGT_MISSION")]
        [InlineData("CHGT_VERSION_GITEMPS_MDB")]
        [InlineData("GITEMPS.MDB")]
        public void DisconnectedEntryJobLogsItsErrors(string action)
        {
            Assert.Contains("\tErreur\t", RunJob(action));
        }

        // ENVOI_SAISIE_DECONNECTEE_XML writes the disconnected entry settings of the site in
        // valbedor.SaisieDeconnectee.Xml of the local bases.
        [Fact]
        public void DisconnectedEntrySettingsAreWrittenInTheirXmlFile()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("ENVOI_SAISIE_DECONNECTEE_XML", out c);
            FormsHarness.Run(() => Record.Exception(() => new TypeActionDAO(a, c).SwitchMain()));

            var xml = new System.Xml.XmlDocument();
            xml.Load(Path.Combine(a.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine, "local", "bases", "valbedor.SaisieDeconnectee.Xml"));
            Assert.Equal(System.DateTime.Today.ToString("dd/MM/yyyy"), xml.DocumentElement["DATE_TRAITEMENT"].InnerText);
            Assert.Equal("FALSE", xml.DocumentElement["SAISIEDECONNECTEE"].InnerText);
        }

        // SYNCHRO_BASES_GITEMPS with no Access engine and no SQL Server: the bases stay closed, then
        // the time files listed for sending elsewhere go to the Cool folder and are deleted here,
        // and the supporting documents of the server and the laptop folders are merged both ways.
        [Fact]
        public void TimeSynchronisationSendsListedFilesAndMergesSupportingDocuments()
        {
            string justifs = Path.Combine(Path.GetTempPath(), "j7-" + Path.GetRandomFileName());
            string server = Path.Combine(justifs, "serveur"), laptop = Path.Combine(justifs, "portable");
            Directory.CreateDirectory(Path.Combine(laptop, "2026"));
            Directory.CreateDirectory(server);
            File.WriteAllText(Path.Combine(server, "note.pdf"), "s");
            File.WriteAllText(Path.Combine(laptop, "2026", "taxi.pdf"), "p");
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("SYNCHRO_BASES_GITEMPS", out c, "<szFileNameGenerXmlTP>XmlTP.txt</szFileNameGenerXmlTP>"
                + "<szPathDocJustifsServeurFrm>" + server + "</szPathDocJustifsServeurFrm><szPathDocJustifsPortableFrm>" + laptop + "</szPathDocJustifsPortableFrm>");
            string bases = Path.Combine(a.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine, "local", "bases");
            string temps = Path.Combine(bases, "temps_coll", "ABC");
            Directory.CreateDirectory(temps);
            Directory.CreateDirectory(Path.Combine(bases, "temporaire"));
            File.WriteAllText(Path.Combine(temps, "TP_ABC.xml"), "<VALBEDOR/>");
            string list = Path.Combine(bases, "temporaire", "XmlTP.txt");
            File.WriteAllText(list, temps + "\tTP_ABC.xml\tABC\ttemps_coll\r\n");

            FormsHarness.Run(() => new TypeActionDAO(a, c).SwitchMain());

            Assert.True(File.Exists(Path.Combine(laptop, "note.pdf")));
            Assert.True(File.Exists(Path.Combine(server, "2026", "taxi.pdf")));
            Assert.True(File.Exists(Path.Combine(bases, "Cool", "cabinet", "local", "bases", "temps_coll", "ABC", "TP_ABC.xml")));
            Assert.False(File.Exists(Path.Combine(temps, "TP_ABC.xml")));
            Assert.False(File.Exists(list));
        }

        // A supporting document on both sides, edited last on the laptop: the merge keeps the
        // laptop's newer copy on both sides (the server-to-laptop pass no longer overwrites it).
        [Fact]
        public void TimeSynchronisationKeepsTheNewerSupportingDocument()
        {
            string justifs = Path.Combine(Path.GetTempPath(), "j7-" + Path.GetRandomFileName());
            string server = Path.Combine(justifs, "serveur"), laptop = Path.Combine(justifs, "portable");
            Directory.CreateDirectory(server);
            Directory.CreateDirectory(laptop);
            File.WriteAllText(Path.Combine(server, "taxi.pdf"), "old");
            File.SetLastWriteTimeUtc(Path.Combine(server, "taxi.pdf"), System.DateTime.UtcNow.AddDays(-1));
            File.WriteAllText(Path.Combine(laptop, "taxi.pdf"), "new");
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("SYNCHRO_BASES_GITEMPS", out c, "<szFileNameGenerXmlTP>XmlTP.txt</szFileNameGenerXmlTP>"
                + "<szPathDocJustifsServeurFrm>" + server + "</szPathDocJustifsServeurFrm><szPathDocJustifsPortableFrm>" + laptop + "</szPathDocJustifsPortableFrm>");

            FormsHarness.Run(() => new TypeActionDAO(a, c).SwitchMain());

            Assert.Equal("new", File.ReadAllText(Path.Combine(laptop, "taxi.pdf")));
            Assert.Equal("new", File.ReadAllText(Path.Combine(server, "taxi.pdf")));
        }

        // Storing the supporting documents of a collaborator's Doc folder skips, without a log
        // entry, its "Fiche de temps" and "Saisie des frais et debours" folders: they stay on disk
        // with their files.
        [Fact]
        public void SupportingDocumentsStorageKeepsTheFoldersItSkips()
        {
            string collabo = Path.Combine(Path.GetTempPath(), "j56-" + Path.GetRandomFileName());
            string doc = Path.Combine(collabo, "doc");
            Directory.CreateDirectory(Path.Combine(doc, "Fiche de temps"));
            File.WriteAllText(Path.Combine(doc, "Fiche de temps", "semaine.pdf"), "s");
            var (a, c) = FormsHarness.OnSite(Path.Combine(collabo, "site"));
            var ctrl = new BillingDAO.Temps.StruCtrlTempsColl(a, c) { szPathBaseCollabo = collabo, szPathBaseCollaboDoc = doc };

            c.SaisieTemps10.InsertJustificatifFMForOneCollabo(ref ctrl);

            Assert.True(File.Exists(Path.Combine(doc, "Fiche de temps", "semaine.pdf")));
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

        // Collaborator codes changed from a file (FrmMaintenanceSQL01's button): each line is
        // "old<TAB>new"; a line without both codes is recorded in the error table, a full one
        // looks the old code up before renaming it.
        [Fact]
        public void CollaboratorCodesFileIsReadLineByLine()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("MAINT_BASE_SQL01", out c);
            string file = Path.Combine(a.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine, "codes.txt");
            File.WriteAllText(file, "ABC\r\nOLD\tNEW\r\n");
            StruChgtMis chgtMis = new StruChgtMis(a, c);
            chgtMis.Initialize();
            chgtMis.RensStruFiltrePrcp01(a.strArg);
            chgtMis.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeCollaboWithFileFrm = file;
            chgtMis.strMaintSql.strSupprOneData.bDialogBoxForSuppr = false;

            FormsHarness.Run(() => Record.Exception(() => c.Collabo03.LancerChangementMultiCodesCollaborateurWithFile(ref chgtMis)));

            string log = File.ReadAllText(Path.Combine(a.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine, "local", "bases", "erreurs.log"));
            int error = log.IndexOf("AjoutEnregErreurADOWithRecordSet");
            Assert.True(error > 0 && error < log.IndexOf("Select * From Collaborateurs  Where colCodeCollabo = 'OLD'"));
        }
        // Missions moved between client files from a file (FrmChgtMisGrp01's button): each line is
        // "source<TAB>destination", a line without a tab is skipped; the destination file is
        // looked up (to be created when missing) before the source.
        [Fact]
        public void MissionFolderChangesFileIsReadLineByLine()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("TRANSFERT_MISSIONS_COMPLET", out c);
            string file = Path.Combine(a.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine, "dossiers.txt");
            File.WriteAllText(file, "NOTAB\r\nA12\tB34\r\n");
            StruChgtMis chgtMis = new StruChgtMis(a, c);
            chgtMis.Initialize();
            chgtMis.strArg = a.strArg;
            chgtMis.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeDossierWithFileFrm = file;

            FormsHarness.Run(() => Record.Exception(() => c.TransfertMissions01.LancerChangerCodeDossierMissionWithFileWithStruChgtMis(ref chgtMis)));

            string log = File.ReadAllText(Path.Combine(a.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine, "local", "bases", "erreurs.log"));
            Assert.Contains("'B34'", log);
            Assert.DoesNotContain("NOTAB", log);
        }
    }
}
