// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editeur
{
    /// <summary>The fields file editor: the file's text, saved back with Ctrl+S.</summary>
    public class FieldsForm : Form
    {
        public FieldsForm(string file)
        {
            Text = System.IO.Path.GetFileName(file);
            var box = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, WordWrap = false, Font = new Font(FontFamily.GenericMonospace, 9f) };
            box.Text = System.IO.File.Exists(file) ? System.IO.File.ReadAllText(file) : "";
            box.KeyDown += (s, e) =>
            {
                if (e.Control && e.KeyCode == Keys.S)
                {
                    System.IO.File.WriteAllText(file, box.Text);
                    e.SuppressKeyPress = true;
                }
            };
            Controls.Add(box);
        }
    }
}
