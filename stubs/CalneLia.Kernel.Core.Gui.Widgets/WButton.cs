// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's button: a Button.</summary>
    public class WButton : Button
    {
        public CalneLia.Kernel.Core.Gui.Forms.ButtonType ButtonType { get; set; }
    }
}
