// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's split container: a SplitContainer.</summary>
    public class WSplitContainer : SplitContainer
    {
        /// <summary>Whether the framework raises SplitterMoved while the splitter moves (kept only).</summary>
        public bool RaiseSplitterMovedEvent { get; set; }
    }
}
