// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets.Wizard
{
    /// <summary>The page a wizard is about to show.</summary>
    public class WizardPageSelectEventArgs : System.ComponentModel.CancelEventArgs
    {
        public WizardPageSelectEventArgs(WizardPage page)
        {
            Page = page;
        }

        public WizardPage Page { get; }
    }
}
