/*
 * Resets the views of the entries view through its ResetViews call. The command keeps only that
 * view and adds no checks or state.
 */
namespace CalneLia.MireVan.Commands.EInvoicing
{
    #region Using Directives

    using Forms.EInvoicing;

    #endregion

    internal class ResetInvoicesViewCommand : CommandBase
    {
        #region Fields

        private readonly IEInvoicingEntriesView view;

        #endregion

        #region Constructors

        public ResetInvoicesViewCommand(IEInvoicingEntriesView view)
        {
            this.view = view;
        }

        #endregion

        #region Command Methods

        public override void Execute()
        {
            this.view.ResetViews();
        }

        #endregion
    }
}
