/*
 * Tests of the Word quote path. Each test builds a small .docx with OpenXml in a fresh temp folder
 * and sets up a site through FormsHarness.OnSite. It then fills a StruDatasDevisWord with file
 * paths and an ok error state, calls DevisWord01 and DevisWord02 methods, and reopens the output
 * with OpenXml or PDFsharp to check it. For Word edits the order is open, fill, close. Failure is
 * read from strErrConvertPdf.bOk, which each test sets true beforehand and asserts is still true
 * after.
 */
using System;
using System.IO;
using System.Linq;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using Xunit;

namespace Tests.Billing
{
    public class DevisWordTests
    {
        // Quote presentation in Word (OpenXml): the template is copied to the quote file and a
        // bookmark's placeholder is replaced by its value (here DATE_JOUR, today's date).
        [Fact]
        public void QuoteFromTemplateFillsTheBookmarkInACopy()
        {
            string dir = Path.Combine(Path.GetTempPath(), "DevisWord-" + Path.GetRandomFileName());
            string site = Path.Combine(dir, "site");
            Directory.CreateDirectory(site);
            // Created as a plain document type, even though its name has the .dotx.docx ending.
            // The DATE_JOUR bookmark wraps the run holding the placeholder text jj/mm/aaaa, and
            // that run is what gets replaced.
            string template = Path.Combine(dir, "Devis.dotx.docx");
            using (WordprocessingDocument doc = WordprocessingDocument.Create(template, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                // Preserve keeps the trailing space of "Le ", so the filled paragraph reads "Le "
                // followed directly by the date.
                doc.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(
                    new Run(new Text("Le ") { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve }),
                    new BookmarkStart { Name = "DATE_JOUR", Id = "0" }, new Run(new Text("jj/mm/aaaa")), new BookmarkEnd { Id = "0" })));
            }
            // a and c come from the site set up in this folder. a's strArg is copied into the
            // quote data, and c supplies both the error log folder and the DevisWord modules.
            var (a, c) = FormsHarness.OnSite(site);
            var devis = new StruDatasDevisWord(a, c);
            devis.Initialize();
            devis.strArg = a.strArg;
            devis.strErrConvertPdf.bOk = true;
            devis.strErrConvertPdf.szPathForErreursLog = c.CoalaIni.szPathLocalBasesTemporaryFiles();
            devis.szPathFileNameDocumentDotDevisPresentation = template;
            devis.szPathFileNameDocumentDocDevisPresentation = Path.Combine(dir, "Devis.docx");

            // With true, the template path is the one opened, and the result is saved under the
            // Doc path. The asserts below check both sides: the copy gets the date, while the
            // template keeps its placeholder.
            c.DevisWord01.OpenDocumentXmlOnStruDatasDevisWord(ref devis, true);
            c.DevisWord01.AddDatasDateDuJourToDocWordPresentationDevis(ref devis);
            c.DevisWord01.CloseDocWordXmlPresentationDevisOneElement(ref devis);

            Assert.True(devis.strErrConvertPdf.bOk);
            using (WordprocessingDocument doc = WordprocessingDocument.Open(devis.szPathFileNameDocumentDocDevisPresentation, false))
            {
                // Single also fails if the fill added or split a paragraph. The date uses
                // dd/MM/yyyy, so day and month are zero-padded.
                Assert.Equal("Le " + DateTime.Today.ToString("dd/MM/yyyy"), doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Single().InnerText);
            }
            using (WordprocessingDocument doc = WordprocessingDocument.Open(template, false))
            {
                Assert.Contains("jj/mm/aaaa", doc.MainDocumentPart.Document.Body.InnerText);
            }
        }

