// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Core.Gui.Renderer
{
    /// <summary>The colours of the design system.</summary>
    public enum SageColor
    {
        BrightGreen,
        Orange,
        Red,
    }
}
