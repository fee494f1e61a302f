// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Dialog
{
    public static class WaitWindow
    {
        /// <summary>Shows the wait window with the message; a null message closes it (as Dialog).</summary>
        public static void DialogModal(string message)
        {
            Dialog(message);
        }

        private static Form window;
        private static Label label;

        /// <summary>Shows the wait window with the message, without waiting; a null message closes it.</summary>
        public static void Dialog(string message)
        {
            if (message == null)
            {
                if (window != null) window.Close();
                window = null;
                return;
            }
            if (window == null || window.IsDisposed)
            {
                label = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
                window = new Form { FormBorderStyle = FormBorderStyle.FixedDialog, ControlBox = false, StartPosition = FormStartPosition.CenterScreen, Width = 400, Height = 120, ShowInTaskbar = false };
                window.Controls.Add(label);
            }
            label.Text = message;
            window.Show();
            window.Refresh();
        }
    }
}
