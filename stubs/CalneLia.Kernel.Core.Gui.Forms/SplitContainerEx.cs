// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>The framework's split container: a SplitContainer.</summary>
    public class SplitContainerEx : SplitContainer
    {
    }
}
