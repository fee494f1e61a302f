// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>A menu bar or menu that holds menu items.</summary>
    public interface IMenuBarItemContainer
    {
        WMenuBarItem AddMenuItem(string text);
        void AddMenuItem(ToolStripItem item);
        void AddSeparator();
    }
}
