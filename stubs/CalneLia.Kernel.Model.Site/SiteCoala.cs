// Stand-in for the maker's CalneLia.Kernel framework (site model): only the members this project calls.
namespace CalneLia.Kernel.Model.Site
{
    /// <summary>Entry point of the host's site model: the site this program works on, and the collaborator signed in (none here).</summary>
    public class SiteCoala
    {
        public static SiteCoala siteCoalaClass = new SiteCoala();

        public SiteEs LeSite { get; set; } = new SiteEs();

        public SiteEs _LeSite() => LeSite;

        public CollaborateurConnecte _CollaborateurConnecte() { return new CollaborateurConnecte(); }
    }
}
