// Helper shared by the stand-ins that write a report or document as a PDF (report viewer, Word export): plain text pages.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Stubs
{
    internal static class TextPdf
    {
        /// <summary>A minimal PDF: the lines in Helvetica 8 pt, 80 lines an A4 page.</summary>
        public static byte[] Write(IList<string> lines)
        {
            const int perPage = 80;
            var pages = new List<List<string>>();
            for (int i = 0; i < Math.Max(lines.Count, 1); i += perPage) pages.Add(lines.Skip(i).Take(perPage).ToList());
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            var kids = new List<string>();
            foreach (var page in pages)
            {
                var content = new StringBuilder("BT /F1 8 Tf 10 TL 30 810 Td\n");
                foreach (var line in page)
                    content.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
                content.Append("ET");
                objects.Add("<< /Length " + Latin1.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objects.Count + " 0 R >>");
                kids.Add(objects.Count + " 0 R");
            }
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + pages.Count + " >>";
            using (var pdf = new MemoryStream())
            {
                Action<string> write = s => { var b = Latin1.GetBytes(s); pdf.Write(b, 0, b.Length); };
                write("%PDF-1.4\n");
                var offsets = new List<long>();
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(pdf.Position);
                    write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                long xref = pdf.Position;
                write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var offset in offsets) write(offset.ToString("D10") + " 00000 n \n");
                write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                return pdf.ToArray();
            }
        }

        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");
    }
}
