// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.Invoice
{
    public class PartyName
    {
        /// <summary>Registered (legal) name.</summary>
        public string Name { get; set; }

        /// <summary>Trading name; the legal name where the document gives none.</summary>
        public string CommercialName { get; set; }
    }
}
