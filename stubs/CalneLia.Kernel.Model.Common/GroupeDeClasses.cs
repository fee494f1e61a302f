// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Collections.Generic;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>A kernel class: its attributes by name. The stand-in knows no typed attribute.</summary>
    public class GroupeDeClasses
    {
        public Dictionary<string, Tiroir> Variables { get; } = new Dictionary<string, Tiroir>();

        /// <summary>Whether the class takes any attribute: a name it lacks becomes a plain (not dated) attribute.</summary>
        public bool Ouverte { get; set; }

        public Tiroir TrouverVariableDeNom_(string name)
        {
            Tiroir t;
            if (!Variables.TryGetValue(name, out t) && Ouverte) Variables[name] = t = new Tiroir { Nom = name };
            return t;
        }
    }
}
