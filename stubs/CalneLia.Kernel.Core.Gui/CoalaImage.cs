// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui
{
    /// <summary>The framework's image resources: its images are not here, each name gives a blank 24x24 placeholder.</summary>
    public static class CoalaImage
    {
        public static Image GetResourceFromName(string name)
        {
            return new Bitmap(24, 24);
        }
    }
}
