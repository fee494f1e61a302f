// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms.Grid
{
    /// <summary>The framework's grid: a DataGridView.</summary>
    public class GridExt : DataGridView
    {
        /// <summary>Whether the column headers offer filtering (no filter row in this grid).</summary>
        public bool AllowFiltering { get; set; }

        private GridSelectionManager selectionManager;

        /// <summary>Checks and unchecks the rows' selection boxes.</summary>
        public GridSelectionManager SelectionManager { get { return selectionManager ?? (selectionManager = new GridSelectionManager(this)); } }

        public bool AllowSelection
        {
            get { return MultiSelect; }
            set { MultiSelect = value; }
        }
    }
}
