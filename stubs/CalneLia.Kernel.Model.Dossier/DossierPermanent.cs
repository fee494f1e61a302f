// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Dossier
{
    /// <summary>The permanent file of a client folder and its establishments.</summary>
    public class DossierPermanent : ObjetSData
    {
        /// <summary>A permanent file keeps every field set on it: its class takes any attribute.</summary>
        public DossierPermanent() { _Classe().Ouverte = true; }

        public CoalaCollection Etablissements { get; } = new CoalaCollection();
        public CoalaCollection GetEtablissements() { return Etablissements; }

        /// <summary>The value of the field (rubric) at the date: the stand-in keeps one value per field, its values.</summary>
        public object GetPerformedValue(string name, int rubric, int establishment, int date) { return Valeurs[name]; }
    }
}
