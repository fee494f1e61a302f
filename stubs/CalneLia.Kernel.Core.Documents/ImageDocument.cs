// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Drawing;
using CalneLia.Core.Model.Common;

namespace CalneLia.Kernel.Core.Documents
{
    /// <summary>A one-page document: an image.</summary>
    public class ImageDocument : IDocument
    {
        private Image image;

        public ImageDocument(Image image)
        {
            this.image = image;
        }

        public int PageCount => image == null ? 0 : 1;

        public Image GetPageImage(int pageNumber, int dotsPerInch)
        {
            return pageNumber == 1 ? image : null;
        }

        public void Save(string fileName)
        {
            image?.Save(fileName);
        }

        public void ClearDocument()
        {
            image?.Dispose();
            image = null;
        }
    }
}
