// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's grid: a DataGridView (its column filters are not drawn here).</summary>
    public class WGrid : DataGridView
    {
        public bool AllowFiltering { get; set; }

        /// <summary>The menu of the column headers.</summary>
        public ContextMenuStrip ColumnHeadersContextMenuStrip { get; set; }
    }
}
