// Stand-in for the maker's CalneLia.SmartTransactionsService library: a small working replacement that maps a UBL invoice.
using System;
using System.Globalization;
using System.Xml;
using CalneLia.Kernel.Invoices.Models.Invoice;

namespace CalneLia.SmartTransactionsService.Adapter
{
    /// <summary>Maps an OASIS UBL 2.1 Invoice or CreditNote file to an <see cref="Invoice"/>.</summary>
    public class AdapterUblTo
    {
        private const string Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        private const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        private readonly string fileName;
        private XmlNamespaceManager ns;

        public AdapterUblTo(string fileName)
        {
            this.fileName = fileName;
        }

        public CalneLia.Kernel.Invoices.Models.Invoice.Invoice Invoice { get; private set; }

        /// <summary>Reads the file and fills <see cref="Invoice"/>; throws when it is not a UBL invoice or credit note.</summary>
        public void Mapper()
        {
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.Load(this.fileName);
            this.ns = new XmlNamespaceManager(doc.NameTable);
            this.ns.AddNamespace("cac", Cac);
            this.ns.AddNamespace("cbc", Cbc);

            XmlElement root = doc.DocumentElement;
            bool creditNote = root?.LocalName == "CreditNote";
            if (root == null || (root.LocalName != "Invoice" && !creditNote) || !root.NamespaceURI.StartsWith("urn:oasis:names:specification:ubl:schema:xsd:"))
            {
                throw new FormatException($"{this.fileName} is not a UBL invoice");
            }

            var invoice = new CalneLia.Kernel.Invoices.Models.Invoice.Invoice();
            invoice.Number = this.Text(root, "cbc:ID");
            invoice.TypeCode = this.Text(root, creditNote ? "cbc:CreditNoteTypeCode" : "cbc:InvoiceTypeCode");
            invoice.IssueDate = this.Date(root, "cbc:IssueDate");
            invoice.DueDate = this.Date(root, "cbc:DueDate") ?? this.Date(root, "cac:PaymentMeans/cbc:PaymentDueDate");
            invoice.CurrencyCode = this.Text(root, "cbc:DocumentCurrencyCode");
            invoice.BuyerReference = this.Text(root, "cbc:BuyerReference");
            foreach (XmlNode note in root.SelectNodes("cbc:Note", this.ns))
            {
                invoice.Notes.Add(note.InnerText);
            }

            invoice.SupplierParty = this.MapParty(root.SelectSingleNode("cac:AccountingSupplierParty/cac:Party", this.ns));
            invoice.CustomerParty = this.MapParty(root.SelectSingleNode("cac:AccountingCustomerParty/cac:Party", this.ns));

            foreach (XmlNode line in root.SelectNodes(creditNote ? "cac:CreditNoteLine" : "cac:InvoiceLine", this.ns))
            {
                XmlElement quantity = line.SelectSingleNode(creditNote ? "cbc:CreditedQuantity" : "cbc:InvoicedQuantity", this.ns) as XmlElement;
                invoice.Lines.Add(new InvoiceLine
                {
                    LineId = this.Text(line, "cbc:ID"),
                    ItemName = this.Text(line, "cac:Item/cbc:Name"),
                    Quantity = quantity == null ? (decimal?)null : decimal.Parse(quantity.InnerText.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture),
                    UnitCode = quantity?.GetAttribute("unitCode"),
                    UnitPrice = this.Amount(line, "cac:Price/cbc:PriceAmount"),
                    NetAmount = this.Amount(line, "cbc:LineExtensionAmount"),
                    VatCategory = this.Text(line, "cac:Item/cac:ClassifiedTaxCategory/cbc:ID"),
                    VatRate = this.Amount(line, "cac:Item/cac:ClassifiedTaxCategory/cbc:Percent"),
                });
            }

            foreach (XmlNode tax in root.SelectNodes("cac:TaxTotal/cac:TaxSubtotal", this.ns))
            {
                invoice.TaxSubtotals.Add(new TaxSubtotal
                {
                    CategoryCode = this.Text(tax, "cac:TaxCategory/cbc:ID"),
                    Rate = this.Amount(tax, "cac:TaxCategory/cbc:Percent"),
                    BasisAmount = this.Amount(tax, "cbc:TaxableAmount"),
                    TaxAmount = this.Amount(tax, "cbc:TaxAmount"),
                });
            }

            XmlNode total = root.SelectSingleNode("cac:LegalMonetaryTotal", this.ns);
            invoice.Totals = new MonetaryTotal
            {
                LineTotal = this.Amount(total, "cbc:LineExtensionAmount"),
                TaxBasisTotal = this.Amount(total, "cbc:TaxExclusiveAmount"),
                TaxTotal = this.Amount(root, "cac:TaxTotal/cbc:TaxAmount"),
                GrandTotal = this.Amount(total, "cbc:TaxInclusiveAmount"),
                DuePayable = this.Amount(total, "cbc:PayableAmount"),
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

            result.PartyName.Name = this.Text(party, "cac:PartyLegalEntity/cbc:RegistrationName") ?? this.Text(party, "cac:PartyName/cbc:Name");
            result.PartyName.CommercialName = this.Text(party, "cac:PartyName/cbc:Name") ?? result.PartyName.Name;
            // Scheme 0002 is the SIREN, 0009 the SIRET (ISO 6523 codes used in France).
            result.PartyIdentification.Siren = this.Text(party, "cac:PartyLegalEntity/cbc:CompanyID[@schemeID='0002']");
            result.PartyIdentification.Siret = this.Text(party, "cac:PartyIdentification/cbc:ID[@schemeID='0009']") ?? this.Text(party, "cbc:EndpointID[@schemeID='0009']");
            result.PartyIdentification.VatNumber = this.Text(party, "cac:PartyTaxScheme/cbc:CompanyID");
            result.Address.Line1 = this.Text(party, "cac:PostalAddress/cbc:StreetName");
            result.Address.Line2 = this.Text(party, "cac:PostalAddress/cbc:AdditionalStreetName");
            result.Address.PostCode = this.Text(party, "cac:PostalAddress/cbc:PostalZone");
            result.Address.City = this.Text(party, "cac:PostalAddress/cbc:CityName");
            result.Address.CountryCode = this.Text(party, "cac:PostalAddress/cac:Country/cbc:IdentificationCode");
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

        /// <summary>UBL dates are ISO (yyyy-MM-dd).</summary>
        private DateTime? Date(XmlNode node, string xpath)
        {
            string text = this.Text(node, xpath);
            return string.IsNullOrEmpty(text) ? (DateTime?)null : DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
