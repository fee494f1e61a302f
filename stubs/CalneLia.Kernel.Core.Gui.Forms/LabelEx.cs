// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>The framework's styled label: a Windows Forms label (the styles are kept, not drawn).</summary>
    public class LabelEx : Label
    {
        public bool IsFooter { get; set; }
        public bool IsHeader { get; set; }
        public bool IsTitle { get; set; }
        public RoundedCorner RoundedCorner { get; set; }
    }
}
