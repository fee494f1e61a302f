// Stand-in for the maker's CalneLia.Kernel framework: only the members this project calls.
namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The host program's current site (plain stand-in).</summary>
    public class SiteCoala
    {
        public static SiteCoala siteCoalaClass = new SiteCoala();

        public SiteEs LeSite { get; set; } = new SiteEs();

        public SiteEs _LeSite() => LeSite;
    }
}
