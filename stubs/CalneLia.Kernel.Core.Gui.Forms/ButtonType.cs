// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>The look of a framework button.</summary>
    public enum ButtonType
    {
        Default,
        Primary,
        Secondary,
        Action,
        Normal
    }
}
