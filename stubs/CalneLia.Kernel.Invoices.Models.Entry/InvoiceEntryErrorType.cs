// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.Entry
{
    public enum InvoiceEntryErrorType
    {
        Alert,
        Error,
    }
}
