/*
 * Opens the invoice entries view through the invoices view the command was built with. The command
 * keeps no state beyond that view and passes no arguments.
 */
namespace CalneLia.MireVan.Commands.EInvoicing
{
    #region Using Directives

    using Forms.EInvoicing;

    #endregion

    internal class OpenInvoiceEntriesViewCommand : CommandBase
    {
        #region Fields

        private readonly IEInvoicingView view;

        #endregion

        #region Constructors

        public OpenInvoiceEntriesViewCommand(IEInvoicingView view)
        {
            this.view = view;
        }

        #endregion

        #region Command Methods

        public override void Execute()
        {
            this.view.OpenInvoiceEntriesView();
        }

        #endregion
    }
}
