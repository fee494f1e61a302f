// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Dossier
{
    /// <summary>A company folder of the site.</summary>
    public class Dossier : CalneLia.Kernel.Model.Common.ObjetGOO
    {
        public string Code { get; set; }
        public string Nom { get; set; }
        public string Repertoire { get; set; }
    }
}
