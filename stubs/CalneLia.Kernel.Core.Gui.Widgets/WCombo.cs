// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's combo box: a ComboBox.</summary>
    public class WCombo : ComboBox
    {
        /// <summary>Whether the Tab key is taken by the box instead of moving the focus.</summary>
        public bool TabKeyIsInput { get; set; }
    }
}
