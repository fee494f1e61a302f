// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System.Drawing;

namespace CalneLia.Core.Model.Common
{
    /// <summary>A document shown page by page.</summary>
    public interface IDocument
    {
        int PageCount { get; }

        /// <summary>The page (from 1) drawn at that resolution.</summary>
        Image GetPageImage(int pageNumber, int dotsPerInch);

        /// <summary>Frees what the document holds.</summary>
        void ClearDocument();

        /// <summary>Writes the document to that file.</summary>
        void Save(string fileName);
    }
}
