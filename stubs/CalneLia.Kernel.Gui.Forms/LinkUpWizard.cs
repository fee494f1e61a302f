// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Forms
{
    public class LinkUpWizard : Form
    {
        /// <summary>Takes the services and settings the callers hand over; it keeps none.</summary>
        public LinkUpWizard(params object[] args)
        {
        }

        public LinkUpWizard()
        {
        }
    }
}
