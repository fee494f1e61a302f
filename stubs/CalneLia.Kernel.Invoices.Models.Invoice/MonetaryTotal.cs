// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.Invoice
{
    public class MonetaryTotal
    {
        [ClassPropertyDescriptor(intitule: "Total HT des lignes", propertyMoney: EnumPropertyMoney.Monnaie)]
        public decimal? LineTotal { get; set; }

        [ClassPropertyDescriptor(intitule: "Base HT", propertyMoney: EnumPropertyMoney.Monnaie)]
        public decimal? TaxBasisTotal { get; set; }

        [ClassPropertyDescriptor(intitule: "Total TVA", propertyMoney: EnumPropertyMoney.Monnaie)]
        public decimal? TaxTotal { get; set; }

        [ClassPropertyDescriptor(intitule: "Total TTC", propertyMoney: EnumPropertyMoney.Monnaie)]
        public decimal? GrandTotal { get; set; }

        [ClassPropertyDescriptor(intitule: "Net à payer", propertyMoney: EnumPropertyMoney.Monnaie)]
        public decimal? DuePayable { get; set; }
    }
}
