// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.Invoice
{
    /// <summary>VAT breakdown for one category and rate.</summary>
    public class TaxSubtotal
    {
        public string CategoryCode { get; set; }

        public decimal? Rate { get; set; }

        [ClassPropertyDescriptor(propertyMoney: EnumPropertyMoney.Monnaie)]
        public decimal? BasisAmount { get; set; }

        [ClassPropertyDescriptor(propertyMoney: EnumPropertyMoney.Monnaie)]
        public decimal? TaxAmount { get; set; }
    }
}
