// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.Entry
{
    /// <summary>One line of an invoice entry.</summary>
    public class InvoiceEntryLine
    {
        public string Id { get; set; }
        public InvoiceEntryLineType Type { get; set; }
        public string AccountCode { get; set; }
        public string Label { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public decimal? Rate { get; set; }
    }
}
