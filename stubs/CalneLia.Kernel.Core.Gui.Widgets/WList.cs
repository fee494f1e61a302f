// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's list: a ListBox.</summary>
    public class WList : ListBox
    {
        private bool deselectable;
        private bool binding;

        /// <summary>The list may stand with no item selected: its data is bound with none selected.</summary>
        public void BeDeselectable()
        {
            deselectable = true;
        }

        /// <summary>The list's items; a deselectable list shows them with none selected (and raises no selection while binding).</summary>
        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                binding = deselectable;
                try
                {
                    base.DataSource = value;
                    if (deselectable) ClearSelected();
                }
                finally
                {
                    binding = false;
                }
            }
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            if (!binding) base.OnSelectedIndexChanged(e);
        }
    }
}
