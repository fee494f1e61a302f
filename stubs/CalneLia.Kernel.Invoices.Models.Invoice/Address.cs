// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.Invoice
{
    public class Address
    {
        public string Line1 { get; set; }

        public string Line2 { get; set; }

        public string PostCode { get; set; }

        public string City { get; set; }

        public string CountryCode { get; set; }
    }
}
