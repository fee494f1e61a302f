// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.Invoice
{
    public class PartyIdentification
    {
        public string Siren { get; set; }

        public string Siret { get; set; }

        public string VatNumber { get; set; }
    }
}
