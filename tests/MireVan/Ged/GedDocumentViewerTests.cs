/*
 * Checks that the document viewer, driven only by messages on its event aggregator, turns each
 * opened file into a one-page document. An image keeps its own height, a text file gets a page 400
 * pixels wide, and a null item leaves no document.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using CalneLia.MireVan.Controls;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.Ged;
using CalneLia.MireVan.Services.Models;
using CalneLia.Kernel.Core.Documents;
using CalneLia.Kernel.Model.Site;
using Xunit;

namespace Tests.MireVan.Ged
{
    [Collection("WinForms")]
    public class GedDocumentViewerTests
    {
        [Fact]
        public void OpeningAFileShowsItsPageOrThePreviewNotice()
        {
            var site = SiteFixture.Create();
            // A new DocumentsService is set on the site before any file is opened.
            SiteCoala.siteCoalaClass._LeSite().SetDocumentsService(new DocumentsService());
            var image = Path.Combine(site, "scan.png");
            // The bitmap is 30 by 40, so the height of 40 checked below comes from the saved file
            // itself.
            using (var bitmap = new Bitmap(30, 40)) bitmap.Save(image, ImageFormat.Png);
            var text = Path.Combine(site, "notes.txt");
            File.WriteAllText(text, "x");

            using (var viewer = new GedDocumentViewerControl())
            {
                var events = new EventAggregator();
                viewer.SetEventAggregator(events);

                events.Publish(new GedFileOpenedMessage(new GedItem { Type = GedItemType.File, Path = image }));
                Assert.Equal(image, viewer.File);
                Assert.Equal(1, viewer.PageCount);
                Assert.Equal(40, viewer.Document.GetPageImage(1, 72).Height);

                events.Publish(new GedFileOpenedMessage(new GedItem { Type = GedItemType.File, Path = text }));
                Assert.Equal(1, viewer.PageCount);
                // The text file still gives one page, but its width of 400 does not come from the
                // file's content.
                Assert.Equal(400, viewer.Document.GetPageImage(1, 72).Width);

                events.Publish(new GedFileOpenedMessage(null));
                Assert.Null(viewer.Document);
            }
        }
    }
}
