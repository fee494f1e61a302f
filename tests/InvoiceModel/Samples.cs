/*
 * Supplies fixed invoice documents and helpers for the invoice tests. There is a CII and a UBL
 * invoice as XML strings, a writer that wraps an XML document into a minimal PDF with one
 * compressed embedded file, and a maker of fresh temporary folders. Tests write these strings to
 * disk, feed them to the importer or the mapper, and compare the results with values inside the
 * strings.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Tests.InvoiceModel
{
    /// <summary>Small CII, UBL and Factur-X documents for the invoice tests.</summary>
    internal static class Samples
    {
        /// <summary>
        /// Values checked elsewhere are the number FA-CII-1, the seller "Cabinet Exemple", the
        /// single line "Tenue de comptabilité" and the grand total 720.00. The total appears only
        /// once, so a test can replace it to break the amount.
        /// </summary>
        public const string Cii = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<rsm:CrossIndustryInvoice xmlns:rsm=""urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100"" xmlns:ram=""urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100"" xmlns:udt=""urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100"">
  <rsm:ExchangedDocument><ram:ID>FA-CII-1</ram:ID><ram:TypeCode>380</ram:TypeCode><ram:IssueDateTime><udt:DateTimeString format=""102"">20240315</udt:DateTimeString></ram:IssueDateTime></rsm:ExchangedDocument>
  <rsm:SupplyChainTradeTransaction>
    <ram:IncludedSupplyChainTradeLineItem>
      <ram:AssociatedDocumentLineDocument><ram:LineID>1</ram:LineID></ram:AssociatedDocumentLineDocument>
      <ram:SpecifiedTradeProduct><ram:Name>Tenue de comptabilité</ram:Name></ram:SpecifiedTradeProduct>
      <ram:SpecifiedLineTradeSettlement><ram:SpecifiedTradeSettlementLineMonetarySummation><ram:LineTotalAmount>600.00</ram:LineTotalAmount></ram:SpecifiedTradeSettlementLineMonetarySummation></ram:SpecifiedLineTradeSettlement>
    </ram:IncludedSupplyChainTradeLineItem>
    <ram:ApplicableHeaderTradeAgreement>
      <ram:SellerTradeParty><ram:Name>Cabinet Exemple</ram:Name><ram:SpecifiedLegalOrganization><ram:ID schemeID=""0002"">123456789</ram:ID></ram:SpecifiedLegalOrganization></ram:SellerTradeParty>
      <ram:BuyerTradeParty><ram:Name>Client Dupont</ram:Name></ram:BuyerTradeParty>
    </ram:ApplicableHeaderTradeAgreement>
    <ram:ApplicableHeaderTradeSettlement><ram:InvoiceCurrencyCode>EUR</ram:InvoiceCurrencyCode>
      <ram:SpecifiedTradeSettlementHeaderMonetarySummation><ram:GrandTotalAmount>720.00</ram:GrandTotalAmount></ram:SpecifiedTradeSettlementHeaderMonetarySummation>
    </ram:ApplicableHeaderTradeSettlement>
  </rsm:SupplyChainTradeTransaction>
</rsm:CrossIndustryInvoice>";

        /// <summary>
        /// The payable amount 240.00 is the only total, and the document has no lines.
        /// </summary>
        public const string Ubl = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Invoice xmlns=""urn:oasis:names:specification:ubl:schema:xsd:Invoice-2"" xmlns:cac=""urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"" xmlns:cbc=""urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"">
  <cbc:ID>FA-UBL-1</cbc:ID><cbc:IssueDate>2024-03-15</cbc:IssueDate><cbc:InvoiceTypeCode>380</cbc:InvoiceTypeCode><cbc:DocumentCurrencyCode>EUR</cbc:DocumentCurrencyCode>
  <cac:AccountingSupplierParty><cac:Party><cac:PartyName><cbc:Name>Cabinet Exemple</cbc:Name></cac:PartyName></cac:Party></cac:AccountingSupplierParty>
  <cac:LegalMonetaryTotal><cbc:PayableAmount currencyID=""EUR"">240.00</cbc:PayableAmount></cac:LegalMonetaryTotal>
</Invoice>";

        /// <summary>A PDF whose only attachment, compressed, is <paramref name="xml"/> (as in Factur-X).</summary>
        public static void WriteFacturX(string path, string xml)
        {
            // Each character of the ASCII PDF text below becomes one byte through this encoding.
            var latin1 = Encoding.GetEncoding(28591);
            byte[] data = Encoding.UTF8.GetBytes(xml);
            var deflated = new MemoryStream();
            // Two header bytes precede the deflate output, so the stream length counts them too.
            deflated.Write(new byte[] { 0x78, 0x9C }, 0, 2);
            // With leaveOpen set to true the MemoryStream stays usable after the DeflateStream is
            // disposed. Disposing the DeflateStream first flushes all compressed data before
            // Length is read.
            using (var deflate = new DeflateStream(deflated, CompressionMode.Compress, true))
            {
                deflate.Write(data, 0, data.Length);
            }

            using (var pdf = File.Create(path))
            {
                Action<string> write = s => { byte[] b = latin1.GetBytes(s); pdf.Write(b, 0, b.Length); };
                // Object 1, the catalog, names the attachment factur-x.xml and points to object 2,
                // the file specification, which in turn points to object 3, which holds the data.
                write("%PDF-1.7\n1 0 obj\n<< /Type /Catalog /Names << /EmbeddedFiles << /Names [(factur-x.xml) 2 0 R] >> >> >>\nendobj\n");
                write("2 0 obj\n<< /Type /Filespec /F (factur-x.xml) /EF << /F 3 0 R >> >>\nendobj\n");
                // /Length is the full compressed size, header bytes included, which matches the
                // bytes written right after it.
                write($"3 0 obj\n<< /Type /EmbeddedFile /Filter /FlateDecode /Length {deflated.Length} >>\nstream\n");
                pdf.Write(deflated.ToArray(), 0, (int)deflated.Length);
                write("\nendstream\nendobj\ntrailer\n<< /Root 1 0 R >>\n%%EOF\n");
            }
        }

        public static string NewFolder()
        {
            // A new Guid on each call gives every test its own folder under the temp path.
            string folder = Path.Combine(Path.GetTempPath(), "invoicemodel-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
