/*
 * Flips the entries view's left side panel and sets the command icon from the state it returns: a
 * right-pointing arrow while expanded, a left-pointing one while collapsed.
 */
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Properties;

namespace CalneLia.MireVan.Commands.EInvoicing
{
    internal class ToggleLeftSidePanelVisibilityCommand : CommandBase
    {
        private readonly IEInvoicingEntriesView view;

        public ToggleLeftSidePanelVisibilityCommand(IEInvoicingEntriesView view)
        {
            this.view = view;
        }

        public override void Execute()
        {
            bool expanded = view.ToggleLeftSidePanelVisibility();
            Icon = expanded ? Properties.Resources.box_arrow_right_24 : Properties.Resources.box_arrow_left_24;
        }
    }
}
