// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.Entry
{
    /// <summary>Accepted: valid; Warning: to check; Rejected: incomplete; Recorded: in the accounting.</summary>
    public enum InvoiceEntryStatus
    {
        Accepted,
        Warning,
        Rejected,
        Recorded,
    }
}
