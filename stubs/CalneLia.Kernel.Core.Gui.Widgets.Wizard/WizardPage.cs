// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets.Wizard
{
    /// <summary>A page of a wizard: a panel with its title and the state of the wizard's buttons while it shows.</summary>
    public class WizardPage : Panel
    {
        public WizardPage()
        {
            Dock = DockStyle.Fill;
        }

        /// <summary>Raised when Next leaves the page: cancelling keeps the page.</summary>
        public event System.ComponentModel.CancelEventHandler ValidatePage;

        /// <summary>Raises ValidatePage: whether the page may be left.</summary>
        public bool OnValidatePage()
        {
            var args = new System.ComponentModel.CancelEventArgs();
            ValidatePage?.Invoke(this, args);
            return !args.Cancel;
        }

        public string Title { get; set; }
        public string Description { get; set; }
        public WizardPage NextPage { get; set; }
        public WizardPage PreviousPage { get; set; }
        public bool BackVisible { get; set; } = true;
        public bool BackEnabled { get; set; } = true;
        public bool NextVisible { get; set; } = true;
        public bool NextEnabled { get; set; } = true;
        public bool FinishVisible { get; set; }
        public bool FinishEnabled { get; set; }
        public bool CancelVisible { get; set; } = true;
        public bool CancelEnabled { get; set; } = true;
        public bool HelpVisible { get; set; }
        public bool HelpEnabled { get; set; } = true;
    }
}
