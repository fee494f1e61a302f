// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Core.Gui.Forms.Grid
{
    /// <summary>Checks or unchecks the selection boxes (the grid's selection column) of the grid's rows.</summary>
    public class GridSelectionManager
    {
        private readonly DataGridView grid;

        public GridSelectionManager(DataGridView grid)
        {
            this.grid = grid;
        }

        private DataGridViewColumn SelectionColumn
        {
            get { return grid.Columns.OfType<WGridSelectionColumn>().FirstOrDefault(); }
        }

        public void SelectRows(IEnumerable<DataGridViewRow> rows, bool selected)
        {
            var column = SelectionColumn;
            if (column == null) return;
            // The cell in edit is ended first: ended after the writes, it would write its old value back over the new one.
            grid.EndEdit();
            foreach (var row in rows.Where(r => !r.IsNewRow))
            {
                row.Cells[column.Index].Value = selected;
            }
            grid.Invalidate();
        }

        public void SelectAll(bool selected)
        {
            SelectRows(grid.Rows.Cast<DataGridViewRow>(), selected);
        }
    }
}
