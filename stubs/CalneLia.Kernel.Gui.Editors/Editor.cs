// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editors
{
    public class Editor : EditeurGOO
    {
        /// <summary>Builds the editor's view (tree, list, menus) in its window: the window shows its main page here.</summary>
        public void McmCreateView()
        {
        }
    }
}
