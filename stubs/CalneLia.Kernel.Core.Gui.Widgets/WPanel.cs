// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's panel: a Panel.</summary>
    public class WPanel : Panel
    {
        public bool AllowToolTip { get; set; }
    }
}
