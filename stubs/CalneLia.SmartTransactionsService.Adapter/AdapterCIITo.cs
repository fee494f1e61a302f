// Stand-in for the maker's CalneLia.SmartTransactionsService library: a small working replacement that maps a CII (Factur-X) invoice.
using System;
using System.Globalization;
using System.Xml;
using CalneLia.Kernel.Invoices.Models.Invoice;

namespace CalneLia.SmartTransactionsService.Adapter
{
    /// <summary>Maps a UN/CEFACT Cross Industry Invoice (CII D16B, as in Factur-X) file to an <see cref="Invoice"/>.</summary>
    public class AdapterCIITo
    {
        private const string Rsm = "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100";
        private const string Ram = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100";
        private const string Udt = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100";

        private readonly string fileName;
        private XmlNamespaceManager ns;

        public AdapterCIITo(string fileName)
        {
            this.fileName = fileName;
        }

        public CalneLia.Kernel.Invoices.Models.Invoice.Invoice Invoice { get; private set; }

        /// <summary>Reads the file and fills <see cref="Invoice"/>; throws when it is not a CII invoice.</summary>
        public void Mapper()
        {
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.Load(this.fileName);
            this.ns = new XmlNamespaceManager(doc.NameTable);
            this.ns.AddNamespace("rsm", Rsm);
            this.ns.AddNamespace("ram", Ram);
            this.ns.AddNamespace("udt", Udt);

            XmlElement root = doc.DocumentElement;
            if (root == null || root.LocalName != "CrossIndustryInvoice" || root.NamespaceURI != Rsm)
            {
                throw new FormatException($"{this.fileName} is not a CII invoice");
            }

            var invoice = new CalneLia.Kernel.Invoices.Models.Invoice.Invoice();
            XmlNode document = root.SelectSingleNode("rsm:ExchangedDocument", this.ns);
            invoice.Number = this.Text(document, "ram:ID");
            invoice.TypeCode = this.Text(document, "ram:TypeCode");
            invoice.IssueDate = this.Date(document, "ram:IssueDateTime/udt:DateTimeString");
            foreach (XmlNode note in root.SelectNodes("rsm:ExchangedDocument/ram:IncludedNote/ram:Content", this.ns))
            {
                invoice.Notes.Add(note.InnerText);
            }

            XmlNode transaction = root.SelectSingleNode("rsm:SupplyChainTradeTransaction", this.ns);
            XmlNode agreement = transaction?.SelectSingleNode("ram:ApplicableHeaderTradeAgreement", this.ns);
            invoice.BuyerReference = this.Text(agreement, "ram:BuyerReference");
            invoice.SupplierParty = this.MapParty(agreement?.SelectSingleNode("ram:SellerTradeParty", this.ns));
            invoice.CustomerParty = this.MapParty(agreement?.SelectSingleNode("ram:BuyerTradeParty", this.ns));

            if (transaction != null)
            {
                foreach (XmlNode item in transaction.SelectNodes("ram:IncludedSupplyChainTradeLineItem", this.ns))
                {
                    invoice.Lines.Add(new InvoiceLine
                    {
                        LineId = this.Text(item, "ram:AssociatedDocumentLineDocument/ram:LineID"),
                        ItemName = this.Text(item, "ram:SpecifiedTradeProduct/ram:Name"),
                        UnitPrice = this.Amount(item, "ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:ChargeAmount"),
                        Quantity = this.Amount(item, "ram:SpecifiedLineTradeDelivery/ram:BilledQuantity"),
                        UnitCode = (item.SelectSingleNode("ram:SpecifiedLineTradeDelivery/ram:BilledQuantity", this.ns) as XmlElement)?.GetAttribute("unitCode"),
                        VatCategory = this.Text(item, "ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode"),
                        VatRate = this.Amount(item, "ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:RateApplicablePercent"),
                        NetAmount = this.Amount(item, "ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation/ram:LineTotalAmount"),
                    });
                }
            }

            XmlNode settlement = transaction?.SelectSingleNode("ram:ApplicableHeaderTradeSettlement", this.ns);
            invoice.CurrencyCode = this.Text(settlement, "ram:InvoiceCurrencyCode");
            invoice.DueDate = this.Date(settlement, "ram:SpecifiedTradePaymentTerms/ram:DueDateDateTime/udt:DateTimeString");
            if (settlement != null)
            {
                foreach (XmlNode tax in settlement.SelectNodes("ram:ApplicableTradeTax", this.ns))
                {
                    invoice.TaxSubtotals.Add(new TaxSubtotal
                    {
                        CategoryCode = this.Text(tax, "ram:CategoryCode"),
                        Rate = this.Amount(tax, "ram:RateApplicablePercent"),
                        BasisAmount = this.Amount(tax, "ram:BasisAmount"),
                        TaxAmount = this.Amount(tax, "ram:CalculatedAmount"),
                    });
                }
            }

            XmlNode summation = settlement?.SelectSingleNode("ram:SpecifiedTradeSettlementHeaderMonetarySummation", this.ns);
            invoice.Totals = new MonetaryTotal
            {
                LineTotal = this.Amount(summation, "ram:LineTotalAmount"),
                TaxBasisTotal = this.Amount(summation, "ram:TaxBasisTotalAmount"),
                TaxTotal = this.Amount(summation, "ram:TaxTotalAmount"),
                GrandTotal = this.Amount(summation, "ram:GrandTotalAmount"),
                DuePayable = this.Amount(summation, "ram:DuePayableAmount"),
            };

            this.Invoice = invoice;
        }

        private Party MapParty(XmlNode party)
        {
            var result = new Party();
            if (party == null)
            {
                return result;
            }

            result.PartyName.Name = this.Text(party, "ram:Name");
            result.PartyName.CommercialName = this.Text(party, "ram:SpecifiedLegalOrganization/ram:TradingBusinessName") ?? result.PartyName.Name;
            // Scheme 0002 is the SIREN, 0009 the SIRET (ISO 6523 codes used in France).
            result.PartyIdentification.Siren = this.Text(party, "ram:SpecifiedLegalOrganization/ram:ID[@schemeID='0002']");
            result.PartyIdentification.Siret = this.Text(party, "ram:GlobalID[@schemeID='0009']") ?? this.Text(party, "ram:SpecifiedLegalOrganization/ram:ID[@schemeID='0009']");
            result.PartyIdentification.VatNumber = this.Text(party, "ram:SpecifiedTaxRegistration/ram:ID[@schemeID='VA']");
            result.Address.Line1 = this.Text(party, "ram:PostalTradeAddress/ram:LineOne");
            result.Address.Line2 = this.Text(party, "ram:PostalTradeAddress/ram:LineTwo");
            result.Address.PostCode = this.Text(party, "ram:PostalTradeAddress/ram:PostcodeCode");
            result.Address.City = this.Text(party, "ram:PostalTradeAddress/ram:CityName");
            result.Address.CountryCode = this.Text(party, "ram:PostalTradeAddress/ram:CountryID");
            return result;
        }

        private string Text(XmlNode node, string xpath)
        {
            return node?.SelectSingleNode(xpath, this.ns)?.InnerText.Trim();
        }

        private decimal? Amount(XmlNode node, string xpath)
        {
            string text = this.Text(node, xpath);
            return string.IsNullOrEmpty(text) ? (decimal?)null : decimal.Parse(text, NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        /// <summary>CII dates are in format 102 (yyyyMMdd).</summary>
        private DateTime? Date(XmlNode node, string xpath)
        {
            string text = this.Text(node, xpath);
            return string.IsNullOrEmpty(text) ? (DateTime?)null : DateTime.ParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture);
        }
    }
}
