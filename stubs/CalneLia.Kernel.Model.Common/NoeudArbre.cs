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

        /// <summary>The application of the node (its icon is bin/images/Appli.png of the site).</summary>
        public string Appli { get; set; }

        private readonly CalneLia.Kernel.Core.CoalaType.CoalaCollection fils = new CalneLia.Kernel.Core.CoalaType.CoalaCollection();

        /// <summary>The node's children.</summary>
        public CalneLia.Kernel.Core.CoalaType.CoalaCollection Fils() { return fils; }

    }
}
