// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;

namespace CalneLia.Kernel.Invoices.Models
{
    /// <summary>What identifies an invoice: its number and issue date.</summary>
    public class InvoiceIdentification
    {
        public string Number { get; set; }

        public DateTime? IssueDate { get; set; }
    }
}
