// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using CalneLia.Core.Exceptions.DocumentsService;
using CalneLia.Core.Model.Common;
using CalneLia.Core.Services;

namespace CalneLia.Kernel.Core.Documents
{
    /// <summary>
    /// The site's documents: images are shown as they are; no renderer or PDF converter for other
    /// types is present here, so they are not supported (a PDF converts to itself).
    /// </summary>
    public class DocumentsService : IDocumentsService
    {
        private static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };

        public IDocument GetDocument(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            if (!ImageExtensions.Contains(Path.GetExtension(path).ToLowerInvariant()))
            {
                throw new NotSupportedDocumentTypeException("Type de document non supporté : " + path);
            }
            using (var stream = File.OpenRead(path))
            {
                return new ImageDocument(new Bitmap(Image.FromStream(stream)));
            }
        }

        /// <summary>A page telling that no preview is available.</summary>
        public IDocument GetPreviewNotAvailableDocument()
        {
            var bitmap = new Bitmap(400, 200);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 12))
            {
                graphics.Clear(Color.White);
                graphics.DrawString("Aperçu non disponible", font, Brushes.Gray, 10, 90);
            }
            return new ImageDocument(bitmap);
        }

        public void ConvertToPdf(string file, string pdfFile)
        {
            if (!string.Equals(Path.GetExtension(file), ".pdf", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedDocumentTypeException("Conversion en PDF non supportée : " + file);
            }
            File.Copy(file, pdfFile, true);
        }
    }
}
