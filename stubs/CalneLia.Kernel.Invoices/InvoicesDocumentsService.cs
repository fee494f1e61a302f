// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System.IO;
using CalneLia.Core.Model.Common;
using CalneLia.Core.Services;
using CalneLia.Kernel.Invoices.Models.InvoiceEntity;
using CalneLia.Kernel.Invoices.Repositories;
using Newtonsoft.Json;

namespace CalneLia.Kernel.Invoices
{
    /// <summary>
    /// The invoices' documents, under the site folder: the document rebuilt from the invoice's data
    /// (drawn as text), and the original PDF kept with it (no PDF renderer here: its page names
    /// the file, and saving copies it).
    /// </summary>
    public class InvoicesDocumentsService : IInvoicesDocumentsService
    {
        public InvoicesDocumentsService(string siteFolder)
        {
            SiteFolder = siteFolder;
        }

        public string SiteFolder { get; }

        private string Folder => Path.Combine(SiteFolder, "factures");

        public IDocument GetInvoiceDocument(string invoiceId)
        {
            var file = Path.Combine(Folder, invoiceId + ".json");
            if (string.IsNullOrEmpty(invoiceId) || !File.Exists(file))
                return null;
            var invoice = JsonConvert.DeserializeObject<CalneLia.Kernel.Invoices.Models.Invoice.Invoice>(File.ReadAllText(file));
            var lines = new System.Collections.Generic.List<string>
            {
                "Facture " + invoice.Number + " du " + invoice.IssueDate?.ToShortDateString(),
                "Fournisseur : " + invoice.SupplierParty?.PartyName?.Name + " (SIREN " + invoice.SupplierParty?.PartyIdentification?.Siren + ")",
                "Client : " + invoice.CustomerParty?.PartyName?.Name + " (SIREN " + invoice.CustomerParty?.PartyIdentification?.Siren + ")",
                string.Empty,
            };
            foreach (var line in invoice.Lines)
                lines.Add($"{line.LineId}  {line.ItemName}  {line.Quantity} x {line.UnitPrice} = {line.NetAmount} (TVA {line.VatRate} %)");
            lines.Add(string.Empty);
            lines.Add($"Total HT : {invoice.Totals?.TaxBasisTotal}   TVA : {invoice.Totals?.TaxTotal}   TTC : {invoice.Totals?.GrandTotal} {invoice.CurrencyCode}");
            return new InvoiceDocument(lines, null);
        }

        public IDocument GetInvoiceDocumentPdf(string invoiceId)
        {
            var pdf = Path.Combine(Folder, invoiceId + ".pdf");
            if (string.IsNullOrEmpty(invoiceId) || !File.Exists(pdf))
                return GetInvoiceDocument(invoiceId);
            return new InvoiceDocument(new System.Collections.Generic.List<string> { "Document original : " + pdf }, pdf);
        }
    }
}
