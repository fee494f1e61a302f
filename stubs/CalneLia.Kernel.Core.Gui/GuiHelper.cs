// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui
{
    /// <summary>Drawing helpers of the framework.</summary>
    public static class GuiHelper
    {
        /// <summary>Draws the image centred in the rectangle, at its own size.</summary>
        public static void DrawImage(Graphics graphics, Image image, Rectangle bounds)
        {
            if (image == null) return;
            var x = bounds.Left + (bounds.Width - image.Width) / 2;
            var y = bounds.Top + (bounds.Height - image.Height) / 2;
            graphics.DrawImage(image, x, y, image.Width, image.Height);
        }
    }
}
