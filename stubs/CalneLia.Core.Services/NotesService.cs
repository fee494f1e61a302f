// Stand-in for the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Services
{
    public static class NotesService
    {
        /// <summary>The company's notes: the stand-in notes service holds none, so null (no notes file).</summary>
        public static CalneLia.Kernel.Model.Dossier.NotesDossier GetNotes(CalneLia.Kernel.Model.Dossier.Dossier dossier, bool create)
        {
            return null;
        }
    }
}
