using System;
using System.IO;
using System.Linq;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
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
            string template = Path.Combine(dir, "Devis.dotx.docx");
            using (WordprocessingDocument doc = WordprocessingDocument.Create(template, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                doc.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(
                    new Run(new Text("Le ") { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve }),
                    new BookmarkStart { Name = "DATE_JOUR", Id = "0" }, new Run(new Text("jj/mm/aaaa")), new BookmarkEnd { Id = "0" })));
            }
            var a = new ArgumentsDAO();
            var c = new ClassesDAO(a);
            a.SetClassesDAO(c);
            c.LoadClassesDAO();
            a.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine = site;
            var devis = new StruDatasDevisWord(a, c);
            devis.Initialize();
            devis.strArg = a.strArg;
            devis.strErrConvertPdf.bOk = true;
            devis.strErrConvertPdf.szPathForErreursLog = c.CoalaIni.szPathLocalBasesTemporaryFiles();
            devis.szPathFileNameDocumentDotDevisPresentation = template;
            devis.szPathFileNameDocumentDocDevisPresentation = Path.Combine(dir, "Devis.docx");

            c.DevisWord01.OpenDocumentXmlOnStruDatasDevisWord(ref devis, true);
            c.DevisWord01.AddDatasDateDuJourToDocWordPresentationDevis(ref devis);
            c.DevisWord01.CloseDocWordXmlPresentationDevisOneElement(ref devis);

            Assert.True(devis.strErrConvertPdf.bOk);
            using (WordprocessingDocument doc = WordprocessingDocument.Open(devis.szPathFileNameDocumentDocDevisPresentation, false))
            {
                Assert.Equal("Le " + DateTime.Today.ToString("dd/MM/yyyy"), doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Single().InnerText);
            }
            using (WordprocessingDocument doc = WordprocessingDocument.Open(template, false))
            {
                Assert.Contains("jj/mm/aaaa", doc.MainDocumentPart.Document.Body.InnerText);
            }
        }
    }
}
