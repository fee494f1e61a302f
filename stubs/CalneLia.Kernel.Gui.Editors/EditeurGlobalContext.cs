// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>The editors' shared context: the start editor and the message window.</summary>
    public static class EditeurGlobalContext
    {
        public static EditeurGOO EditeurDeLancement { get; set; }
        public static FenetreAide FenetreMessage { get; set; }
    }
}
