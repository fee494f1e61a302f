// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Renderer
{
    /// <summary>One of the framework's renderers of toolbars and menus: a ToolStrip renderer.</summary>
    public class VelvoRio : ToolStripProfessionalRenderer
    {
    }
}
