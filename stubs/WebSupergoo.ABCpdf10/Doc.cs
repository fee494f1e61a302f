// Stand-in for ABCpdf (WebSupergoo): a small working replacement, only the members this project calls.
// Word (.docx) and HTML sources are a plain stand-in for ABCpdf's renderer: text only, no layout.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Packaging;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Snippets.Font;
using WebSupergoo.ABCpdf10.Objects;

namespace WebSupergoo.ABCpdf10
{
    /// <summary>
    /// A PDF document: read from a PDF file (its objects, and its pages) or from the text of a Word
    /// (.docx) or HTML file, pages appended from other documents, saved as a PDF file through PDFsharp.
    /// </summary>
    public class Doc : IDisposable
    {
        // The PDF files whose pages make the document, in order; their pages are taken when saving
        // (reading objects needs no page tree).
        private List<byte[]> sources = new List<byte[]>();

        public ObjectSoup ObjectSoup { get; private set; } = new ObjectSoup(new byte[0]);

        public void Read(string path)
        {
            this.Read(path, null);
        }

        /// <summary>Replaces the document by the file read (the file is not held open): a PDF file, or
        /// a .docx or .htm/.html file whose text becomes plain pages.</summary>
        public void Read(string path, XReadOptions options)
        {
            byte[] bytes = File.ReadAllBytes(path);
            if (bytes.Length < 5 || Encoding.ASCII.GetString(bytes, 0, 5) != "%PDF-")
            {
                bytes = TextToPdf(ReadText(path));
            }

            this.ObjectSoup = new ObjectSoup(bytes);
            this.sources = new List<byte[]> { bytes };
        }

        /// <summary>The text of a Word file (its paragraphs) or of an HTML file (tags stripped, entities decoded).</summary>
        private static string ReadText(string path)
        {
            string extension = Path.GetExtension(path).ToLowerInvariant();
            if (extension == ".docx")
            {
                using (WordprocessingDocument word = WordprocessingDocument.Open(path, false))
                {
                    return string.Join("\n", word.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText));
                }
            }

            if (extension == ".htm" || extension == ".html")
            {
                string html = Regex.Replace(File.ReadAllText(path), @"<(head|script|style)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                html = Regex.Replace(html, @"\s+", " ");
                html = Regex.Replace(html, @"<(br|/p|/div|/tr|/li|/h\d)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
                return WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", ""));
            }

            throw new NotSupportedException("Unable to read file '" + path + "': no reader for this file type.");
        }

        /// <summary>Writes text as plain A4 PDF pages: one standard font, lines wrapped to the page, a new page when full.</summary>
        private static byte[] TextToPdf(string text)
        {
            // PDFsharp finds no system fonts under Mono/Linux: its fail-safe resolver serves the font it ships.
            if (GlobalFontSettings.FontResolver == null && GlobalFontSettings.FallbackFontResolver == null)
            {
                GlobalFontSettings.FallbackFontResolver = new FailsafeFontResolver();
            }

            const double margin = 50, pageWidth = 595, pageHeight = 842; // A4, in points
            // Western (WinAnsi) encoding: the text stays readable in the page content.
            var font = new XFont("Arial", 10, XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.WinAnsi));
            var lines = new List<string>();
            using (XGraphics measure = XGraphics.CreateMeasureContext(new XSize(pageWidth, pageHeight), XGraphicsUnit.Point, XPageDirection.Downwards))
            {
                foreach (string paragraph in text.Split('\n'))
                {
                    string line = "";
                    foreach (string word in paragraph.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (line != "" && measure.MeasureString(line + " " + word, font).Width > pageWidth - 2 * margin)
                        {
                            lines.Add(line);
                            line = "";
                        }

                        line = line == "" ? word : line + " " + word;
                    }

                    lines.Add(line);
                }
            }

            var pdf = new PdfDocument();
            XGraphics gfx = null;
            double y = 0;
            foreach (string line in lines)
            {
                if (gfx == null || y + font.GetHeight() > pageHeight - margin)
                {
                    gfx?.Dispose();
                    PdfPage page = pdf.AddPage();
                    page.Width = XUnit.FromPoint(pageWidth);
                    page.Height = XUnit.FromPoint(pageHeight);
                    gfx = XGraphics.FromPdfPage(page);
                    y = margin;
                }

                gfx.DrawString(line, font, XBrushes.Black, margin, y, XStringFormats.TopLeft);
                y += font.GetHeight();
            }

            gfx.Dispose();
            using (var stream = new MemoryStream())
            {
                pdf.Save(stream);
                return stream.ToArray();
            }
        }

        /// <summary>Adds the pages of another document after this one's.</summary>
        public void Append(Doc doc)
        {
            this.sources.AddRange(doc.sources);
        }

        public void Save(string path)
        {
            this.Save(path, false);
        }

        internal void Save(string path, bool pdfA)
        {
            var output = new PdfDocument();
            foreach (byte[] source in this.sources)
            {
                using (var stream = new MemoryStream(source))
                {
                    foreach (PdfPage page in PdfReader.Open(stream, PdfDocumentOpenMode.Import).Pages)
                    {
                        output.AddPage(page);
                    }
                }
            }

            if (pdfA)
            {
                output.SetPdfA();
            }

            output.Save(path);
        }

        /// <summary>Empties the document.</summary>
        public void Clear()
        {
            this.sources = new List<byte[]>();
            this.ObjectSoup = new ObjectSoup(new byte[0]);
        }

        public void Dispose()
        {
            this.ObjectSoup = null;
            this.sources = null;
        }
    }
}
