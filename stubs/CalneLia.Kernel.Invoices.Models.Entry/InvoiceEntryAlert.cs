// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.Entry
{
    /// <summary>An alert (to approve) or an error (to correct) on an invoice entry.</summary>
    public class InvoiceEntryAlert
    {
        public string Code { get; set; }
        public string Message { get; set; }
        public string Proposals { get; set; }
        public string Help { get; set; }
        public InvoiceEntryErrorType Type { get; set; }
        public bool Checked { get; set; }
        public InvoiceEntryAlertLocation Location { get; set; } = new InvoiceEntryAlertLocation();
    }
}