        // The quote's service lines (as DevisWord01 adds a mission's services): the template row
        // holding the bookmark takes the first service, each next service gets a copy of the row
        // below it; column 0 holds the label, columns 1 and 2 the ticked and unticked boxes.
        [Fact]
        public void ServiceLinesFillTheTemplateRowThenCopiesOfIt()
        {
            string dir = Path.Combine(Path.GetTempPath(), "DevisWord-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string quote = Path.Combine(dir, "Devis.docx");
            using (WordprocessingDocument doc = WordprocessingDocument.Create(quote, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                // One table row with three empty cells. Bookmark DEB_1 is an empty pair in the
                // first cell, and it marks this row as the template row.
                doc.AddMainDocumentPart().Document = new Document(new Body(new Table(new TableRow(
                    new TableCell(new Paragraph(new BookmarkStart { Name = "DEB_1", Id = "1" }, new BookmarkEnd { Id = "1" })),
                    new TableCell(new Paragraph()), new TableCell(new Paragraph())))));
            }
            var (a, c) = FormsHarness.OnSite(Path.Combine(dir, "site"));
            var devis = new StruDatasDevisWord(a, c);
            devis.Initialize();
            devis.strArg = a.strArg;
            devis.strErrConvertPdf.bOk = true;
            devis.strErrConvertPdf.szPathForErreursLog = c.CoalaIni.szPathLocalBasesTemporaryFiles();
            devis.szPathFileNameDocumentDocDevisPresentation = quote;

            // With false, the Doc path itself is opened for editing, with no template copy.
            c.DevisWord01.OpenDocumentXmlOnStruDatasDevisWord(ref devis, false);
            // bNewRowExists true means the row holding DEB_1 was found; the loop below relies on
            // it.
            c.DevisWord02.RechTableRowOneLinePrestationToDocWordPresentationDevis(ref devis, "DEB_1");
            Assert.True(devis.bNewRowExists);
            // The counter starts at 0 for the first service and goes up after each one. The header
            // comment states that the first pass fills the template row and each later pass adds a
            // copy.
            devis.lCpteurLineInTableCell = 0;
            foreach (var service in new[] { Tuple.Create("Bilan", false), Tuple.Create("Paie", true) })
            {
                devis.cell = null;
                c.DevisWord02.AddNewRowAndRechCellOneLinePrestationDevis(ref devis);
                c.DevisWord02.AddTableCellTextOneLinePrestationDevis(ref devis, 0, service.Item1);
                // Column 1 takes the opposite of the flag and column 2 the flag itself. So Bilan
                // (false) gives true then false, and Paie (true) gives false then true. The
                // asserts below show true is written as F0FE and false as F0A8.
                c.DevisWord02.AddCheckBoxTrueFalseOneLinePrestationDevis(ref devis, 1, !service.Item2);
                c.DevisWord02.AddCheckBoxTrueFalseOneLinePrestationDevis(ref devis, 2, service.Item2);
                devis.lCpteurLineInTableCell++;
            }
            c.DevisWord01.CloseDocWordXmlPresentationDevisOneElement(ref devis);

            Assert.True(devis.strErrConvertPdf.bOk);
            using (WordprocessingDocument doc = WordprocessingDocument.Open(quote, false))
            {
                // Rows come in document order: the template row first, then the copy added for the
                // second service.
                TableRow[] rows = doc.MainDocumentPart.Document.Body.Descendants<TableRow>().ToArray();
                Assert.Equal(new[] { "Bilan", "Paie" }, rows.Select(r => r.Elements<TableCell>().First().InnerText));
                Assert.Equal(new[] { "F0FE", "F0A8" }, rows[0].Descendants<SymbolChar>().Select(s => s.Char.Value));
                Assert.Equal(new[] { "F0A8", "F0FE" }, rows[1].Descendants<SymbolChar>().Select(s => s.Char.Value));
            }
        }

        // The Word quote's PDF (DevisWord01 through PdfConverter): the PDF is written beside the
        // quote, then copied to the quote's PDF path; its page holds the quote's text.
        [Fact]
        public void WordQuoteIsConvertedToItsPdf()
        {
            string dir = Path.Combine(Path.GetTempPath(), "DevisWord-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string quote = Path.Combine(dir, "Devis.docx");
            using (WordprocessingDocument doc = WordprocessingDocument.Create(quote, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                doc.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(new Run(new Text("Lettre de mission")),
                    new Run(new Text(" : honoraires annuels") { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve }))));
            }
            var (a, c) = FormsHarness.OnSite(Path.Combine(dir, "site"));
            var devis = new StruDatasDevisWord(a, c);
            devis.Initialize();
            devis.strArg = a.strArg;
            devis.strErrConvertPdf.bOk = true;
            devis.strErrConvertPdf.szPathForErreursLog = c.CoalaIni.szPathLocalBasesTemporaryFiles();
            devis.szPathFileNameDocumentDocDevisPresentation = quote;
            // The PDF path has a different name from Devis.pdf. Because the test checks both
            // files, a conversion that wrote only one of them would fail here.
            devis.szPathFileNameDocumentPdfDevisPresentation = Path.Combine(dir, "DevisClient.pdf");

            c.DevisWord01.ConvertDocWordToPdfPresentationDevisWithABCPdf(ref devis);

            Assert.True(devis.strErrConvertPdf.bOk);
            Assert.True(File.Exists(Path.Combine(dir, "Devis.pdf")));
            // Import mode opens the file only to read its pages.
            PdfDocument pdf = PdfReader.Open(devis.szPathFileNameDocumentPdfDevisPresentation, PdfDocumentOpenMode.Import);
            // Joins the string operand of every Tj operator on the first page. Contains then
            // matches even if "Lettre de mission : honoraires annuels" is drawn as one string or
            // split over several.
            string text = string.Concat(ContentReader.ReadContent(pdf.Pages[0]).OfType<COperator>()
                .Where(o => o.OpCode.Name == "Tj").Select(o => ((CString)o.Operands[0]).Value));
            Assert.Contains("honoraires annuels", text);
        }
    }
}
