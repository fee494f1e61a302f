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
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic McmCreateView(params object[] args)
        {
            return null;
        }
    }
}
