using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests.Billing
{
    public class BillingStartTests
    {
        // The billing start CopieTableSqlSvr on an argument file naming NEW_ENTITE: with no SQL
        // server on 127.0.0.1 the job's query on Dossiers fails and lands in the module's error log.
        [Fact]
        public void NewEntiteWithoutSqlServerLogsItsQueryInTheErrorLog()
        {
            string root = Path.Combine(Path.GetTempPath(), "b1start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "temp"));
            string arg = Path.Combine(root, "arg.xml");
            File.WriteAllText(arg, "<?xml version=\"1.0\" encoding=\"utf-8\"?><VALBEDOR><VERSION>1</VERSION>"
                + "<szTypeActionFrm>NEW_ENTITE</szTypeActionFrm><szServerNameSqlSvr>127.0.0.1</szServerNameSqlSvr>"
                + "<szDatabaseNameSqlSvr>GI</szDatabaseNameSqlSvr><szUserIdSqlSvr>sa</szUserIdSqlSvr><szPasswordSqlSvr></szPasswordSqlSvr>"
                + "<szPathCoalaRacine>" + root + "</szPathCoalaRacine><szPathCoalaTemp>" + Path.Combine(root, "temp") + "</szPathCoalaTemp></VALBEDOR>");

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

            string log = File.ReadAllText(Path.Combine(root, "local", "bases", "erreurs.log"));
            Assert.Contains("Select * From Dossiers", log);
        }
    }
}
