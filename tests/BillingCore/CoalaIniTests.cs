/*
 * Exercises the INI access of CoalaIni and IniFileCore against real files in a throwaway site
 * folder. NewSite gives each test its own root with local\bin created. It also returns the path of
 * that folder with a trailing backslash, so file names can be appended directly. The tests write
 * INI text, read it back through the classes, and check the file content after writes.
 */
using System.IO;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.FileCopier;
using Xunit;

namespace Tests.BillingCore
{
    public class CoalaIniTests
    {
        private static CoalaIni NewSite(out string localBin)
        {
            // Inside its own folder: the Windows paths the code builds become names in this folder.
            string site = Path.Combine(Path.GetTempPath(), "CoalaIni-" + Path.GetRandomFileName(), "site");
            Directory.CreateDirectory(Path.Combine(site, "local", "bin"));
            // CoalaIni and CopyLibraries get the same settings object, so the root set here is the
            // one CoalaIni builds its paths from.
            DatasCopyFilesOdbcVALBEDOR datas = new DatasCopyFilesOdbcVALBEDOR { PathCoalaRacine = site };
            CoalaIni coalaIni = new CoalaIni(datas, new CopyLibraries(datas));
            // The code builds Windows paths (root\local\bin\Coala.Ini): the files go where it looks.
            localBin = coalaIni.szPathCoalaIniLocalBin() + "\\";
            return coalaIni;
        }

        [Fact]
        public void ReadsAndWritesCoalaIniAndServicesWebIni()
        {
            CoalaIni coalaIni = NewSite(out string localBin);
            File.WriteAllText(localBin + "Coala.Ini", "[GI]\r\nGENERERPDFFACTURE=PDF\r\n[services_web]\r\nactivation=1\r\n");
            File.WriteAllText(localBin + "servicesWeb.ini", "[services_web]\r\nserveur_authentification = 127.0.0.1:8080\r\n");

            Assert.Equal("PDF", coalaIni.GetContentEntryGENERERPDFFACTURE());
            Assert.True(coalaIni.bServicesWebActivesOnCoala());
            Assert.Equal("127.0.0.1:8080", coalaIni.szRechServeurServicesWeb());

            // Writes true into the GI section; the check below shows it is stored as 1 and read
            // back as true.
            Assert.True(coalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "SHOWALLOPTIONS", true, false));
            Assert.True(coalaIni.GetContentEntrySHOWALLOPTIONS());
            Assert.Contains("SHOWALLOPTIONS=1", File.ReadAllText(localBin + "Coala.Ini"));
        }

        [Fact]
        public void IniFileCoreTrimsValuesAndNeverCreatesTheFile()
        {
            NewSite(out string localBin);
            string path = localBin + "Coala.Ini";
            File.WriteAllText(path, "[GI]\r\nDEVISE=EUR\r\n[Other]\r\nA=1\r\n");
            IniFileCore ini = new IniFileCore(path);

            // The padded value is stored trimmed and added at the end of the GI section, before
            // [Other], leaving the other lines as they were.
            ini.IniWriteValue("GI", "PAYS", "  FR ");
            Assert.Equal(new[] { "[GI]", "DEVISE=EUR", "PAYS=FR", "[Other]", "A=1" }, File.ReadAllLines(path));
            Assert.Equal("FR", ini.IniReadValue("GI", "PAYS"));
            // The default is trimmed too: " dflt" comes back as "dflt".
            Assert.Equal("dflt", ini.IniReadValue("GI", "Missing", " dflt"));

            // A missing file is never created by a write, and reads as the default.
            IniFileCore missing = new IniFileCore(path + ".none");
            missing.IniWriteValue("GI", "X", "1");
            Assert.False(File.Exists(path + ".none"));
            Assert.Equal("dflt", missing.IniReadValue("GI", "X", "dflt"));
            // The failed access leaves a message in ExceptionCopyMessage instead of throwing.
            Assert.NotNull(missing.ExceptionCopyMessage);
        }
    }
}
