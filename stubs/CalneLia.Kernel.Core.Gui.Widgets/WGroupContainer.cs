// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's group box: a GroupBox.</summary>
    public class WGroupContainer : GroupBox
    {
        public bool AllowToolTip { get; set; }

        /// <summary>A group box does not scroll; the setting is kept.</summary>
        public bool AutoScroll { get; set; }
    }
}
