// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's grid selection column: a DataGridViewCheckBoxColumn.</summary>
    public class WGridSelectionColumn : DataGridViewCheckBoxColumn
    {
    }
}
