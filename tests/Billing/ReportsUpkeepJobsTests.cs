using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BillingDAO;
using BillingDAO.Libraries;
using Xunit;

namespace Tests.Billing
{
    // The reports, client-file and database-upkeep jobs of BillingDAO run from their action
    // codes (TypeActionDAO.SwitchMain, as CopieTableSqlSvr starts them). No SQL Server answers on
    // 127.0.0.1: a job's SQL steps end in the code's own error path (erreurs.log, FALSE).
    internal static class UpkeepJob
    {
        /// <summary>Runs the action code as the billing start does; returns the site root.</summary>
        public static string Run(string action, out Exception error, out List<SeenForm> seen, string moreXml = "")
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start(action, out c, "<szUserIdCoala>USR</szUserIdCoala><avszFileNameResultTestOthDatFrm>ResultTest.txt</avszFileNameResultTestOthDatFrm>" + moreXml);
            Exception thrown = null;
            seen = FormsHarness.Run(() => thrown = Record.Exception(() => new TypeActionDAO(a, c).SwitchMain()));
            error = thrown;
            return a.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine;
        }

        public static string Log(string root)
        {
            string log = Path.Combine(root, "local", "bases", "erreurs.log");
            return File.Exists(log) ? File.ReadAllText(log) : "";
        }

