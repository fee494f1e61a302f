/*
 * Drives the invoice-model tool on temporary folders. It covers three steps: writing one XML class
 * descriptor per invoice model class, writing the designer configuration and template list for a
 * designer run and for a printer run, and serialising a mapped CII invoice to JSON. Each test
 * builds its inputs with Samples and calls one writer. It then reads the written files back with
 * LINQ to XML or Json.NET and checks selected elements.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using CalneLia.SmartTransactionsService.Adapter;
using CalneLia.Tools.Invoice.Model;
using CalneLia.Tools.Invoice.Model.Descriptors;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.InvoiceModel
{
    /// <summary>The files the invoice-model tool writes for the invoice designer.</summary>
    public class InvoiceModelToolTests
    {
        [Fact]
        public void CreateFilesXml_WritesOneDescriptorPerModelClass()
        {
            string folder = Path.Combine(Samples.NewFolder(), "Classes");

            // NewFolder creates only the parent, so CreateFilesXml is expected to create the
            // Classes folder itself.
            new XmlDescription(folder).CreateFilesXml();

            // The names are sorted before comparing, since GetFiles returns no set order.
            Assert.Equal(
                new[] { "Address", "Invoice", "InvoiceLine", "MonetaryTotal", "Party", "PartyIdentification", "PartyName", "TaxSubtotal" },
                Directory.GetFiles(folder).Select(Path.GetFileNameWithoutExtension).OrderBy(n => n));
            XElement invoice = XDocument.Load(Path.Combine(folder, "Invoice.Xml")).Root;
            Assert.Equal("Invoice", (string)invoice.Attribute("superClasse"));
            // The members sit two Tiroir levels below the root.
            XElement drawer = invoice.Element("Tiroir").Element("Tiroir");
            // A list member names its item class and an object member names its class. Single
            // requires exactly one Lines, while First tolerates several SupplierParty entries.
            Assert.Equal("InvoiceLine", (string)drawer.Elements("VariableListe").Single(e => (string)e.Attribute("nom") == "Lines").Attribute("classe"));
            Assert.Equal("Party", (string)drawer.Elements("VariableObjet").First(e => (string)e.Attribute("nom") == "SupplierParty").Attribute("classe"));
            // Only the element name is checked here: IssueDate must map to VariableDate.
            Assert.Equal("VariableDate", drawer.Elements().Single(e => (string)e.Attribute("nom") == "IssueDate").Name.LocalName);
            // A money attribute turns a decimal into a VariableMoney; a plain decimal stays VariableReelle.
            XElement line = XDocument.Load(Path.Combine(folder, "InvoiceLine.Xml")).Root.Element("Tiroir").Element("Tiroir");
            Assert.Equal("Prix unitaire", (string)line.Element("VariableMoney").Attribute("intitule"));
            Assert.Equal("Quantity", (string)line.Element("VariableReelle").Attribute("nom"));
        }

        [Fact]
        public void WriteConfigXmlModelisationFacture_WritesConfigAndTemplateList()
        {
            string root = Samples.NewFolder();
            string descriptors = Path.Combine(root, "Classes");
            string local = Path.Combine(root, "local");
            string global = Path.Combine(root, "global");
            Directory.CreateDirectory(descriptors);
            Directory.CreateDirectory(local);
            Directory.CreateDirectory(global);
            // These descriptors are empty, so the class tags checked below can only come from
            // their file names.
            File.WriteAllText(Path.Combine(descriptors, "Invoice.Xml"), "<Classe/>");
            File.WriteAllText(Path.Combine(descriptors, "Party.Xml"), "<Classe/>");
            // Facture.xml here and facture.xml in the global folder differ only by case, and
            // Notes.XML has an upper-case extension.
            File.WriteAllText(Path.Combine(local, "Facture.xml"), "<local/>");
            File.WriteAllText(Path.Combine(global, "facture.xml"), "<global/>");
            File.WriteAllText(Path.Combine(global, "Avoir.xml"), "<global/>");
            File.WriteAllText(Path.Combine(global, "Notes.XML"), "<global/>");
            // Designer mode with full rights and PDF output is expected to give an Open mode with
            // Full permission, an output path and no print element.
            var config = new ConfigFactureXml(xmlForDesignerMod: true, droitForModelisateurFactureVersionFull: true, enumCodeOutput: EnumCodeOutput.PDF)
            {
                PathOfXmlDescriptors = descriptors,
                PathFileNameConfigXml = Path.Combine(root, "ConfigXml", "Config.Xml"),
                PathFileNameDatasInvoiceJson = Path.Combine(root, "Datas", "cii.json"),
                PathFileNameOutputPdf = Path.Combine(root, "Output", "invoice.pdf"),
                PathFileNameListeModelesJson = Path.Combine(root, "ConfigXml", "templates.json"),
                PathListeModelesJsonLocal = local,
                PathListeModelesJsonGlobal = global,
                ModelNameDesignerForModelisation = "invoice",
                KeyOfInvoice = "key1",
                TemplatesNameDesigneModel = "invoice",
            };

            config.WriteConfigXmlModelisationFacture();

            XElement xml = XDocument.Load(config.PathFileNameConfigXml).Root;
            Assert.Equal("Open", xml.Element("mode").Value);
            Assert.Equal("Full", (string)xml.Element("mode").Attribute("permission"));
            Assert.Null(xml.Element("print"));
            Assert.Equal(config.PathFileNameOutputPdf, xml.Element("output").Value);
            // The object's key comes from KeyOfInvoice.
            Assert.Equal("key1", (string)xml.Element("data").Element("objects").Element("object").Attribute("key"));
            Assert.Equal(new[] { "Invoice", "Party" }, xml.Element("data").Elements("class").Select(c => (string)c.Attribute("tag")).OrderBy(t => t));
            // Only ".xml" files are listed, the local template wins over the global one of the same name.
            JObject templates = JObject.Parse(File.ReadAllText(config.PathFileNameListeModelesJson, Encoding.GetEncoding(1252)));
            // Four template files give two entries. Notes.XML is left out, and Facture.xml and
            // facture.xml merge under the key "facture", which leaves facture and Avoir.
            Assert.Equal(2, (int)templates["$totalResults"]);
            JToken facture = templates["$resources"].Single(r => (string)r["$key"] == "facture");
            Assert.Equal(Path.Combine(local, "Facture.xml"), (string)facture["file"]);
            // The URL ends with the lower-case key.
            Assert.Equal("/sdata/coalascript/PilDev/Facture/modeles('facture')", (string)facture["$url"]);
        }

        [Fact]
        public void WriteConfigXmlModelisationFacture_PrinterRunHasPrintModeAndNoOutput()
        {
            string root = Samples.NewFolder();
            // Only root exists here and none of the folders under it are created, so this run is
            // expected to write its configuration without them.
            var config = new ConfigFactureXml(xmlForDesignerMod: false, droitForModelisateurFactureVersionFull: true, enumCodeOutput: EnumCodeOutput.Printer)
            {
                PathOfXmlDescriptors = Path.Combine(root, "Classes"),
                PathFileNameConfigXml = Path.Combine(root, "Config.Xml"),
                PathFileNameDatasInvoiceJson = Path.Combine(root, "cii.json"),
                PathFileNameOutputPdf = Path.Combine(root, "invoice.pdf"),
                PathFileNameListeModelesJson = Path.Combine(root, "templates.json"),
                PathListeModelesJsonLocal = Path.Combine(root, "local"),
                PathListeModelesJsonGlobal = Path.Combine(root, "global"),
            };

            config.WriteConfigXmlModelisationFacture();

            XElement xml = XDocument.Load(config.PathFileNameConfigXml).Root;
            Assert.Equal("Print", xml.Element("mode").Value);
            // Unlike the designer run, a printer run carries access Read instead of a permission,
            // has a print element, and has neither designer nor output.
            Assert.Equal("Read", (string)xml.Element("mode").Attribute("access"));
            Assert.Null(xml.Element("mode").Attribute("permission"));
            Assert.NotNull(xml.Element("print"));
            Assert.Null(xml.Element("designer"));
            Assert.Null(xml.Element("output"));
        }

        [Fact]
        public void CreateFileJson_WritesTheMappedCiiInvoice()
        {
            string root = Samples.NewFolder();
            File.WriteAllText(Path.Combine(root, "cii.xml"), Samples.Cii);
            // The adapter is built on the file path and mapped before its Invoice is handed to
            // SerializeJson.
            var adapter = new AdapterCIITo(Path.Combine(root, "cii.xml"));
            adapter.Mapper();

            new SerializeJson(adapter.Invoice, Path.Combine(root, "cii.json")).CreateFileJson();

            // The JSON is read back with the same encoding as the template list above. The
            // expected values are taken from Samples.Cii: its number, seller name, single line's
            // product name and header grand total.
            JObject json = JObject.Parse(File.ReadAllText(Path.Combine(root, "cii.json"), Encoding.GetEncoding(1252)));
            Assert.Equal("FA-CII-1", (string)json["Number"]);
            Assert.Equal("Cabinet Exemple", (string)json["SupplierParty"]["PartyName"]["CommercialName"]);
            Assert.Equal("Tenue de comptabilité", (string)json["Lines"][0]["ItemName"]);
            Assert.Equal(720.00m, (decimal)json["Totals"]["GrandTotal"]);
        }
    }
}
