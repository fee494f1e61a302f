// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's menu bar: a MenuStrip.</summary>
    public class WMenuBar : MenuStrip, IMenuBarItemContainer
    {
        /// <summary>Adds the menu under the given title.</summary>
        public void AddMenuItem(WMenuBarItem menu, string text)
        {
            menu.Text = text;
            Items.Add(menu);
        }

        public WMenuBarItem AddMenuItem(string text)
        {
            var item = new WMenuBarItem(text);
            Items.Add(item);
            return item;
        }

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
