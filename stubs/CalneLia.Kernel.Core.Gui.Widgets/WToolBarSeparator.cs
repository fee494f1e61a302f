// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>A separator of a toolbar or menu.</summary>
    public class WToolBarSeparator : ToolStripSeparator
    {
    }
}
