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
        private static string RunStart(string action, string root = null)
        {
            root = root ?? Path.Combine(Path.GetTempPath(), "b1start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "temp"));
            string arg = Path.Combine(root, "arg.xml");
            File.WriteAllText(arg, "<?xml version=\"1.0\" encoding=\"utf-8\"?><VALBEDOR><VERSION>1</VERSION>"
                + "<szTypeActionFrm>" + action + "</szTypeActionFrm><szServerNameSqlSvr>127.0.0.1</szServerNameSqlSvr>"
                + "<szDatabaseNameSqlSvr>GI</szDatabaseNameSqlSvr><szUserIdSqlSvr>sa</szUserIdSqlSvr><szPasswordSqlSvr></szPasswordSqlSvr>"
                + "<szPathCoalaRacine>" + root + "</szPathCoalaRacine><szPathCoalaTemp>" + Path.Combine(root, "temp") + "</szPathCoalaTemp>"
                + "<avszFileNameResultTestOthDatFrm>ResultTest.txt</avszFileNameResultTestOthDatFrm></VALBEDOR>");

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
    }
}
