using System.IO;
using System.Linq;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.Billing
{
    public class ModelesFactureTests
    {
        // Invoice templates: the list handed to the layout designer holds the local templates,
        // then the global ones whose name no local template takes; empty files and non-XML files
        // are left out.
        [Fact]
        public void TemplateListPrefersLocalTemplatesAndSkipsEmptyFiles()
        {
            string site = Path.Combine(Path.GetTempPath(), "ModelesFacture-" + Path.GetRandomFileName(), "site");
            var (a, c) = FormsHarness.OnSite(site);
            string local = c.CoalaIni.szPathLocalModelesGi2Factures();
            string global = c.CoalaIni.szPathGlobalModelesGi2Factures();
            Directory.CreateDirectory(local);
            Directory.CreateDirectory(global);
            // The code lists the folder, then reaches each file by a Windows join (folder + "\\" +
            // name): without MONO_IOMAP both are distinct paths here, so each file is written at both.
            void Write(string folder, string name, string text)
            {
                File.WriteAllText(Path.Combine(folder, name), text);
                File.WriteAllText(folder + "\\" + name, text);
            }
            Write(local, "Standard.xml", "<modele/>");
            Write(global, "standard.xml", "<modele/>");
            Write(global, "Detail.xml", "<modele/>");
            Write(global, "Vide.xml", "");
            Write(global, "Notes.txt", "x");
            var impr = new StruImprFactures(a, c);
            impr.Initialize();
            impr.strArg = a.strArg;

            Assert.True(c.ImprFact09.LancerGenerationFileJsonListeModelesFacture(ref impr, EnumEndPrgException.No));

            JObject list = JObject.Parse(File.ReadAllText(impr.strFactureXml.szPathFileNameListeModelesJson));
            JToken[] modeles = list["$resources"].ToArray();
            Assert.Equal(new[] { "Standard", "Detail" }, modeles.Select(m => (string)m["$key"]));
            Assert.Equal(local + "\\Standard.xml", (string)modeles[0]["file"]);
            Assert.Equal("/sdata/coalascript/PilDev/Facture/modeles('Detail')", (string)modeles[1]["$url"]);
            Assert.Equal(2, (int)list["$totalResults"]);
        }
    }
}
