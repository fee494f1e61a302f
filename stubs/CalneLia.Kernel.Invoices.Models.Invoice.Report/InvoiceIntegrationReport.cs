// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;
using CalneLia.Core.Log;

namespace CalneLia.Kernel.Invoices.Models.Invoice.Report
{
    /// <summary>What happened to one imported invoice file.</summary>
    public class InvoiceIntegrationReport
    {
        public InvoiceIntegrationReport(ILogger logger)
        {
            this.Logger = logger;
        }

        public ILogger Logger { get; }

        public string FileName { get; set; }

        public InvoiceIntegrationStatus Status { get; set; }

        public DateTime ProcessedDate { get; set; }

        public string FormatedReport { get; set; }
    }
}
