// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.Invoice
{
    public class InvoiceLine
    {
        public string LineId { get; set; }

        public string ItemName { get; set; }

        public decimal? Quantity { get; set; }

        public string UnitCode { get; set; }

        [ClassPropertyDescriptor(intitule: "Prix unitaire", propertyMoney: EnumPropertyMoney.Monnaie)]
        public decimal? UnitPrice { get; set; }

        [ClassPropertyDescriptor(intitule: "Montant HT", propertyMoney: EnumPropertyMoney.Monnaie)]
        public decimal? NetAmount { get; set; }

        public string VatCategory { get; set; }

        public decimal? VatRate { get; set; }
    }
}
