// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>The framework's window: a Form.</summary>
    public class WWindow : Form, IWindow
    {
        public WMenuBar MenuBar { get; private set; }
        public WStatusBar StatusBar { get; private set; }

        /// <summary>The window's title.</summary>
        public void SetTitle(string title)
        {
            Text = title;
        }

        public string GetName()
        {
            return Name;
        }

        /// <summary>Shows the window at its normal size.</summary>
        public void Maximize()
        {
            WindowState = FormWindowState.Maximized;
        }

        public void Restore()
        {
            WindowState = FormWindowState.Normal;
        }

        /// <summary>Closes the window for good.</summary>
        public void Destroy()
        {
            Close();
            Dispose();
        }

        /// <summary>Shows the window (brought to the front when it is already shown).</summary>
        public void Open()
        {
            Show();
            BringToFront();
        }

        public void SetMenuBar(WMenuBar menuBar)
        {
            if (MenuBar != null) Controls.Remove(MenuBar);
            MenuBar = menuBar;
            if (menuBar != null)
            {
                Controls.Add(menuBar);
                MainMenuStrip = menuBar;
            }
        }

        /// <summary>Restores the window's saved place and size, and saves them when it closes.</summary>
        public void SetSettings(WWindowSettings settings)
        {
            settings.Restore();
            FormClosing += (s, e) => settings.Save();
        }

        public void SetStatusBar(WStatusBar statusBar)
        {
            if (StatusBar != null) Controls.Remove(StatusBar);
            StatusBar = statusBar;
            if (statusBar != null) Controls.Add(statusBar);
        }
    }
}
