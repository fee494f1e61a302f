// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>An item of a WTree an event is about.</summary>
    public class TreeItemEventArgs : EventArgs
    {
        public TreeItemEventArgs(TreeItem item)
        {
            Item = item;
        }

        public TreeItem Item { get; }
    }
}
