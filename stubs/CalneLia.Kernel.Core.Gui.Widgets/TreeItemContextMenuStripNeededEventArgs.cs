// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The item of a WTree right-clicked, and the menu to show for it.</summary>
    public class TreeItemContextMenuStripNeededEventArgs : TreeItemEventArgs
    {
        public TreeItemContextMenuStripNeededEventArgs(TreeItem item) : base(item)
        {
        }

        public ContextMenuStrip ContextMenuStrip { get; set; }
    }
}
