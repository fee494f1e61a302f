// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>Holds the open entry point.</summary>
    public static class PointEntreeCabinetInstance
    {
        public static PointEntreeCabinet LePointEntreeCabinet { get; set; }
    }
}
