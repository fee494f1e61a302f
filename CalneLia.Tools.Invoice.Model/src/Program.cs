/*
 * Development entry point. It regenerates the XML class descriptors in a fixed folder, writes a
 * designer configuration with full rights and PDF output, then maps a sample CII file and saves it
 * as the JSON data the configuration points to. The descriptors come first because the
 * configuration lists every file in that folder. The configuration comes before the JSON because
 * CreateDirectories makes the data folder that SerializeJson writes into.
 */
namespace CalneLia.Tools.Invoice.Model
{
    using System;
    using CalneLia.Tools.Invoice.Model.Descriptors;
    using CalneLia.SmartTransactionsService.Adapter;

    class Program
    {
        /// <summary>
        /// Write.
        /// </summary>
        /// <param name="args">args.</param>
        [STAThread]
        private static void Main(string[] args)
        {
            XmlDescription XmlDescription = new XmlDescription("C:\\accproduction\\global\\modeles\\Facture\\Classes");

            XmlDescription.CreateFilesXml();

            // Designer mode with PDF output writes both the designer element and the output
            // element.
            ConfigFactureXml configFactureXml = new ConfigFactureXml(xmlForDesignerMod: true, droitForModelisateurFactureVersionFull: true, enumCodeOutput: EnumCodeOutput.PDF);

            configFactureXml.PathOfXmlDescriptors = "C:\\accproduction\\global\\modeles\\Facture\\Classes";
            configFactureXml.PathFileNameConfigXml = "C:\\temp\\ModelePDFNew\\ConfigXml\\Config.Xml";
            configFactureXml.PathFileNameDatasInvoiceJson = "C:\\temp\\ModelePDFNew\\Datas\\cii\\cii.json";
            configFactureXml.PathFileNameOutputPdf = "C:\\temp\\ModelePDFNew\\Output\\invoice.pdf";
            configFactureXml.PathFileNameListeModelesJson = "C:\\temp\\ModelePDFNew\\ConfigXml\\templates.json";

            configFactureXml.PathListeModelesJsonLocal = "C:\\PriremexGit\\local\\modeles\\Facture\\Templates";
            configFactureXml.PathListeModelesJsonGlobal = "C:\\PriremexGit\\global\\modeles\\Facture\\Templates";

            configFactureXml.ModelNameDesignerForModelisation = "invoice";
            configFactureXml.KeyOfInvoice = "totototo";

            configFactureXml.TemplatesNameDesigneModel = "invoice";

            configFactureXml.WriteConfigXmlModelisationFacture();

            // The sample CII file is mapped to the invoice model that feeds the JSON data.
            AdapterCIITo test = new AdapterCIITo("C:\\temp\\ModelePDFNew\\Datas\\cii\\cii.xml");
            test.Mapper();

            SerializeJson serializeJson = new SerializeJson(test.Invoice, configFactureXml.PathFileNameDatasInvoiceJson);
            serializeJson.CreateFileJson();
        }
    }
}
