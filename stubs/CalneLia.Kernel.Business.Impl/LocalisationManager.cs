// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Business.Impl
{
    /// <summary>The site's localisation (country code): the site setting Localisation, FR when unset.</summary>
    public class LocalisationManager
    {
        public Localisation GetCurrentLocalisation()
        {
            return new Localisation { Code = SiteSettings.Get("Localisation", "FR") };
        }
    }
}
