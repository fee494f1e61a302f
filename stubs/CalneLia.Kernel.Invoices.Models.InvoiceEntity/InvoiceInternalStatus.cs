// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.InvoiceEntity
{
    /// <summary>An e-invoice's state in the firm's processing.</summary>
    public enum InvoiceInternalStatus
    {
        InvoiceValidatedUnlocked,
    }
}
