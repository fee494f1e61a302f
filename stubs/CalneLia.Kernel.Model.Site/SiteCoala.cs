// Stand-in for the maker's CalneLia.Kernel framework (site model): only the members this project calls.
namespace CalneLia.Kernel.Model.Site
{
    /// <summary>Entry point of the host's site model.</summary>
    public class SiteCoala
    {
        public static SiteCoala siteCoalaClass = new SiteCoala();

        private Site site;

        public Site _LeSite()
        {
            return this.site ?? (this.site = new Site());
        }
    }
}
