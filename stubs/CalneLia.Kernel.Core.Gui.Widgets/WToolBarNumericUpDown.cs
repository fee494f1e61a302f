// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's tool bar number box: a NumericUpDown hosted in the tool bar.</summary>
    public class WToolBarNumericUpDown : ToolStripControlHost
    {
        public WToolBarNumericUpDown() : base(new NumericUpDown())
        {
            NumericUpDownControl.ValueChanged += (s, e) => ValueChanged?.Invoke(this, e);
        }

        public NumericUpDown NumericUpDownControl => (NumericUpDown)Control;

        public event EventHandler ValueChanged;
    }
}
