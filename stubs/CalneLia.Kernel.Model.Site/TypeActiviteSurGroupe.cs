// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Model.Site
{
    /// <summary>What a collaborator does on a group of files (the access asked for).</summary>
    public enum TypeActiviteSurGroupe
    {
        creer
    }
}
