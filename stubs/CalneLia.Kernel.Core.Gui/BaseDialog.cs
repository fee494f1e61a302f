// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Core.Gui
{
    /// <summary>The framework's dialog: a window with a row of buttons at the bottom (a notification button, then Button1 and Button2).</summary>
    public class BaseDialog : WWindow
    {
        private readonly FlowLayoutPanel buttonsContainer = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };

        public BaseDialog()
        {
            Button2 = new Button { Name = "Button2" };
            Button1 = new Button { Name = "Button1" };
            NotificationButton = new Button { Name = "NotificationButton" };
            buttonsContainer.Controls.AddRange(new Control[] { Button2, Button1, NotificationButton });
            Controls.Add(buttonsContainer);
            StartPosition = FormStartPosition.CenterParent;
        }

        public Button Button1 { get; }
        public Button Button2 { get; }
        public Button NotificationButton { get; }

        public bool ShowButton1 { get => Button1.Visible; set => Button1.Visible = value; }
        public bool ShowButton2 { get => Button2.Visible; set => Button2.Visible = value; }
        public bool ShowNotificationButton { get => NotificationButton.Visible; set => NotificationButton.Visible = value; }
        public bool ShowButtonsContainer { get => buttonsContainer.Visible; set => buttonsContainer.Visible = value; }
    }
}
