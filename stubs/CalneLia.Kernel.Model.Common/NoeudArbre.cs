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
        public static readonly NoeudArbreClass noeudArbreClass = new NoeudArbreClass();

        public class NoeudArbreClass : CalneLia.Kernel.Core.CoalaType.CoalaClassOf<NoeudArbre>
        {
            /// <summary>A node of that name for the object kept in that cluster file.</summary>
            public NoeudArbre _Nom_nomCluster_objet_(string nom, string nomCluster, object objet)
            {
                var node = new NoeudArbre { Nom = nom };
                node.Cluster.Name = nomCluster;
                node.Valeurs["objet"] = objet;
                return node;
            }
        }

        /// <summary>The application of the node (its icon is bin/images/Appli.png of the site).</summary>
        public string Appli { get; set; }

        private readonly CalneLia.Kernel.Core.CoalaType.CoalaCollection fils = new CalneLia.Kernel.Core.CoalaType.CoalaCollection();

        /// <summary>The node's children.</summary>
        public CalneLia.Kernel.Core.CoalaType.CoalaCollection Fils() { return fils; }

    }
}
