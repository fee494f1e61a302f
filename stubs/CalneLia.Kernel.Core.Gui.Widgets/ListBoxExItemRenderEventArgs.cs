// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>An item of a WList about to be drawn: the text to draw for it.</summary>
    public class ListBoxExItemRenderEventArgs : EventArgs
    {
        public ListBoxExItemRenderEventArgs(int index, string text)
        {
            Index = index;
            Text = text;
        }

        public int Index { get; }
        public string Text { get; set; }
    }
}
