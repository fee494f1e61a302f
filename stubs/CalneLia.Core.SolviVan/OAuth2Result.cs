// Stand-in for the maker's CalneLia.Core.SolviVan library: only the members this project calls.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CalneLia.Core.SolviVan
{
    /// <summary>Result of the sign-in console tool, printed as JSON for the program that started it.</summary>
    public class OAuth2Result
    {
        public OAuth2ResultStatus Status { get; set; }

        public string Bearer { get; set; }

        public string CloudId { get; set; }

        public string SolviVan { get; set; }

        public string Email { get; set; }

        public TimeSpan ExpiresIn { get; set; }

        public DateTime ExpiryDate { get; set; }

        public string Error { get; set; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented, new StringEnumConverter());
        }
    }
}
