/*
 * Switches the invoice viewer between the original invoice document and the reconstituted one,
 * then refreshes it.
 */
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Services;

namespace CalneLia.MireVan.Commands.EInvoicing
{
    internal class ViewInvoiceFileCommand : CommandBase
    {
        private readonly IInvoiceViewerView view;
        private readonly IEInvoicingDialogBoxDisplayService dialogBoxService;

        public ViewInvoiceFileCommand(IInvoiceViewerView view, IEInvoicingDialogBoxDisplayService dialogBoxService)
        {
            this.view = view;
            this.dialogBoxService = dialogBoxService;
        }

        public override void Execute()
        {
            // The flag is flipped first so that the settings, tooltip and checked state below all
            // follow the new mode. The tooltip names the mode the next click leads to: while the
            // original is shown, it offers the reconstituted document.
            view.OriginalInvoiceView = !view.OriginalInvoiceView;
            view.SetAssetOriginalInvoiceViewSettings();
            this.ToolTip = view.OriginalInvoiceView ? "Consulter le document reconstitué de la facture" : "Consulter le document original de la facture";
            this.IsChecked = view.OriginalInvoiceView;
            view.UpdateView();
        }
    }
}
