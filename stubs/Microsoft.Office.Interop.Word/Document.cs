// Stand-in for Microsoft Word interop (Microsoft.Office.Interop.Word): only the members this project calls.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// An open .docx. Export to PDF writes its paragraphs as plain text pages (no Word layout);
    /// printing has no printer here and does nothing.
    /// </summary>
    public class Document
    {
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        internal Document(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }

        /// <summary>
        /// Only OutputFileName is used: OpenAfterExport, Range, From and To are ignored, where Word
        /// honors each of them.
        /// </summary>
        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool OpenAfterExport = false,
            WdExportOptimizeFor OptimizeFor = WdExportOptimizeFor.wdExportOptimizeForPrint, WdExportRange Range = WdExportRange.wdExportAllDocument,
            int From = 1, int To = 1, WdExportItem Item = WdExportItem.wdExportDocumentContent, bool IncludeDocProps = false, bool KeepIRM = true,
            WdExportCreateBookmarks CreateBookmarks = WdExportCreateBookmarks.wdExportCreateNoBookmarks, bool DocStructureTags = true,
            bool BitmapMissingFonts = true, bool UseISO19005_1 = false, object FixedFormatExtClassPtr = null)
        {
            File.WriteAllBytes(OutputFileName, Stubs.TextPdf.Write(Paragraphs()));
        }

        public void PrintOut(object Background = null, object Append = null, object Range = null, object OutputFileName = null,
            object From = null, object To = null, object Item = null, object Copies = null)
        {
        }

        /// <summary>
        /// Does nothing here: the document stays the Application's ActiveDocument, whereas Word
        /// closes it.
        /// </summary>
        public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
        }

        private List<string> Paragraphs()
        {
            using (var zip = ZipFile.OpenRead(FullName))
            using (var body = zip.GetEntry("word/document.xml").Open())
            {
                return XDocument.Load(body).Descendants(W + "p")
                    .Select(p => string.Concat(p.Descendants(W + "t").Select(t => t.Value))).ToList();
            }
        }
    }
}
