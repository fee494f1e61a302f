// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// A widget with its label on the left, one line high; in its container the lines follow the order
    /// they were added in, from the top.
    /// </summary>
    public class WLabelControl<T> : Panel where T : Control, new()
    {
        public WLabelControl()
        {
            Dock = DockStyle.Top;
            Height = 26;
            Widget.Dock = DockStyle.Fill;
            Label.Dock = DockStyle.Left;
            Label.Width = 150;
            Controls.Add(Widget);
            Controls.Add(Label);
        }

        public WLabel Label { get; } = new WLabel();
        public T Widget { get; } = new T();

        /// <summary>Whether the user may drag the border between label and widget: no splitter here, the setting is kept.</summary>
        public bool EnableSplitter { get; set; }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null) BringToFront();
        }
    }
}
