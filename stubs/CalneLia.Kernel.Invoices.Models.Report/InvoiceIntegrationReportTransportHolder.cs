// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;
using CalneLia.Kernel.Invoices.Models.Invoice.Report;

namespace CalneLia.Kernel.Invoices.Models.Report
{
    /// <summary>The serialisable part of an <see cref="InvoiceIntegrationReport"/> (no logger).</summary>
    public class InvoiceIntegrationReportTransportHolder
    {
        public InvoiceIntegrationReportTransportHolder(InvoiceIntegrationReport report)
        {
            this.FileName = report.FileName;
            this.Status = report.Status;
            this.ProcessedDate = report.ProcessedDate;
            this.FormatedReport = report.FormatedReport;
        }

        public string FileName { get; set; }

        public InvoiceIntegrationStatus Status { get; set; }

        public DateTime ProcessedDate { get; set; }

        public string FormatedReport { get; set; }
    }
}
