// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;

namespace CalneLia.Kernel.Business
{
    /// <summary>The firm's LinkUp service token: whose it is and when it expires.</summary>
    public class LinkUpToken
    {
        public string Email { get; set; }
        public DateTime ExpiryUTC { get; set; }
        public TimeSpan ExpiresIn { get { return ExpiryUTC - DateTime.UtcNow; } }
        public bool HasExpired { get { return ExpiryUTC <= DateTime.UtcNow; } }
    }
}
