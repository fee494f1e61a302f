// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>A financial year of a company's accounts.</summary>
    public class ExerciceComptable : CalneLia.Kernel.Model.Common.ObjetGOO
    {
        public DateTime DateDebut { get; set; }
        public DateTime DateFin { get; set; }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic Comptabilite(params object[] args)
        {
            return null;
        }
    }
}
