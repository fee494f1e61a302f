// Stand-in for the maker's CalneLia.Core.CloudId library: only the members this project calls.
namespace CalneLia.Core.CloudId
{
    /// <summary>A bearer token and its expiry.</summary>
    public class AccessToken
    {
        public AccessToken(string rawToken, TokenExpiry expiry)
        {
            this.RawToken = rawToken;
            this.Expiry = expiry;
        }

        public string RawToken { get; }

        public TokenExpiry Expiry { get; }
    }
}
