// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>The framework's root editor class.</summary>
    public class EditeurCoala : EditeurGOO
    {
        public static readonly EditeurGOOClass editeurCoalaClass = new EditeurGOOClass();
    }
}
