// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.InvoiceEntity
{
    /// <summary>Where an invoice stands in the firm's processing.</summary>
    public enum InvoiceInternalStatus
    {
        InvoiceReceived,
        InvoiceEntryCreated,
        InvoiceValidatedUnlocked,
    }
}
