// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>A node of the site tree.</summary>
    public class NoeudArbre : ObjetGOO
    {
        /// <summary>The class object: makes the instances.</summary>
        public static readonly dynamic noeudArbreClass = new CalneLia.Kernel.Core.CoalaType.CoalaClassOf<NoeudArbre>();

        public dynamic Appli { get; set; }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic Editeur(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic Fils(params object[] args)
        {
            return null;
        }
    }
}
