// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Collections.Generic;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>A kernel class: its attributes by name. The stand-in knows no typed attribute.</summary>
    public class GroupeDeClasses
    {
        public Dictionary<string, Tiroir> Variables { get; } = new Dictionary<string, Tiroir>();
        public Tiroir TrouverVariableDeNom_(string name) { Tiroir t; return Variables.TryGetValue(name, out t) ? t : null; }
    }
}
