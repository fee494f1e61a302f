// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>A text variable of a drawer: its name, its title, whether it is dated.</summary>
    public class VariableChaine
    {
        public static readonly VariableChaineClass variableChaineClass = new VariableChaineClass();

        public class VariableChaineClass
        {
            /// <summary>A new text variable of that name, added to the drawer.</summary>
            public VariableChaine _Nom_dans_(string name, Tiroir tiroir)
            {
                var variable = new VariableChaine { Nom = name };
                tiroir?.Variables.Add(variable);
                return variable;
            }
        }

        public string Nom { get; set; }

        public string Intitule { get; set; }

        public bool EstHistorique { get; private set; }

        public void Historique_(bool value)
        {
            EstHistorique = value;
        }
    }
}
