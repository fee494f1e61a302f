// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's menu item: a ToolStripMenuItem.</summary>
    public class WMenuBarItem : ToolStripMenuItem, IWidgetComponent, IMenuBarItemContainer
    {
        public WMenuBarItem()
        {
        }

        public WMenuBarItem(string text) : base(text)
        {
        }

        public void AddMenuItem(ToolStripItem item)
        {
            DropDownItems.Add(item);
        }

        public void AddMenuItem(ToolStripItem item, int index)
        {
            DropDownItems.Insert(Math.Min(index, DropDownItems.Count), item);
        }

        /// <summary>Adds an item with the text and the tool tip.</summary>
        public WMenuBarItem AddMenuItem(string text, string toolTip)
        {
            var item = AddMenuItem(text);
            item.ToolTipText = toolTip;
            return item;
        }

        public WMenuBarItem AddMenuItem(string text)
        {
            var item = new WMenuBarItem(text);
            DropDownItems.Add(item);
            return item;
        }

        public void AddSeparator()
        {
            DropDownItems.Add(new ToolStripSeparator());
        }

        /// <summary>Puts the item at the index in place of the one there (added at the end when the menu is shorter).</summary>
        public void ReplaceMenu(int index, ToolStripItem item)
        {
            if (index < DropDownItems.Count)
            {
                DropDownItems.RemoveAt(index);
                DropDownItems.Insert(index, item);
            }
            else
            {
                DropDownItems.Add(item);
            }
        }

        public WMenuBarItem GetMenuItemByText(string text, bool recursive)
        {
            foreach (var item in DropDownItems.OfType<WMenuBarItem>())
            {
                if (item.Text == text) return item;
                if (recursive)
                {
                    var found = item.GetMenuItemByText(text, true);
                    if (found != null) return found;
                }
            }
            return null;
        }

        /// <summary>Named values of the item (its "fonction", ...).</summary>
        public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();
    }
}
