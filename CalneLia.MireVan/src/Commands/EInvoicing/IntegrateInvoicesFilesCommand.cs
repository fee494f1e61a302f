/*
 * Lets the user pick a folder, has the integration service process the invoice files in it and
 * reports how many were imported. A positive count also publishes ReloadInvoiceEntriesMessage,
 * which ReloadInvoiceEntriesCommand handles by rebuilding the entries grid. A count of zero leads
 * only to the no-import message.
 */
namespace CalneLia.MireVan.Commands.EInvoicing
{
    #region Using Directives

    using System.Windows.Forms;
    using Core.Model.EInvoicing;
    using Core.Services;
    using Events;
    using Events.EInvoicing;
    using Forms.EInvoicing;
    using Services;

    #endregion

    internal class IntegrateInvoicesFilesCommand : CommandBase
    {
        #region Fields

        private readonly IEInvoicingDialogBoxDisplayService dialogBoxService;
        private readonly IInvoicesIntegrationService invoicesIntgrationService;
        private readonly IEInvoicingEntriesView view;
        #endregion

        #region Constructors

        public IntegrateInvoicesFilesCommand(
            IEInvoicingEntriesView view,
            IEInvoicingDialogBoxDisplayService dialogBoxDisplayService,
            IInvoicesIntegrationService invoicesIntegrationService)
        {
            this.view = view;
            this.dialogBoxService = dialogBoxDisplayService;
            invoicesIntgrationService = invoicesIntegrationService;
        }

        #endregion

        #region Command Methods

        public override void Execute()
        {
            var folderBrowserDialog = new FolderBrowserDialog();
            // Cancelling or closing the folder dialog skips processing and shows no message.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                var importedInvoicesCount =
                    this.invoicesIntgrationService.InvoicesProcess(folderBrowserDialog.SelectedPath);
                // InvoicesProcess returns the number of imported invoices. Any value not above
                // zero, zero included, takes the no-import branch, so the grid reload runs only
                // when something was imported.
                if (importedInvoicesCount > 0)
                {
                    this.dialogBoxService.NotifyImportInvoicesExternal(importedInvoicesCount);
                    // Envoyer un message pour recharger les écritures.
                    EventAggregator.Instance.Publish(new ReloadInvoiceEntriesMessage());
                }
                else
                {
                    this.dialogBoxService.NotifyNoImportInvoicesExternal();
                }
            }
        }

        #endregion
    }
}
