// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>Root of the framework's model objects.</summary>
    public class ObjetGOO
    {
        public virtual string Nom { get; set; }

        /// <summary>The object's values by name.</summary>
        public System.Collections.Generic.Dictionary<string, object> Valeurs { get; } = new System.Collections.Generic.Dictionary<string, object>();
        public virtual CalneLia.Kernel.Core.CoalaType.CoalaClass ThisClass
        {
            get { return null; }
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic GetCode(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic ExecuterRubriqueObjetDeNom_au_arguments_types_(params object[] args)
        {
            return null;
        }
        public dynamic Repertoire { get; set; }
        public dynamic Code { get; set; }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic GetValueIdFor_date_(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic EstLocke(params object[] args)
        {
            return null;
        }
    }
}
