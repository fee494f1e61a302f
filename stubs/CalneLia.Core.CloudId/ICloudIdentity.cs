// Stand-in for the maker's CalneLia.Core.CloudId library: only the members this project calls.
using System;

namespace CalneLia.Core.CloudId
{
    /// <summary>The signed-in user.</summary>
    public interface ICloudIdentity
    {
        string CloudId { get; }

        Guid SolviVan { get; }

        string Email { get; }
    }
}
