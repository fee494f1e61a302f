/*
 * Wraps one action as a command: executing it asks the e-invoicing entries view to open its
 * invoice viewer.
 */
using CalneLia.MireVan.Forms.EInvoicing;

namespace CalneLia.MireVan.Commands.EInvoicing
{
    internal class OpenInvoiceViewerCommand : CommandBase
    {
        private readonly IEInvoicingEntriesView view;

        public OpenInvoiceViewerCommand(IEInvoicingEntriesView view)
        {
            this.view = view;
        }

        public override void Execute()
        {
            view.OpenInvoiceViewer();
        }
    }
}
