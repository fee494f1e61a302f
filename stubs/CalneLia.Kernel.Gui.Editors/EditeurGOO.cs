// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>A framework editor: an object with a window.</summary>
    public class EditeurGOO : CalneLia.Kernel.Model.Common.ObjetGOO
    {
        public static readonly EditeurGOOClass editeurGOOClass = new EditeurGOOClass();

        public virtual Form Window { get; set; }

        public static void _CheckError()
        {
            editeurGOOClass._CheckError();
        }

        public virtual void MenuEnregistrer()
        {
        }

        public virtual void Fermer()
        {
            Window?.Close();
        }
    }
}
