// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's check box: a CheckBox.</summary>
    public class WCheck : CheckBox
    {
        /// <summary>Whether a click on the text checks the box (it always does in a CheckBox).</summary>
        public bool CheckOnTextClick { get; set; }
    }
}
