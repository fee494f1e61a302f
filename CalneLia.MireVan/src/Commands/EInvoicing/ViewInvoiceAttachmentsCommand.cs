/*
 * Executing this command only asks the e-invoicing dialog service to show its coming-soon notice
 * for viewing invoice attachments.
 */
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Services;

namespace CalneLia.MireVan.Commands.EInvoicing
{
    internal class ViewInvoiceAttachmentsCommand : CommandBase
    {
        private readonly IInvoiceViewerView view;
        private readonly IEInvoicingDialogBoxDisplayService dialogBoxService;

        public ViewInvoiceAttachmentsCommand(IInvoiceViewerView view, IEInvoicingDialogBoxDisplayService dialogBoxService)
        {
            this.view = view;
            this.dialogBoxService = dialogBoxService;
        }

        public override void Execute()
        {
            dialogBoxService.ComingSoonViewInvoiceAttachments();
        }
    }
}
