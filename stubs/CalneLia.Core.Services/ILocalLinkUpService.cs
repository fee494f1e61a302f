// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
namespace CalneLia.Core.Services
{
    public interface ILocalLinkUpService
    {
        Guid GetCompanyIdBySiren(string siren);
        IEnumerable<JToken> GetCountries();
        string GetCompanyContainerSas(string siren);
    }
}
