// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's label: a Label.</summary>
    public class WLabel : Label
    {
        public bool IsHeader { get; set; }
        public bool IsTitle { get; set; }
        public bool IsFooter { get; set; }
        public CalneLia.Kernel.Core.Gui.Forms.RoundedCorner RoundedCorner { get; set; }

        public void BeBold()
        {
            Font = new Font(Font, FontStyle.Bold);
        }
    }
}
