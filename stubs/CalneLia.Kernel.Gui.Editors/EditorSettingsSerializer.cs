// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>Window settings serializer of the editors.</summary>
    public class EditorSettingsSerializer : CalneLia.Kernel.Core.Gui.IWindowSettingsSerializer
    {
    }
}
