// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;

namespace CalneLia.Kernel.Invoices.Models
{
    /// <summary>What to generate: so many invoices a month between two dates.</summary>
    public class CreateInvoicesParameters
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int InvoicesPerMonth { get; set; }
    }
}
