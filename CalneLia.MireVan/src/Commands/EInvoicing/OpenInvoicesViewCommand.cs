/*
 * Opens the invoices view from the entries view given at construction. The command holds only that
 * view and forwards the call with no checks or arguments.
 */
namespace CalneLia.MireVan.Commands.EInvoicing
{
    #region Using Directives

    using Forms.EInvoicing;

    #endregion

    internal class OpenInvoicesViewCommand : CommandBase
    {
        #region Fields

        private readonly IEInvoicingEntriesView view;

        #endregion

        #region Constructors

        public OpenInvoicesViewCommand(IEInvoicingEntriesView view)
        {
            this.view = view;
        }

        #endregion

        #region Command Methods

        public override void Execute()
        {
            this.view.OpenInvoicesView();
        }

        #endregion
    }
}
