/*
 * Runs the Factur-X check on a throwaway site whose Coala.Ini holds only the country code, then
 * reads the JSON result file the generator writes. Run builds the settings, writes that INI in
 * local\bin and returns the parsed result. The two tests compare a French and a Belgian code.
 */
using System.IO;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.FileCopier;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.BillingCore
{
    public class FacturXGeneratorTests
    {
        private static JObject Run(string codePays)
        {
            // Inside its own folder: the Windows paths the code builds become names in this folder.
            string site = Path.Combine(Path.GetTempPath(), "FacturX-" + Path.GetRandomFileName(), "site");
            Directory.CreateDirectory(Path.Combine(site, "local", "bin"));
            DatasCopyFilesOdbcVALBEDOR datas = new DatasCopyFilesOdbcVALBEDOR
            {
                PathCoalaRacine = site,
                PathTemporaryFiles = Path.Combine(site, "tmp"),
                PathLocalBases = site,
                RepertoireTempCoalaFrm = Path.Combine(site, "tmp"),
                UserIDCoala = "USR"
            };
            // CODE_PAYS in the Configuration section is the only setting that differs between the
            // tests.
            File.WriteAllText(new CoalaIni(datas, new CopyLibraries(datas)).szPathCoalaIniLocalBin() + "\\Coala.Ini",
                "[Configuration]\r\nCODE_PAYS=" + codePays + "\r\n");
            // The result folder is not created here, so the file exists only if the generator
            // writes it, creating the folder itself.
            string json = Path.Combine(site, "result", "facturx.json");

            new FacturXGenerator(datas, EnumOriginTraitementFacturX.ProductionFacturesNormeFacturX, json).OpenTraitementsFactureElectronique();

            return JObject.Parse(File.ReadAllText(json));
        }

        [Fact]
        public void WritesItsResultWhenTheWorkstationProbesFail()
        {
            // FR passes the country check, yet IsResultOk stays false because the workstation
            // checks fail on this machine.
            JObject result = Run("FR");

            Assert.True((bool)result["PaysEstCompatibleFactureElectro"]);
            Assert.False((bool)result["IsResultOk"]);
            Assert.False((bool)result["EstCompatibleAmyUni"]);
        }

        [Fact]
        public void ACountryOutsideFactorXGivesItsMessage()
        {
            JObject result = Run("BE");

            Assert.False((bool)result["PaysEstCompatibleFactureElectro"]);
            Assert.False((bool)result["IsResultOk"]);
            // For an unsupported country, the information text is that country message.
            Assert.Equal((string)result["MessErreurCodePaysNonValidePourFactureX"], (string)result["InformationsFacturX"]);
        }
    }
}
