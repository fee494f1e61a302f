// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>A window's saved place and size, kept under its key in the user's settings folder.</summary>
    public class WWindowSettings
    {
        public WWindowSettings(Form window, string key, object options = null)
        {
            Window = window;
            Key = key;
        }

        public Form Window { get; }
        public string Key { get; }

        private string FileName
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "calnelia", "windows", Key + ".txt"); }
        }

        /// <summary>Puts the window back where it was saved, if it was.</summary>
        public void Restore()
        {
            if (!File.Exists(FileName)) return;
            var parts = File.ReadAllText(FileName).Split(',');
            int x, y, width, height;
            if (parts.Length == 4 && int.TryParse(parts[0], out x) && int.TryParse(parts[1], out y) && int.TryParse(parts[2], out width) && int.TryParse(parts[3], out height))
            {
                Window.StartPosition = FormStartPosition.Manual;
                Window.Bounds = new Rectangle(x, y, width, height);
            }
        }

        /// <summary>Saves the window's place and size.</summary>
        public void Save()
        {
            var bounds = Window.WindowState == FormWindowState.Normal ? Window.Bounds : Window.RestoreBounds;
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            File.WriteAllText(FileName, bounds.X + "," + bounds.Y + "," + bounds.Width + "," + bounds.Height);
        }
    }
}
