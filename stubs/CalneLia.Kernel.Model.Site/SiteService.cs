// Stand-in for the maker's CalneLia.Kernel framework: only the members this project calls.
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The site's record as the site's settings give it (setting AutomatisationFactureElectronique=true).</summary>
    public class SiteService : ISiteService
    {
        private class SiteEntity : ISiteEntity
        {
            public bool IsAutomatisationFactureElectroniqueEnabled { get; set; }
        }

        public ISiteEntity GetSite()
        {
            return new SiteEntity { IsAutomatisationFactureElectroniqueEnabled = SiteSettings.Get("AutomatisationFactureElectronique", "false") == "true" };
        }
    }
}
