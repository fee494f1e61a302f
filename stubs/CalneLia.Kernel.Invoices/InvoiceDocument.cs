// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using CalneLia.Core.Model.Common;

namespace CalneLia.Kernel.Invoices
{
    /// <summary>
    /// A one-page invoice document made of text lines. Saving writes them as a plain PDF page, or
    /// copies the original PDF when the document stands for one.
    /// </summary>
    public class InvoiceDocument : IDocument
    {
        public InvoiceDocument(List<string> lines, string pdfFile)
        {
            Lines = lines;
            PdfFile = pdfFile;
        }

        public List<string> Lines { get; }

        public string PdfFile { get; }

        public int PageCount => 1;

        public Image GetPageImage(int pageNumber, int dotsPerInch)
        {
            if (pageNumber != 1)
                return null;
            float scale = dotsPerInch / 72f;
            var bitmap = new Bitmap((int)(595 * scale), (int)(842 * scale));
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 10 * scale, GraphicsUnit.Pixel))
            {
                graphics.Clear(Color.White);
                for (int i = 0; i < Lines.Count; i++)
                    graphics.DrawString(Lines[i], font, Brushes.Black, 40 * scale, (40 + 16 * i) * scale);
            }
            return bitmap;
        }

        public void ClearDocument()
        {
        }

        public void Save(string fileName)
        {
            if (PdfFile != null)
            {
                File.Copy(PdfFile, fileName, true);
                return;
            }
            var text = new StringBuilder("BT /F1 10 Tf 40 800 Td 14 TL");
            foreach (var line in Lines)
                text.Append(" (").Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '");
            text.Append(" ET");
            var encoding = Encoding.GetEncoding(1252);
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + encoding.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            };
            using (var stream = new MemoryStream())
            {
                var offsets = new List<long>();
                Action<string> write = s => { var b = encoding.GetBytes(s); stream.Write(b, 0, b.Length); };
                write("%PDF-1.4\n");
                for (int i = 0; i < objects.Length; i++)
                {
                    offsets.Add(stream.Position);
                    write($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
                }
                long xref = stream.Position;
                write($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
                foreach (var offset in offsets)
                    write($"{offset:D10} 00000 n \n");
                write($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
                File.WriteAllBytes(fileName, stream.ToArray());
            }
        }
    }
}
