// Stand-in for the maker's CalneLia.Kernel framework: only the members this project calls.
namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The open site: its stored record and its services (plain stand-in).</summary>
    public class SiteEs : Site
    {
        public SiteInfo Site { get; set; } = new SiteInfo();
        public ISfaService SfaService { get; set; } = new SfaServiceOff();

        public SiteInfo GetSite(bool reload = true) => Site;

        public void SetSfaService(ISfaService service) { SfaService = service; }

        /// <summary>Makes the laptop's copies of the site consistent with the server's: the stand-in site keeps no laptop copy of its own.</summary>
        public void MettreEnCoherencePortable() { }
    }
}