        /// <summary>The job reached the server, its failure is logged, and anything it threw after
        /// came from going on with the closed base (ADODB's closed-object errors).</summary>
        public static void EndsInTheErrorLog(string action, string logged = "System.Data.SqlClient", string moreXml = "")
        {
            Exception error;
            List<SeenForm> seen;
            string root = Run(action, out error, out seen, moreXml);
            Assert.Contains(logged, Log(root));
            Assert.True(error == null || error.StackTrace.Contains("at ADODB."), error?.ToString());
        }
    }

    public class ReportJobsTests
    {
        // The TGI, budget and site-time reports fill their temporary tables from the base first.
        [Theory]
        [InlineData("CALCULER_ELTS_TRU01")]
        [InlineData("CALCULER_ELTS_EXCO01")]
        [InlineData("CALCULER_ELTS_EXCO02")]
        [InlineData("CALCULER_ELTS_EXCO03")]
        [InlineData("CALCULER_ELTS_EXCO04")]
        [InlineData("CALCULER_ELTS_EXCO05")]
        [InlineData("CALCULER_ELTS_EXCO08")]
        [InlineData("CALCULER_ELTS_EXCO09")]
        [InlineData("CALCULER_ELTS_EXCO10")]
        [InlineData("CALCULER_ELTS_EXCO11")]
        [InlineData("CALCULER_ELTS_EXCO13")]
        [InlineData("CALCULER_ELTS_EXCO14")]
        [InlineData("CALCULER_ELTS_EXCO15")]
        [InlineData("CALCULER_ELTS_EXCO16")]
        [InlineData("CALCULER_ELTS_EXCO17")]
        [InlineData("CALCULER_ELTS_EXCO18")]
        [InlineData("CALCULER_ELTS_EXCO19")]
        [InlineData("CALCULER_ELTS_EXCO20")]
        [InlineData("CALCULER_ELTS_EXCO21")]
        [InlineData("CALCULER_ELTS_EXCO22")]
        [InlineData("CALCULER_ELTS_EXCO23")]
        [InlineData("CALCULER_ELTS_EXCO24")]
        [InlineData("CALCULER_ELTS_EXCO25")]
        [InlineData("CALCULER_ELTS_EXCO26")]
        [InlineData("CALCULER_ELTS_EXCO27")]
        [InlineData("CALCULER_ELTS_EXCO28")]
        [InlineData("CALCULER_ELTS_EXCO47")]
        [InlineData("IMPR_ETAT_PERFORMANCES")]
        [InlineData("TEMPS_DU_SITE")]
        [InlineData("IMPR_FRAISMISSION")]
        [InlineData("IMPR_LISTE_BULI")]
        [InlineData("EDITER_ELTS_FACTU_TPFMFD")]
        [InlineData("EDITER_LISTE_DOSSIERS01")]
        [InlineData("EDITER_LISTE_DOSSIERS03")]
        [InlineData("EDITER_LISTE_FACTURES01")]
        [InlineData("EDITER_LISTE_JODEFAC01")]
        [InlineData("CALCULER_ELTS_EXCO12")]
        [InlineData("CALCULER_ELTS_EXCO48")]
        [InlineData("CALCULER_ELTS_TBA01")]
        public void ReportReachesTheServerAndLogsItsFailure(string action)
        {
            UpkeepJob.EndsInTheErrorLog(action);
        }

        // These two need their filter: the budget period, the kind of expert-space report.
        [Theory]
        [InlineData("CALCULER_ELTS_EXCO07", "<vDateDebut>01/01/2024</vDateDebut><vDateFin>31/12/2024</vDateFin>")]
        [InlineData("CALCULER_ELTS_EXCO39", "<viGrpEtatSortieFrm>1</viGrpEtatSortieFrm>")]
        public void FilteredReportReachesTheServerAndLogsItsFailure(string action, string filter)
        {
            UpkeepJob.EndsInTheErrorLog(action, "System.Data.SqlClient", filter);
        }

        // The prospects list opens the base with the fatal flag: with no server the program ends
        // after logging it, so it runs in its own CopieTableSqlSvr process.
        [Fact]
        public void ProspectListEndsTheProgramAfterLoggingTheServerFailure()
        {
            string root = Path.Combine(Path.GetTempPath(), "b9start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            string arg = Path.Combine(root, "arg.xml");
            File.WriteAllText(arg, "<?xml version=\"1.0\" encoding=\"utf-8\"?><VALBEDOR><VERSION>1</VERSION><szTypeActionFrm>EDITER_LISTE_DOSSIERS02</szTypeActionFrm>"
                + "<szServerNameSqlSvr>" + FormsHarness.SqlServer + "</szServerNameSqlSvr><szDatabaseNameSqlSvr>GI</szDatabaseNameSqlSvr><szUserIdSqlSvr>sa</szUserIdSqlSvr>"
                + "<szPathCoalaRacine>" + root + "</szPathCoalaRacine><szPathCoalaTemp>" + root + "</szPathCoalaTemp></VALBEDOR>");
            string dir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../CopieTableSqlSvr/bin/Debug/net48"));
            var psi = new ProcessStartInfo("mono", "CopieTableSqlSvr.exe /PATH_FILE_NAME_ARG_XML:" + arg) { WorkingDirectory = dir, UseShellExecute = false };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(psi))
                Assert.True(process.WaitForExit(120000));

            Assert.Contains("System.Data.SqlClient", UpkeepJob.Log(root));
        }

        // The activity list of a mission asks first where the report goes (as the mission list
        // does, in FormsAtoFTests).
        [Fact]
        public void ActivityListAsksForTheOutput()
        {
            FormsHarness.Opens("FrmChoixEtatSortie01", null, "Choix de la sortie", (a, c) => new TypeActionDAO(a, c).SwitchMain(), "IMPR_LSTACT_ONEMISS_PRIBEREL_ONEDOSS");
        }

        // The regrouped portfolio report (entity, billing group, manager, as the TGI budgets fill
        // sets them): level n selects and groups on the first n fields, each once, no empty slot.
        [Fact]
        public void RegroupedPortfolioListsEachGroupingFieldOnce()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("CALCULER_ELTS_EXCO01", out c);
            var portef = new BillingDAO.ConstantsTypes.StruPortefClient(a, c);
            portef.Initialize();
            c.Tgi04.MettreFauxRuptureStruPortefClient(ref portef);
            foreach (string field in new[] { "tpiCodeEntite", "tpiCodeGroupe", "tpiCodeResponsableDossier" })
                c.Tgi04.AddOneElementInTabFieldsRegrpForTpi(ref portef, field, (int)BillingDAO.ConstantsTypes.EnumTriTpi.Tpi_Asc, true, true);

            int lastLevel = portef.lNbFieldsRegrpForTpi;
            Assert.Equal("tpiCodeEntite, tpiCodeGroupe, tpiCodeResponsableDossier", c.Tgi04.szRenvListeFieldsRegrpTpi(ref portef, ref lastLevel));
            int firstLevel = 1;
            Assert.Equal("tpiCodeEntite", c.Tgi04.szRenvListeFieldsRegrpTpi(ref portef, ref firstLevel));
        }
    }

    public class UpkeepJobsTests
    {
        // Client files, quotes, GUID repairs, base comparison and upkeep: their SQL steps end in
        // the error log (the SQL service checks in Mono's ServiceController, which has none).
        [Theory]
        [InlineData("ARCH_DESARCH_DOSS_GRPDOSS", "System.Data.SqlClient")]
        [InlineData("MAJ_NO_ORDRE_REGLES_MIS_MOD", "System.Data.SqlClient")]
        [InlineData("DEVIS_PRESENTATION_WORD", "System.Data.SqlClient")]
        [InlineData("CORR_GUID_WITH_BASESQLSVRBIS", "System.Data.SqlClient")]
        [InlineData("CORR_LIGNES_PRODUCTION", "System.Data.SqlClient")]
        [InlineData("TRANSFERT_ERREUR_FILE_TXT", "System.Data.SqlClient")]
        [InlineData("COMPARER_BASESSQL_FORFUSION", "System.Data.SqlClient")]
        [InlineData("FUSIONNER_BASESSQL", "System.Data.SqlClient")]
        [InlineData("EMPLACEMENT_DATAS_SQL", "System.Data.SqlClient")]
        [InlineData("SYNCHRO_BASE_SERVEUR_VERS_PORTABLE", "System.Data.SqlClient")]
        [InlineData("SYNCHRO_BASE_PORTABLE_VERS_SERVEUR", "System.Data.SqlClient")]
        [InlineData("RECONSTRUCT_INDEXES_DATABASE_GI", "ServiceController")]
        [InlineData("UPDATE_STATISTICS_DATABASE_GI", "ServiceController")]
        [InlineData("TRUNCATE_TEMPORARIES_TABLES_DATABASE_GI", "ServiceController")]
        [InlineData("TRUNCATE_LOG_DATABASE_GI", "ServiceController")]
        public void ReachesTheServerAndLogsItsFailure(string action, string logged)
        {
            UpkeepJob.EndsInTheErrorLog(action, logged);
        }

        // Logins, structure update, backup, attach/detach/restore: FALSE in the result file (the
        // old save-and-update job only answers TRUE).
        [Theory]
        [InlineData("MAJ_SAUVER_BASE_SQL", "", "TRUE")]
        [InlineData("MAJ_ENREG_ONEUSERWINDOWS_FOR_SERVEUR", "", "FALSE")]
        [InlineData("MAJ_ENREG_CURRENTUSERWINDOWS_FOR_SERVEUR", "", "FALSE")]
        [InlineData("SUPPR_ENREG_USERWINDOWS_FOR_SERVEUR", "", "FALSE")]
        [InlineData("MAJ_STRU_BASE_SQL", "<abNewLifeFlagMajStruBaseOthDatFrm>1</abNewLifeFlagMajStruBaseOthDatFrm>", "FALSE")]
        [InlineData("BACKUP_DB_SQL", "", "FALSE")]
        [InlineData("DETACH_DB_SQL", "", "FALSE")]
        [InlineData("ATTACH_DB_SQL", "", "FALSE")]
        [InlineData("RESTORE_DB_SQL", "", "FALSE")]
        public void WritesItsResultInTheResultFile(string action, string moreXml, string result)
        {
            Exception error;
            List<SeenForm> seen;
            string root = UpkeepJob.Run(action, out error, out seen, moreXml);
            Assert.Null(error);
            Assert.Equal(result, File.ReadAllText(Path.Combine(root, "local", "bases", "temporaire", "ResultTest.txt")).Trim());
        }

        // Without the installation's flag the structure jobs refuse to start and say why.
        [Theory]
        [InlineData("MAJ_STRU_BASE_SQL")]
        [InlineData("DROP_DATABASE_GI")]
        [InlineData("MAJ_MODIFY_IDENTIF_SQL_FOR_SERVEUR")]
        [InlineData("MAINTENANCE_BASESQL_SERVEUR")]
        [InlineData("MAJ_INSTALL_SQL_FOR_SERVEUR")]
        [InlineData("INSTALL_AUTRE_INSTANCE_SQL_PORTABLE")]
        [InlineData("CORR_GUID_PRODUCTION_PAQUETS")]
        public void StructureJobsRefuseAnIncompleteInstallation(string action)
        {
            Exception error;
            List<SeenForm> seen;
            string root = UpkeepJob.Run(action, out error, out seen);
            Assert.Null(error);
            Assert.Empty(seen);
            Assert.Contains("Traitement impossible", UpkeepJob.Log(root));
        }

        // The base settings ask for confirmation first; refused, nothing reaches the server.
        [Theory]
        [InlineData("ACTIVE_AUTOSHRINK_DATABASE_GI", "Activer la réduction automatique")]
        [InlineData("DESACTIVE_AUTOSHRINK_DATABASE_GI", "Désactiver la réduction automatique")]
        [InlineData("DESACTIVE_AUTOCLOSE_DATABASE_GI", "Désactiver la fermeture automatique")]
        [InlineData("DESACTIVE_ACCESS_SINGLE_USER_DATABASE_GI", "Désactiver l'accès exclusif")]
        [InlineData("ACTIVE_OPENROWSET_OPENDATASOURCE_DATABASE_GI", "Sage Gestion Cabinet Experts")]
        [InlineData("UPDATE_COMPATIBILITY_LEVEL", "Niveau de compatibilité de la base GI")]
        [InlineData("OPTIMIZE_LENGHT_FILE_LOG_DATABASE_GI", "Optimiser la taille du journal")]
        public void BaseSettingsAskForConfirmation(string action, string title)
        {
            Exception error;
            List<SeenForm> seen;
            string root = UpkeepJob.Run(action, out error, out seen);
            Assert.Null(error);
            Assert.StartsWith(title, seen.First().Text);
            Assert.DoesNotContain("System.Data.SqlClient", UpkeepJob.Log(root));
        }

        // Confirmed (every message box answered yes), they check the SQL service (which Mono's
        // ServiceController cannot list: logged) and go to the server.
        [Theory]
        [InlineData("ACTIVE_AUTOSHRINK_DATABASE_GI")]
        [InlineData("DESACTIVE_AUTOSHRINK_DATABASE_GI")]
        [InlineData("DESACTIVE_AUTOCLOSE_DATABASE_GI")]
        [InlineData("DESACTIVE_ACCESS_SINGLE_USER_DATABASE_GI")]
        [InlineData("ACTIVE_OPENROWSET_OPENDATASOURCE_DATABASE_GI")]
        [InlineData("UPDATE_COMPATIBILITY_LEVEL")]
        [InlineData("OPTIMIZE_LENGHT_FILE_LOG_DATABASE_GI")]
        public void BaseSettingsConfirmedReachTheServer(string action)
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start(action, out c, "<szUserIdCoala>USR</szUserIdCoala>");
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (box == null || !answered.Add(box)) return;
                Button button = MireVan.EInvoicingTests.All(box).OfType<Button>().FirstOrDefault(b => new[] { "Yes", "Oui", "OK" }.Contains(b.Text.Replace("&", "")));
                box.BeginInvoke((MethodInvoker)(() => { if (button != null) button.PerformClick(); else box.Close(); }));
            };
            timer.Start();
            try { new TypeActionDAO(a, c).SwitchMain(); }
            finally { timer.Dispose(); }

            string log = UpkeepJob.Log(a.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine);
            Assert.Contains("ServiceController", log);
            Assert.Contains("System.Data.SqlClient", log);
        }

        // Closing the disconnected time entry: in disconnected mode the time files older than 150
        // days are deleted from temps_site and temps (and their subfolders); newer ones stay.
        [Fact]
        public void ClosingTimeEntryDeletesTimeFilesOlderThan150Days()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("DEL_FILES_FERMETURE_SAISIETPS", out c, "<bModeDeconnecte>1</bModeDeconnecte>");
            string bases = Path.Combine(a.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine, "local", "bases");
            string[] files = { Path.Combine(bases, "temps_site", "old.xml"), Path.Combine(bases, "temps_site", "new.xml"),
                Path.Combine(bases, "temps", "ABC", "old.xml"), Path.Combine(bases, "temps", "new.xml") };
            foreach (string file in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, "<VALBEDOR/>");
                File.SetLastWriteTime(file, Path.GetFileName(file) == "old.xml" ? DateTime.Now.AddDays(-200) : DateTime.Now.AddDays(-100));
            }

            Assert.Empty(FormsHarness.Run(() => new TypeActionDAO(a, c).SwitchMain()));
            Assert.Equal(new[] { false, true, false, true }, files.Select(File.Exists));
        }

        // Deleting the useless temporary files: with no base to forbid it (the master base does
        // not open), the site's temporary, collaborator-time and saved-time files older than a
        // week go, subfolders of the saved times included; recent ones stay.
        [Fact]
        public void UselessTemporaryFilesAreDeleted()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("DELETE_FILES_INUTILES", out c);
            string bases = Path.Combine(a.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine, "local", "bases");
            string[] files = { Path.Combine(bases, "temporaire", "old.txt"), Path.Combine(bases, "temporaire", "new.txt"),
                Path.Combine(bases, "temps_coll", "old.xml"), Path.Combine(bases, "temps_coll", "new.xml"),
                Path.Combine(bases, "SauveTemps", "ABC", "old.xml") };
            foreach (string file in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, "x");
                File.SetLastWriteTime(file, file.Contains("old.") ? DateTime.Now.AddDays(-10) : DateTime.Now);
            }

            FormsHarness.Run(() => new TypeActionDAO(a, c).SwitchMain());

            Assert.Equal(new[] { false, true, false, true, false }, files.Select(File.Exists));
        }
    }
}
