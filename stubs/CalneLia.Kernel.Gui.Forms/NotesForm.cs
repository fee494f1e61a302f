// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Forms
{
    public class NotesForm : Form
    {
        public event EventHandler RefreshMireVan;
        /// <summary>Takes the services and settings the callers hand over; it keeps none.</summary>
        public NotesForm(params object[] args)
        {
        }

        public NotesForm()
        {
        }
    }
}
