// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.Invoice
{
    /// <summary>Supplier or customer of an invoice.</summary>
    public class Party
    {
        public PartyName PartyName { get; set; } = new PartyName();

        public PartyIdentification PartyIdentification { get; set; } = new PartyIdentification();

        public Address Address { get; set; } = new Address();
    }
}
