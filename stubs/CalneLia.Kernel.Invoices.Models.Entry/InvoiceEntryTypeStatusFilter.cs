// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System.Collections.Generic;

namespace CalneLia.Kernel.Invoices.Models.Entry
{
    /// <summary>The entry types and statuses to list; an empty list lets every value through.</summary>
    public class InvoiceEntryTypeStatusFilter
    {
        public List<InvoiceEntryType> Types { get; set; } = new List<InvoiceEntryType>();
        public List<InvoiceEntryStatus> Statuses { get; set; } = new List<InvoiceEntryStatus>();

        public bool Matches(InvoiceEntry entry)
        {
            return (Types.Count == 0 || Types.Contains(entry.Type))
                && (Statuses.Count == 0 || Statuses.Contains(entry.Status));
        }
    }
}
