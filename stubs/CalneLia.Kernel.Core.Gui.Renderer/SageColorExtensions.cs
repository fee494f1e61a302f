// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Renderer
{
    public static class SageColorExtensions
    {
        /// <summary>The drawing colour of the design system's colour.</summary>
        public static Color ToColor(this SageColor color)
        {
            switch (color)
            {
                case SageColor.BrightGreen: return Color.FromArgb(0, 220, 0);
                case SageColor.Orange: return Color.FromArgb(255, 165, 0);
                default: return Color.FromArgb(220, 0, 0);
            }
        }
    }
}
