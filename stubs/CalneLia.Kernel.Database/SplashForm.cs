// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Database
{
    /// <summary>The framework's start-up splash window.</summary>
    public class SplashForm : Form
    {
        private static SplashForm instance;

        public static void ShowSplash(bool show)
        {
            if (show)
            {
                if (instance == null)
                {
                    instance = new SplashForm { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.CenterScreen, Size = new Size(400, 200), ShowInTaskbar = false };
                }
                instance.Show();
            }
            else
            {
                instance?.Hide();
            }
        }
    }
}
