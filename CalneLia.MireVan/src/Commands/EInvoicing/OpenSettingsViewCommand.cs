/*
 * Opens the settings view from the entries view given at construction. Execute only forwards to
 * OpenSettingsView and has no checks or state of its own.
 */
namespace CalneLia.MireVan.Commands.EInvoicing
{
    #region Using Directives

    using Forms.EInvoicing;

    #endregion

    internal class OpenSettingsViewCommand : CommandBase
    {
        #region Fields

        private readonly IEInvoicingEntriesView view;

        #endregion

        #region Constructors

        public OpenSettingsViewCommand(IEInvoicingEntriesView view)
        {
            this.view = view;
        }

        #endregion

        #region Command Methods

        public override void Execute()
        {
            this.view.OpenSettingsView();
        }

        #endregion
    }
}
