// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>Keeps the open windows, the active renderer and the window settings serializer.</summary>
    public class WManager
    {
        public static WManager Default { get; } = new WManager();

        public CalneLia.Kernel.Core.Gui.IRenderer ActiveRenderer { get; private set; }

        public CalneLia.Kernel.Core.Gui.IWindowSettingsSerializer DefaultWindowSettingsSerializer { get; private set; }

        public IEnumerable<IWindow> Windows
        {
            get { return Application.OpenForms.OfType<IWindow>().ToList(); }
        }

        public IWindow ActiveWindow
        {
            get { return Form.ActiveForm as IWindow; }
        }

        public bool ShiftDown()
        {
            return (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
        }

        public void SetActiveRenderer(CalneLia.Kernel.Core.Gui.IRenderer renderer)
        {
            ActiveRenderer = renderer;
            ToolStripManager.Renderer = renderer as ToolStripRenderer ?? ToolStripManager.Renderer;
        }

        public void SetDefaultWindowSettingsSerializer(CalneLia.Kernel.Core.Gui.IWindowSettingsSerializer serializer)
        {
            DefaultWindowSettingsSerializer = serializer;
        }
    }
}
