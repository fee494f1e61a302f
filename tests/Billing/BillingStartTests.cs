using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests.Billing
{
    public class BillingStartTests
    {
        // Runs the billing start CopieTableSqlSvr on an argument file naming the action code, with
        // the SQL server setting on a port of this machine where none answers; returns the site root.
        private static string RunStart(string action, string root = null, string moreArgs = "")
        {
            root = root ?? Path.Combine(Path.GetTempPath(), "b1start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "temp"));
            string arg = Path.Combine(root, "arg.xml");
            File.WriteAllText(arg, "<?xml version=\"1.0\" encoding=\"utf-8\"?><VALBEDOR><VERSION>1</VERSION>"
                + "<szTypeActionFrm>" + action + "</szTypeActionFrm><szServerNameSqlSvr>127.0.0.1</szServerNameSqlSvr>"
                + "<szDatabaseNameSqlSvr>GI</szDatabaseNameSqlSvr><szUserIdSqlSvr>sa</szUserIdSqlSvr><szPasswordSqlSvr></szPasswordSqlSvr>"
                + "<szPathCoalaRacine>" + root + "</szPathCoalaRacine><szPathCoalaTemp>" + Path.Combine(root, "temp") + "</szPathCoalaTemp>"
                + "<avszFileNameResultTestOthDatFrm>ResultTest.txt</avszFileNameResultTestOthDatFrm>" + moreArgs + "</VALBEDOR>");

            string dir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../CopieTableSqlSvr/bin/Debug/net48"));
            ProcessStartInfo psi = new ProcessStartInfo("mono", "CopieTableSqlSvr.exe /PATH_FILE_NAME_ARG_XML:" + arg)
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(psi))
            {
                process.StandardError.ReadToEndAsync();
                process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(120000));
            }
            return root;
        }

        // NEW_ENTITE: with no SQL server the job's query on Dossiers fails and lands in the
        // module's error log.
        [Fact]
        public void NewEntiteWithoutSqlServerLogsItsQueryInTheErrorLog()
        {
            string root = RunStart("NEW_ENTITE");

            string log = File.ReadAllText(Path.Combine(root, "local", "bases", "erreurs.log"));
            Assert.Contains("Select * From Dossiers", log);
        }

        // OPTIONS_ACTIVATION opens the options window, filled from the site's settings and XML files.
        [Fact]
        public void OptionsWindowOpensFromItsActionCode()
        {
            FormsHarness.Opens("FrmOptionActiv01", "chkSaisieDirecteTempsSqlServer", "Options d'activation",
                (a, c) => new BillingDAO.TypeActionDAO(a, c).SwitchMain(), "OPTIONS_ACTIVATION");
        }

        // BILLING_CHECKER asks the billing service for its last version record: FALSE in the result
        // file while none is recorded, TRUE once UPDATE_HASVERSION has recorded the version.
        [Fact]
        public void BillingCheckerWritesWhetherAVersionIsRecorded()
        {
            string root = RunStart("BILLING_CHECKER");
            string result = Path.Combine(root, "local", "bases", "temporaire", "ResultTest.txt");
            Assert.Equal("FALSE", File.ReadAllText(result).Trim());

            RunStart("UPDATE_HASVERSION", root);
            RunStart("BILLING_CHECKER", root);
            Assert.Equal("TRUE", File.ReadAllText(result).Trim());
        }

        // NO_VERSION_FRAMEWORK writes the version of the runtime it runs on in the result file.
        [Fact]
        public void VersionFrameworkWritesTheRuntimeVersion()
        {
            string root = RunStart("NO_VERSION_FRAMEWORK");

            Assert.Equal(Environment.Version.ToString(), File.ReadAllText(Path.Combine(root, "local", "bases", "temporaire", "ResultTest.txt")).Trim());
        }

        // CONTENU_REPERTOIRE_TRIE_DATE lists the files of the folder it is given in the result
        // file, oldest modification first.
        [Fact]
        public void FolderContentIsListedByModificationDate()
        {
            string root = Path.Combine(Path.GetTempPath(), "b1start-" + Guid.NewGuid().ToString("N"));
            string folder = Path.Combine(root, "contenu");
            Directory.CreateDirectory(folder);
            var now = DateTime.Now;
            foreach (var file in new[] { Tuple.Create("a.xml", 3), Tuple.Create("b.xml", 1), Tuple.Create("c.xml", 2) })
            {
                File.WriteAllText(Path.Combine(folder, file.Item1), "x");
                File.SetLastWriteTime(Path.Combine(folder, file.Item1), now.AddHours(file.Item2 - 10));
            }

            RunStart("CONTENU_REPERTOIRE_TRIE_DATE", root, "<avszPathRepertoireContenuOthDatFrm>" + folder + "</avszPathRepertoireContenuOthDatFrm>");

            Assert.Equal(new[] { "b.xml", "c.xml", "a.xml" }, File.ReadAllLines(Path.Combine(root, "local", "bases", "temporaire", "ResultTest.txt")));
        }

        // EPURER_ERREUR_TXT cleans the output of a SQL script run: the "1> 2>" line prompts are cut,
        // blank lines and the row-count and rename-warning lines are dropped, the errors stay.
        [Fact]
        public void SqlScriptOutputIsPurgedOfItsNoise()
        {
            string root = Path.Combine(Path.GetTempPath(), "b1start-" + Guid.NewGuid().ToString("N"));
            string temporaire = Path.Combine(root, "local", "bases", "temporaire");
            Directory.CreateDirectory(temporaire);
            File.WriteAllLines(Path.Combine(temporaire, "Osql.txt"), new[]
            {
                "1> 2> Msg 208, Level 16, State 1, Server SRV, Line 1", "Invalid object name 'Dossiers'.", "",
                "1> (1 row affected)", "(0 rows affected)",
                "Caution: Changing any part of an object name could break scripts and stored procedures.",
                "3> Total -> 12",
            });

            // With a user (as the host gives), the work file's name does not begin with a dot,
            // which Mono takes for a hidden file that VB's Kill will not delete.
            RunStart("EPURER_ERREUR_TXT", root, "<szUserIdCoala>USR</szUserIdCoala><avszFileNameTempoOthDatFrm>Osql.txt</avszFileNameTempoOthDatFrm>");

            Assert.Equal(new[] { "Msg 208, Level 16, State 1, Server SRV, Line 1", "Invalid object name 'Dossiers'.", "Total -> 12" },
                File.ReadAllLines(Path.Combine(temporaire, "Osql.txt")));
            Assert.Single(Directory.GetFiles(temporaire));
        }

        // RECH_MODE_IMPR_FACTURES reports how invoices are printed, from the site's Coala.Ini
        // (section GI, IMPRESSIONFACTURE, any case): here on templates, MOD.
        [Fact]
        public void InvoicePrintModeIsReadFromTheSiteSettings()
        {
            string root = Path.Combine(Path.GetTempPath(), "b1start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "local", "bin"));
            File.WriteAllText(Path.Combine(root, "local", "bin", "Coala.Ini"), "[GI]\r\nIMPRESSIONFACTURE=mod\r\n");

            RunStart("RECH_MODE_IMPR_FACTURES", root);

            Assert.Equal("MOD", File.ReadAllText(Path.Combine(root, "local", "bases", "temporaire", "ResultTest.txt")).Trim());
        }

        // ENVOI_CHGTMISSION_VERS_COOL with its two fetch steps on: the time files and the
        // mission-change acknowledgements waiting on the Cool server (the folder Cool of the local
        // bases) are moved into the site's temps and ChgtMission\AcRecChgtMiss folders; TRUE.
        [Fact]
        public void CoolExchangeFetchesTimeFilesAndAcknowledgements()
        {
            string root = Path.Combine(Path.GetTempPath(), "b1start-" + Guid.NewGuid().ToString("N"));
            string cool = Path.Combine(root, "local", "bases", "Cool", "cabinet", "local", "bases");
            Directory.CreateDirectory(Path.Combine(cool, "temps"));
            Directory.CreateDirectory(Path.Combine(cool, "ChgtMission", "AcRecChgtMiss"));
            File.WriteAllText(Path.Combine(cool, "temps", "TP_ABC.xml"), "<VALBEDOR/>");
            File.WriteAllText(Path.Combine(cool, "ChgtMission", "AcRecChgtMiss", "AcRecChgtMiss.0000042.c.xml"), "<VALBEDOR/>");

            RunStart("ENVOI_CHGTMISSION_VERS_COOL", root,
                "<bLancerRecupFileTempsXmlOnCoolFrm>1</bLancerRecupFileTempsXmlOnCoolFrm><bLancerRecupFilesArChgtMissFromCoolFrm>1</bLancerRecupFilesArChgtMissFromCoolFrm>");

            Assert.Equal("TRUE", File.ReadAllText(Path.Combine(root, "local", "bases", "temporaire", "ResultTest.txt")).Trim());
            Assert.True(File.Exists(Path.Combine(root, "local", "bases", "temps", "TP_ABC.xml")));
            Assert.True(File.Exists(Path.Combine(root, "local", "bases", "ChgtMission", "AcRecChgtMiss", "AcRecChgtMiss.0000042.c.xml")));
            Assert.Empty(Directory.GetFiles(cool, "*", SearchOption.AllDirectories));
        }
    }
}
