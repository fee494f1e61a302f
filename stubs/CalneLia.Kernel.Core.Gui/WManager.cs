// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui
{
    /// <summary>Keeps the open windows, the active renderer and the window settings serializer.</summary>
    public class WManager
    {
        public static WManager Default { get; } = new WManager();

        public IRenderer ActiveRenderer { get; private set; }

        public IWindowSettingsSerializer DefaultWindowSettingsSerializer { get; private set; }

        public IEnumerable<Form> Windows
        {
            get { return Application.OpenForms.Cast<Form>().ToList(); }
        }

        public Form ActiveWindow
        {
            get { return Form.ActiveForm; }
        }

        public bool ShiftDown()
        {
            return (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
        }

        public void SetActiveRenderer(IRenderer renderer)
        {
            ActiveRenderer = renderer;
            ToolStripManager.Renderer = renderer as ToolStripRenderer ?? ToolStripManager.Renderer;
        }

        public void SetDefaultWindowSettingsSerializer(IWindowSettingsSerializer serializer)
        {
            DefaultWindowSettingsSerializer = serializer;
        }
    }
}
