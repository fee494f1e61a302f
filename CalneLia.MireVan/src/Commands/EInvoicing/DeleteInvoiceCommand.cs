/*
 * Deletes the invoice selected in the view after the user confirms. It can stop before anything is
 * removed in three ways: a declined confirmation, no selected id, or an id the repository cannot
 * find. The last two each show their own message.
 */
using CalneLia.Core.Services;
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Services;

namespace CalneLia.MireVan.Commands.EInvoicing
{
    #region Using Directives

    #endregion

    internal class DeleteInvoiceCommand : CommandBase
    {
        #region Fields

        private readonly IEInvoicingDialogBoxDisplayService dialogBoxDisplayService;
        private readonly IInvoicesRepository invoicesService;
        private readonly IEInvoicingView view;

        #endregion

        #region Constructors

        public DeleteInvoiceCommand(
            IEInvoicingView view,
            IEInvoicingDialogBoxDisplayService dialogBoxDisplayService,
            IInvoicesRepository invoicesService)
        {
            this.view = view;
            this.dialogBoxDisplayService = dialogBoxDisplayService;
            this.invoicesService = invoicesService;
        }

        #endregion

        #region Command Methods

        public override void Execute()
        {
            // Confirmation comes first, so declining ends the command without reading the
            // selection at all.
            if (!this.dialogBoxDisplayService.AskUserToConfirmInvoiceDeletion())
            {
                return;
            }

            var invoiceId = this.view.GetCurrentInvoiceId();
            // Null and empty ids both count as no selection.
            if (string.IsNullOrEmpty(invoiceId))
            {
                this.dialogBoxDisplayService.NotifyUserToSelectInvoice();
                return;
            }

            var invoiceToDelete = this.invoicesService.GetInvoiceById(invoiceId);

            // A null lookup means the id matches no stored invoice. The id is passed along so the
            // message can show it.
            if (invoiceToDelete == null)
            {
                this.dialogBoxDisplayService.NotifyUserInvoiceNotFound(invoiceId);
                return;
            }

            this.invoicesService.DeleteInvoice(invoiceToDelete);
        }

        #endregion
    }
}
