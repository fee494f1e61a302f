// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Forms.CloudConnector
{
    /// <summary>Shows an unexpected error.</summary>
    public class ExceptionBox : Form
    {
        public ExceptionBox(Exception exception)
        {
            Text = "Erreur";
            Size = new Size(700, 400);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = exception.ToString() });
            Console.Error.WriteLine(exception);
        }
    }
}
