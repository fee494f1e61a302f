// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.Entry
{
    /// <summary>Where an alert stands: on the entry, or on the line at that index.</summary>
    public class InvoiceEntryAlertLocation
    {
        public InvoiceEntryAlertLocationType Type { get; set; }
        public int LocationIndex { get; set; }
    }
}
