// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editors
{
    public class EditeurDeListeFiltree : EditeurGOO
    {
        /// <summary>The class object: makes the instances.</summary>
        public static readonly dynamic editeurDeListeFiltreeClass = new CalneLia.Kernel.Core.CoalaType.CoalaClassOf<EditeurDeListeFiltree>();
    }
}
