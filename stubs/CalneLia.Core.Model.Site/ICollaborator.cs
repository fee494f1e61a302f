// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Site
{
    /// <summary>A collaborator of the site, as the site's model holds it.</summary>
    public interface ICollaborator
    {
        string Nom { get; }
    }
}
