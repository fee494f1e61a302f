// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms.Grid;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's filterable grid text column: a DataGridViewTextBoxColumn (its filter settings are kept, no filter row is drawn).</summary>
    public class WGridTextBoxColumn : DataGridViewTextBoxColumn
    {
        public bool Filterable { get; set; }
        public Type FilterControlType { get; set; }
        public DataGridViewFilterOperator FilterOperator { get; set; }
    }
}
