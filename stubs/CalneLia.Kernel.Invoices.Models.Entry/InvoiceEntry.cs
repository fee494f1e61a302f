// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;
using System.Collections.Generic;

namespace CalneLia.Kernel.Invoices.Models.Entry
{
    /// <summary>The accounting entry built from an invoice for one company.</summary>
    public class InvoiceEntry
    {
        public string InvoiceId { get; set; }
        public Guid InstitutionId { get; set; }
        public DateTime Date { get; set; }
        public InvoiceEntryType Type { get; set; }
        public InvoiceEntryStatus Status { get; set; }
        public string JournalCode { get; set; }
        public string Reference { get; set; }
        public string ThirdPartyName { get; set; }
        public string Comment { get; set; }
        public List<InvoiceEntryLine> Lines { get; set; } = new List<InvoiceEntryLine>();
        public List<InvoiceEntryAlert> Alerts { get; set; } = new List<InvoiceEntryAlert>();
    }
}
