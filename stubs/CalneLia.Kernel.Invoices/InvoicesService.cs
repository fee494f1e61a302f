// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;
using System.Collections.Generic;
using CalneLia.Kernel.Invoices.Models.Invoice.Report;

namespace CalneLia.Kernel.Invoices
{
    /// <summary>
    /// The host's invoice service. Plain stand-in: created invoices are kept in memory, and the
    /// site has no smart-transaction company.
    /// </summary>
    public class InvoicesService
    {
        public InvoicesService()
        {
        }

        public InvoicesService(CalneLia.Core.Log.ILogger logger, InvoicesServiceConfig config, CalneLia.Kernel.Invoices.Repositories.InvoicesRepository repository)
        {
            Config = config;
        }

        public InvoicesServiceConfig Config { get; }

        public List<CalneLia.Kernel.Invoices.Models.Invoice.Invoice> Invoices { get; } = new List<CalneLia.Kernel.Invoices.Models.Invoice.Invoice>();

        public List<string> GetSmartCompanies()
        {
            return new List<string>();
        }

        /// <summary>Records the invoice and marks the report as a success.</summary>
        public bool CreateInvoice(CalneLia.Kernel.Invoices.Models.Invoice.Invoice invoice, ref InvoiceIntegrationReport report, string pdfFile)
        {
            this.Invoices.Add(invoice);
            report.Status = InvoiceIntegrationStatus.SUCCESS;
            report.ProcessedDate = DateTime.Now;
            report.FormatedReport = $"Facture {invoice.Number} créée";
            return true;
        }
    }
}
