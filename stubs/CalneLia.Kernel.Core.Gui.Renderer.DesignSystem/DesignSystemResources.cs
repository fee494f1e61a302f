// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Renderer.DesignSystem
{
    /// <summary>The design system's status images: no image library ships here, so blank 24-pixel images.</summary>
    public static class DesignSystemResources
    {
        public static Bitmap positive_24 => new Bitmap(24, 24);
        public static Bitmap caution_24 => new Bitmap(24, 24);
        public static Bitmap negative_24 => new Bitmap(24, 24);
    }
}
