// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's context menu: a ContextMenuStrip.</summary>
    public class WContextMenu : ContextMenuStrip, IMenuBarItemContainer
    {
        public WContextMenu()
        {
        }

        public WContextMenu(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public WMenuBarItem AddMenuItem(string text)
        {
            var item = new WMenuBarItem(text);
            Items.Add(item);
            return item;
        }

        public WMenuBarItem AddMenuItem(Image image, string text)
        {
            var item = new WMenuBarItem(text) { Image = image };
            Items.Add(item);
            return item;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public void AddMenuItem(ToolStripItem item)
        {
            Items.Add(item);
        }

        public void AddSeparator()
        {
            Items.Add(new ToolStripSeparator());
        }
    }
}
