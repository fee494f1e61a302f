// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.Invoice.Report
{
    public enum InvoiceIntegrationStatus
    {
        NONE,
        SUCCESS,
        ERROR
    }
}
