using System.Collections.Generic;
using Json = Newtonsoft.Json;

namespace CalneLia.BusinessCloud.Erm.Responses.Extensions
{
    /// <summary>
    /// Lookup helpers for address locale dictionaries keyed by country code or by region name.
    /// </summary>
    public static class AddressLocaleArrayExtensions
    {
        /// <summary>
        /// Returns the dictionary value matching the specified key.
        /// Defaults for Europe, Other and finally return null
        /// </summary>
        public static AddressLocale GetByCountryCodeOrDefault(this Dictionary<string, AddressLocale> addressLocales, string countryCode = "FR")
        {
            // Tries the exact country code first, then "Europe", then "Other". If none is present
            // it returns null, so callers must handle null. A null dictionary or a null key
            // throws.
            if (!addressLocales.TryGetValue(countryCode, out var value))
                if (!addressLocales.TryGetValue("Europe", out value))
                    if (!addressLocales.TryGetValue("Other", out value))
                        return null;

            // With the default "FR", a dictionary holding only "Europe" and "Other" returns the
            // "Europe" entry.
            return value;
        }
    }
}
