// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.LanvaFen.Gui
{
    /// <summary>A renderer that styles the grids it is given.</summary>
    public interface IGridRenderer
    {
        void OnInit(DataGridView grid);
    }
}
