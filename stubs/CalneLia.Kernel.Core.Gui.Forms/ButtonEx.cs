// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>The framework's button: a Button with the design system's look.</summary>
    public class ButtonEx : Button
    {
        public ButtonType ButtonType { get; set; }
    }
}
