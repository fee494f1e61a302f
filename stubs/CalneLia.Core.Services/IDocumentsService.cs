// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using CalneLia.Core.Model.Common;

namespace CalneLia.Core.Services
{
    /// <summary>Opens documents for viewing and converts them to PDF.</summary>
    public interface IDocumentsService
    {
        IDocument GetDocument(string path);
        IDocument GetPreviewNotAvailableDocument();
        void ConvertToPdf(string file, string pdfFile);
    }
}
