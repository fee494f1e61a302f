/*
 * Drives the document viewer from the presenter side. A GED file-opened message arrives from the
 * event aggregator and sets View.File, which raises FileChanged. The presenter then loads the
 * document and hands it to UpdateDocument, and the view's reset to page 1 raises
 * PageNumberChanged. That event, like a zoom change, renders the current page at the view's DPI
 * back into UpdatePage.
 */
using CalneLia.Core.Exceptions.DocumentsService;
using CalneLia.Core.Log;
using CalneLia.Core.Services;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.Ged;
using CalneLia.MireVan.Services;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Model.Site;
using CalneLia.SystemWrapper.IO;
using System;
using System.IO;

namespace CalneLia.MireVan.Controls
{
    public class GedDocumentViewerPresenter : Presenter<IGedDocumentViewerView>
    {
        public GedDocumentViewerPresenter(IGedDocumentViewerView view) : base(view)
        {
            // Logger writing Ged.log in the temporary directory, used only by the GedService built
            // below.
            var log = new Log4NetLogger("FileLogger", Path.Combine(EnvironementHelper.NomRepertoireTemp(), "Ged.log"));

            DocumentsService = SiteCoala.siteCoalaClass._LeSite().DocumentsService;
            GedService = new GedService(log, new FileSystem(), SiteCoala.siteCoalaClass._LeSite().ContactsService, SiteCoala.siteCoalaClass._LeSite().LinkUpService);

            base.View.FileChanged += (s, e) => this.OnViewFileChanged();
            // Zoom and page changes both re-render the current page from the view's current
            // Document, PageNumber and DotsPerInch.
            base.View.DotsPerInchChanged += (s, e) => this.OnViewPageChanged();
            base.View.PageNumberChanged += (s, e) => this.OnViewPageChanged();
        }

        private IDocumentsService DocumentsService { get; }

        private GedService GedService { get; }

        private EventAggregator EventAggregator { get; set; }

        public void SetCompanyCodeGed(string companyCode) => GedService?.SetCompanyCodeGed(companyCode);

        private void OnViewFileChanged()
        {
            // The previous document is captured before replacement and cleared only after the view
            // has been handed the new one.
            var prevDocument = base.View.Document;
            var file = base.View.File;

            CalneLia.Core.Model.Common.IDocument document = null;
            try
            {
                document = DocumentsService.GetDocument(file);
            }
            catch (NotSupportedDocumentTypeException)
            {
                document = DocumentsService.GetPreviewNotAvailableDocument();
            }
            base.View.UpdateDocument(document);

            prevDocument?.ClearDocument();
        }

        private void OnViewPageChanged()
        {
            var document = base.View.Document;
            // With no document, null is passed on, which clears the displayed image.
            base.View.UpdatePage(document?.GetPageImage(base.View.PageNumber, base.View.DotsPerInch));
        }

        public void SetEventAggregator(EventAggregator eventAggregator)
        {
            this.EventAggregator = eventAggregator;

            // File-opened messages reach the view only once this has been called.
            eventAggregator.Subscribe<GedFileOpenedMessage>(this.OnGedFileOpened);
        }

        private void OnGedFileOpened(GedFileOpenedMessage message)
        {
            var item = message.Item;

            // Thumbnail items are converted before display; any failure sets the item to null, so
            // the view's File becomes null.
            if (item != null && item.Type == CalneLia.MireVan.Services.Models.GedItemType.Thumbnail)
            {
                try
                {
                    item = GedService.CreateThumbnailItem(item);
                }
                catch
                {
                    item = null;
                }
            }

            base.View.File = item?.Path;
        }
    }
}
