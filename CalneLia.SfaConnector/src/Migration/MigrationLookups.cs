using System.Collections.Generic;
using CalneLia.BusinessCloud.Erm.Responses;

namespace CalneLia.SfaConnector.Migration
{
    /// <summary>The tenant's lookups loaded once for a run: its address locales by name.</summary>
    internal class MigrationLookups
    {
        public Dictionary<string, AddressLocale> AddressLocales { get; set; }
    }
}
