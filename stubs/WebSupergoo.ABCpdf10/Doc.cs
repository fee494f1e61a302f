// Stand-in for ABCpdf (WebSupergoo): a small working replacement, only the members this project calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using WebSupergoo.ABCpdf10.Objects;

namespace WebSupergoo.ABCpdf10
{
    /// <summary>
    /// A PDF document: read from a PDF file (its objects, and its pages), pages appended from other
    /// documents, saved as a PDF file through PDFsharp.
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

        /// <summary>Replaces the document by the PDF file read (the file is not held open). Only PDF files are read.</summary>
        public void Read(string path, XReadOptions options)
        {
            byte[] bytes = File.ReadAllBytes(path);
            if (bytes.Length < 5 || Encoding.ASCII.GetString(bytes, 0, 5) != "%PDF-")
            {
                throw new NotSupportedException("Unable to read file '" + path + "': no reader for this file type.");
            }

            this.ObjectSoup = new ObjectSoup(bytes);
            this.sources = new List<byte[]> { bytes };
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
