/*
 * Drives an invoice viewer form. It reads the saved original-view setting, builds the toolbar
 * commands and shows the invoice's document when the form loads. It then follows
 * InvoiceContextChangedMessage events until the form closes. Each page or DPI change re-renders
 * the current page. The original-view setting decides whether the original PDF or the
 * reconstituted document is fetched.
 */
using CalneLia.Core.Model.Common;
using CalneLia.Core.Services;
using CalneLia.MireVan.Commands.EInvoicing;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.EInvoicing;
using CalneLia.MireVan.Services;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalneLia.MireVan.Forms.EInvoicing
{
    internal class InvoiceViewerPresenter : Presenter<IInvoiceViewerView>
    {
        private readonly IEInvoicingDialogBoxDisplayService dialogBoxDisplayService;
        private readonly IInvoicesDocumentsService invoicesDocumentsService;
        private readonly IInvoicesService invoicesService;

        public InvoiceViewerPresenter(IInvoiceViewerView view, IInvoicesDocumentsService invoicesDocumentsService, IInvoicesService invoicesService) : base(view)
        {
            // The dialog service is created here rather than injected, and the constructor passes
            // it to all three commands.
            dialogBoxDisplayService = new EInvoicingDialogBoxDisplayService();

            this.invoicesDocumentsService = invoicesDocumentsService;
            this.invoicesService = invoicesService;

            // All view events are wired in the constructor, but data loading and the message
            // subscription wait until the form's Load event.
            View.Load += (s, e) => LoadData();
            View.FormClosed += (s, e) => UnLoadData();
            View.DotsPerInchChanged += (s, e) => OnViewPageChanged();
            View.PageNumberChanged += (s, e) => OnViewPageChanged();
        }

        private void LoadData()
        {
            bool originalInvoiceView = this.invoicesService.GetAssetOriginalInvoiceViewSettings();
            // This must come before CreateCommands, whose ToolTip and IsChecked read
            // OriginalInvoiceView.
            View.OriginalInvoiceView = originalInvoiceView;

            Dictionary<string, Commands.ICommand> commands = CreateCommands();

            View.SetCommands(commands);

            this.LoadDocument(View.InvoiceId);
            // Subscribes only after the first document is shown, and UnLoadData removes this
            // subscription when the form closes.
            EventAggregator.Instance.Subscribe<InvoiceContextChangedMessage>(OnInvoiceContextChanged);
        }

        private void UnLoadData()
        {
            EventAggregator.Instance.Unsubscribe<InvoiceContextChangedMessage>(OnInvoiceContextChanged);
        }

        private void LoadDocument(string invoiceId)
        {
            // Stores the id on the view first, so the view's InvoiceId always names the invoice on
            // display.
            View.InvoiceId = invoiceId;
            // When OriginalInvoiceView is true the PDF document is fetched, otherwise the
            // reconstituted one.
            IDocument document = this.View.OriginalInvoiceView ? invoicesDocumentsService.GetInvoiceDocumentPdf(invoiceId) : invoicesDocumentsService.GetInvoiceDocument(invoiceId);

            View.UpdateDocument(document);
        }

        private void OnInvoiceContextChanged(InvoiceContextChangedMessage message)
        {
            LoadDocument(message.InvoiceId);
        }
        private void OnViewPageChanged()
        {
            IDocument document = View.Document;
            // With no document loaded, null is passed to UpdatePage instead of a page image.
            View.UpdatePage(document?.GetPageImage(View.PageNumber, View.DotsPerInch));
        }


        /// <summary>
        /// The view receives these commands by key and name, and their ToolTip and IsChecked values
        /// are fixed from OriginalInvoiceView when the form loads.
        /// </summary>
        private Dictionary<string, Commands.ICommand> CreateCommands()
        {
            // The ViewInvoiceFile tooltip names the other view: when the original is shown it
            // offers the reconstituted document, and otherwise the original.
            return new Dictionary<string, Commands.ICommand>
            {
                { "ViewInvoiceFile", new ViewInvoiceFileCommand(View, this.dialogBoxDisplayService)
                {
                    IsEnabled = true,
                    Icon = CoalaImage.GetResourceFromName("lookup"),
                    ToolTip = this.View.OriginalInvoiceView ? "Consulter le document reconstitué de la facture" : "Consulter le document original de la facture",
                    IsChecked = View.OriginalInvoiceView,
                } },
                { "ViewInvoiceAttachments", new ViewInvoiceAttachmentsCommand(View, this.dialogBoxDisplayService)
                {
                    IsEnabled = true,
                    Icon = CoalaImage.GetResourceFromName("attach_24"),
                    ToolTip = "Consulter les pièces attachées à la facture",
                } },
                { "SaveInvoiceFile", new SaveInvoiceFileCommand(View, this.dialogBoxDisplayService)
                {
                    IsEnabled = true,
                    Icon = CoalaImage.GetResourceFromName("save_as_24"),
                    ToolTip = "Enregistrer le visuel de la facture sous...",
                } },
            };
        }

        /// <summary>
        /// Saves the view's current original-view flag through the invoices service, and LoadData
        /// reads that flag back the next time the form loads.
        /// </summary>
        public void SetAssetOriginalInvoiceViewSettings()
        {
            bool settings = View.OriginalInvoiceView;
            this.invoicesService.SetAssetOriginalInvoiceViewSettings(settings);
        }

        public void UpdateView(string invoiceId)
        {
            this.LoadDocument(invoiceId);
        }
    }
}
