using System.IO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace Tests.Billing
{
    public class PdfFacturesTests
    {
        private static void WritePdf(string path, int pages)
        {
            var doc = new PdfDocument();
            for (int i = 0; i < pages; i++)
            {
                doc.AddPage();
            }
            doc.Save(path);
        }

        // Invoice printing appends each invoice PDF to the run's PDF (ImprFact01 through
        // PdfConverter): the run's pages come first, the invoice's after, the invoice file is
        // consumed and the result is rewritten as PDF/A.
        [Fact]
        public void InvoicePdfIsAppendedToTheRunPdfAsPdfA()
        {
            string dir = Path.Combine(Path.GetTempPath(), "PdfFactures-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            var (a, c) = FormsHarness.OnSite(Path.Combine(dir, "site"));
            string run = Path.Combine(dir, "Factures.pdf");
            string invoice = Path.Combine(dir, "F0012.pdf");
            WritePdf(run, 2);
            WritePdf(invoice, 1);
            StruArg arg = a.strArg;

            new PdfConverter(a, c).ConcatenatePDFOneToOne(ref arg, run, new[] { invoice }, false, EnumEndPrgException.No);

            Assert.False(File.Exists(invoice));
            Assert.Equal(3, PdfReader.Open(run, PdfDocumentOpenMode.Import).PageCount);
            Assert.Contains("pdfaid:part", File.ReadAllText(run));
            Assert.Single(Directory.GetFiles(dir));
        }
    }
}
