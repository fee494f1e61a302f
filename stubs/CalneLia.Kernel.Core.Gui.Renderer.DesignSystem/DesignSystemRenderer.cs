// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Renderer.DesignSystem
{
    /// <summary>The design-system look: a tool-strip renderer over its colour table.</summary>
    public class DesignSystemRenderer : ToolStripProfessionalRenderer, CalneLia.Kernel.Core.Gui.IRenderer
    {
        public DesignSystemRenderer(DesignSystemColorTable colorTable) : base(colorTable)
        {
        }
    }
}
