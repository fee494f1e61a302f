// Stand-in for the maker's CalneLia.Core.CloudId library: only the members this project calls.
using System;

namespace CalneLia.Core.CloudId
{
    /// <summary>When a token expires, and how long it has left.</summary>
    public class TokenExpiry
    {
        public TokenExpiry(DateTime expiryUtc)
        {
            this.ExpiryUTC = expiryUtc;
        }

        public DateTime ExpiryUTC { get; }

        public TimeSpan ExpiresIn => this.ExpiryUTC - DateTime.UtcNow;
    }
}
