// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Model.Dossier
{
    /// <summary>Whether a company has one of its parts (accounting, payroll, ...).</summary>
    public enum TypePresencePartieDossier
    {
        Aucune = 0,
    }
}
