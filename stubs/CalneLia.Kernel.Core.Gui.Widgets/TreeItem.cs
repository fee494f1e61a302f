// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>An item of a WTree: its label, image, tag and children, open or not.</summary>
    public class TreeItem
    {
        public string Label { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public List<TreeItem> Items { get; set; }
        public bool Expanded { get; set; }
        public bool Collapsed { get { return !Expanded; } }
        public Rectangle Bounds { get; set; }

        public void Toggle()
        {
            Expanded = !Expanded;
        }

        /// <summary>Forgets the laid-out places of this item and its children; the tree lays them out again when painted.</summary>
        public void ResetBounds()
        {
            Bounds = Rectangle.Empty;
            if (Items != null)
            {
                foreach (var item in Items) item.ResetBounds();
            }
        }
    }
}
