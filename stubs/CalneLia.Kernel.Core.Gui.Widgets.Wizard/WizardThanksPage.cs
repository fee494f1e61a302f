// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets.Wizard
{
    /// <summary>The last page of a wizard: what was done.</summary>
    public class WizardThanksPage : WizardPage
    {
        private readonly Label label = new Label { Dock = DockStyle.Fill, Padding = new Padding(20) };

        public WizardThanksPage()
        {
            Controls.Add(label);
        }

        public new string Description
        {
            get { return label.Text; }
            set { label.Text = value; base.Description = value; }
        }

        public string ContinueText { get; set; }
    }
}
