// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;
using CalneLia.Core.Model.EInvoicing;

namespace CalneLia.Kernel.Invoices.Models.InvoiceEntity
{
    /// <summary>An invoice in the store: its company, its parties and where it stands.</summary>
    public class InvoiceEntity : IInvoiceEntity
    {
        public string Id { get; set; }
        public Guid InstitutionId { get; set; }
        public DateTime Date { get; set; }
        public string Reference { get; set; }
        public string Status { get; set; }
        public string InternalStatus { get; set; }
        public string SupplierSiren { get; set; }
        public string CustomerSiren { get; set; }
        public string PdfFile { get; set; }
    }
}
