// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui
{
    public static class RendererManager
    {
        /// <summary>The host's renderer, of whichever kind (callers test the kind with is/as): the stand-in host sets none, so null.</summary>
        public static object Renderer { get; set; }
    }
}
