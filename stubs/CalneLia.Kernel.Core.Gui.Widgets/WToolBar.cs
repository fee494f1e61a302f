// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's tool bar: a ToolStrip.</summary>
    public class WToolBar : ToolStrip
    {
        public WToolBarButton AddButton(Image image)
        {
            var button = new WToolBarButton { Image = image, DisplayStyle = ToolStripItemDisplayStyle.Image };
            Items.Add(button);
            return button;
        }
    }
}
