/*
 * Loads the invoice selected in the view, hands it to the view for editing and saves whatever the
 * view returns. It stops with a message when nothing is selected or when the id finds no invoice.
 */
namespace CalneLia.MireVan.Commands.EInvoicing
{
    #region Using Directives

    using Core.Services;
    using Forms.EInvoicing;
    using CalneLia.MireVan.Services;

    #endregion

    internal class EditInvoiceCommand : CommandBase
    {
        #region Fields

        private readonly IEInvoicingDialogBoxDisplayService dialogBoxDisplayService;
        private readonly IInvoicesRepository invoicesService;
        private readonly IEInvoicingView view;

        #endregion

        #region Constructors

        public EditInvoiceCommand(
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
            var invoiceId = this.view.GetCurrentInvoiceId();
            // Null and empty ids both mean no selection, so nothing is loaded.
            if (string.IsNullOrEmpty(invoiceId))
            {
                this.dialogBoxDisplayService.NotifyUserToSelectInvoice();
                return;
            }

            var invoiceToEdit = this.invoicesService.GetInvoiceById(invoiceId);

            if (invoiceToEdit == null)
            {
                this.dialogBoxDisplayService.NotifyUserInvoiceNotFound(invoiceId);
                return;
            }

            // UpdateInvoice receives the invoice the view returns, not the loaded one, so the
            // changes made in the view are the ones saved.
            var editedInvoice = this.view.EditInvoice(invoiceToEdit);
            this.invoicesService.UpdateInvoice(editedInvoice);
        }

        #endregion
    }
}
