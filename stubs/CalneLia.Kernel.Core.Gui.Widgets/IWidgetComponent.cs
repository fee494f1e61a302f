// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>A framework widget part (a menu item): its tag names its action.</summary>
    public interface IWidgetComponent
    {
        object Tag { get; set; }
        string Text { get; set; }
    }
}
