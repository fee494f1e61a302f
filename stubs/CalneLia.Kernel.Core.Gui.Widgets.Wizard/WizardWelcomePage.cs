// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets.Wizard
{
    /// <summary>The first page of a wizard: its title, description and message.</summary>
    public class WizardWelcomePage : WizardPage
    {
        private readonly Label label = new Label { Dock = DockStyle.Fill, Padding = new Padding(20) };

        public WizardWelcomePage()
        {
            Controls.Add(label);
        }

        public string Message
        {
            get { return label.Text; }
            set { label.Text = value; }
        }
    }
}
