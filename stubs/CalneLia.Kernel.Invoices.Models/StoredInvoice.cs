// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models
{
    /// <summary>An invoice as the service gives it back from its store, with its identification as one part.</summary>
    public class StoredInvoice : CalneLia.Kernel.Invoices.Models.Invoice.Invoice
    {
        [Newtonsoft.Json.JsonIgnore]
        public InvoiceIdentification InvoiceIdentification => new InvoiceIdentification { Number = Number, IssueDate = IssueDate };
    }
}
