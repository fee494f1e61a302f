/*
 * Clears the company filter of the entries view by calling ResetFilteredCompanies. The command
 * holds only that view and does nothing else on Execute.
 */
namespace CalneLia.MireVan.Commands.EInvoicing
{
    #region Using Directives

    using Forms.EInvoicing;

    #endregion

    internal class ResetCompaniesFilterCommand : CommandBase
    {
        #region Fields

        private readonly IEInvoicingEntriesView view;

        #endregion

        #region Constructors

        public ResetCompaniesFilterCommand(IEInvoicingEntriesView view)
        {
            this.view = view;
        }

        #endregion

        #region Command Methods

        public override void Execute()
        {
            this.view.ResetFilteredCompanies();
        }

        #endregion
    }
}
