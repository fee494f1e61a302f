// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;
using System.Collections.Generic;

namespace CalneLia.Kernel.Invoices.Models.Invoice
{
    /// <summary>An invoice, as read from a UBL or CII (Factur-X) document.</summary>
    public class Invoice
    {
        [ClassPropertyDescriptor(intitule: "Numéro de facture")]
        public string Number { get; set; }

        /// <summary>Document type code (UNTDID 1001), e.g. 380 invoice, 381 credit note.</summary>
        public string TypeCode { get; set; }

        public DateTime? IssueDate { get; set; }

        public DateTime? DueDate { get; set; }

        public string CurrencyCode { get; set; }

        public string BuyerReference { get; set; }

        public List<string> Notes { get; set; } = new List<string>();

        public Party SupplierParty { get; set; } = new Party();

        public Party CustomerParty { get; set; } = new Party();

        [ClassPropertyDescriptor(intitule: "Lignes", tableLine: EnumTableLine.LigneDeTableau)]
        public List<InvoiceLine> Lines { get; set; } = new List<InvoiceLine>();

        public List<TaxSubtotal> TaxSubtotals { get; set; } = new List<TaxSubtotal>();

        public MonetaryTotal Totals { get; set; } = new MonetaryTotal();
    }
}
