// Stand-in for ABCpdf (WebSupergoo): a small working replacement, only the members this project calls.
using System;

namespace WebSupergoo.ABCpdf10.Operations
{
    /// <summary>Saves a document as PDF/A (PDFsharp's PDF/A marking: XMP metadata and output intent).</summary>
    public class PdfConformityOperation : IDisposable
    {
        public PdfConformance Conformance { get; set; }

        public void Save(Doc doc, string path)
        {
            doc.Save(path, this.Conformance != PdfConformance.Default);
        }

        public void Dispose()
        {
        }
    }
}
