// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Common
{
    public class ObjetLangageGOO : CalneLia.Kernel.Database.Sos.ObjectEs
    {
        /// <summary>The class object: makes the instances.</summary>
        public static readonly dynamic objetLangageGOOClass = new CalneLia.Kernel.Core.CoalaType.CoalaClassOf<ObjetLangageGOO>();
        /// <summary>The object's named values.</summary>
        public CalneLia.Kernel.Core.CoalaType.CoalaDictionary Valeurs { get; } = new CalneLia.Kernel.Core.CoalaType.CoalaDictionary();
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic ExecuterRubriqueChaineDeNom_au_arguments_types_(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic TestMotDePasse(params object[] args)
        {
            return null;
        }
    }
}
