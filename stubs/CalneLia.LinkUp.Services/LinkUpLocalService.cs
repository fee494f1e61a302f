// Stand-in for the maker's CalneLia.LinkUp.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace CalneLia.LinkUp.Services
{
    /// <summary>The LinkUp data kept on the site: no LinkUp account is set up here, so it knows no company, country or container.</summary>
    public class LinkUpLocalService : CalneLia.Core.Services.ILocalLinkUpService
    {
        public LinkUpLocalService()
        {
        }

        public LinkUpLocalService(CalneLia.Core.Log.ILogger logger)
        {
        }

        public Guid GetCompanyIdBySiren(string siren) { return Guid.Empty; }
        public IEnumerable<JToken> GetCountries() { return new JArray(); }
        public string GetCompanyContainerSas(string siren) { return null; }
    }
}
