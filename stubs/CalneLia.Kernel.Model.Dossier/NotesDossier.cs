// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Dossier
{
    public class NotesDossier : CalneLia.Kernel.Database.Sos.ObjectEs
    {
        public List<object> Notes { get; } = new List<object>();
        /// <summary>The company the notes belong to.</summary>
        public Dossier Dossier { get; set; }
    }
}
