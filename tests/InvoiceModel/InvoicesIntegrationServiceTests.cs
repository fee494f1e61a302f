/*
 * Runs the invoice import over a folder of mixed files, with the site's database directory pointed
 * at a fresh temporary folder. Accepted invoices are added to the given InvoicesService and moved,
 * each with a JSON log, into the site's Traites import folder. Unreadable invoices go with their
 * log to Rejetes, while files of other kinds stay in the input folder.
 */
using System.IO;
using System.Linq;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Model.Site;
using CalneLia.Tools.Invoice.Model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.InvoiceModel
{
    /// <summary>Import of a folder of invoice files into the site's invoices.</summary>
    public class InvoicesIntegrationServiceTests
    {
        /// <summary>
        /// For example, Imports(site, "Traites") gives the folders local, bases, factures, imports
        /// and Traites under site.
        /// </summary>
        private static string Imports(string site, string folder) => Path.Combine(site, "local", "bases", "factures", "imports", folder);

        [Fact]
        public void InvoicesProcess_ImportsUblCiiAndFacturXAndFilesThemUnderTraites()
        {
            string site = Samples.NewFolder();
            string input = Samples.NewFolder();
            // The site returned by _LeSite is pointed at this test's folder, so everything the
            // import writes lands under it.
            SiteCoala.siteCoalaClass._LeSite().Database.Directory = new DirectoryInfo(site);
            File.WriteAllText(Path.Combine(input, "a.xml"), Samples.Ubl);
            File.WriteAllText(Path.Combine(input, "b.xml"), Samples.Cii);
            // c.pdf embeds the same CII document as b.xml, which is why FA-CII-1 is expected
            // twice.
            Samples.WriteFacturX(Path.Combine(input, "c.pdf"), Samples.Cii);
            File.WriteAllText(Path.Combine(input, "e.txt"), "not an invoice");
            var invoices = new InvoicesService();

            int count = new InvoicesIntegrationService(invoices, null).InvoicesProcess(input);

            // Three files import (a, b and c); e.txt is neither counted nor moved.
            Assert.Equal(3, count);
            Assert.Equal(new[] { "FA-CII-1", "FA-CII-1", "FA-UBL-1" }, invoices.Invoices.Select(i => i.Number).OrderBy(n => n));
            Assert.Equal(new[] { "a.log", "a.xml", "b.log", "b.xml", "c.log", "c.pdf" }, Directory.GetFiles(Imports(site, "Traites")).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(new[] { "e.txt" }, Directory.GetFiles(input).Select(Path.GetFileName));
            JObject log = JObject.Parse(File.ReadAllText(Path.Combine(Imports(site, "Traites"), "a.log")));
            Assert.Equal("0", (string)log["Result"]);
            // The import also writes a task configuration whose archive for failed files is the
            // Rejetes folder.
            JObject task = JObject.Parse(File.ReadAllText(Path.Combine(site, "local", "bin", "http", "tasks", "afe.config")));
            Assert.Equal(Imports(site, "Rejetes"), (string)task["archive"]["failedDirectory"]);
        }

        [Fact]
        public void InvoicesProcess_FilesUnreadableInvoicesUnderRejetes()
        {
            string site = Samples.NewFolder();
            string input = Samples.NewFolder();
            SiteCoala.siteCoalaClass._LeSite().Database.Directory = new DirectoryInfo(site);
            Samples.WriteFacturX(Path.Combine(input, "noxml.pdf"), "<other/>");
            File.WriteAllText(Path.Combine(input, "unknown.xml"), "<note/>");
            // The text 720.00 occurs once, as the grand total, so replacing it with words leaves a
            // well-formed CII whose amount cannot be read.
            File.WriteAllText(Path.Combine(input, "badamount.xml"), Samples.Cii.Replace("720.00", "sept cent vingt"));

            int count = new InvoicesIntegrationService(new InvoicesService(), null).InvoicesProcess(input);

            Assert.Equal(0, count);
            // All three rejected files leave the input folder, and none is counted.
            Assert.Empty(Directory.GetFiles(input));
            string rejected = Imports(site, "Rejetes");
            Assert.Equal("2", (string)JObject.Parse(File.ReadAllText(Path.Combine(rejected, "noxml.log")))["Result"]);
            Assert.Equal("Impossible d'extraire le fichier Factur-X", (string)JObject.Parse(File.ReadAllText(Path.Combine(rejected, "noxml.log")))["Output"]);
            Assert.StartsWith("Le type de facture du fichier unknown.xml", (string)JObject.Parse(File.ReadAllText(Path.Combine(rejected, "unknown.log")))["Output"]);
            Assert.StartsWith("Erreur de mapping de la facture CII", (string)JObject.Parse(File.ReadAllText(Path.Combine(rejected, "badamount.log")))["Output"]);
        }
    }
}
