// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Core.Gui.Forms.Grid
{
    /// <summary>How a grid column's filter compares the values.</summary>
    public enum DataGridViewFilterOperator
    {
        Contains,
        Equal,
        Equals,
    }
}
