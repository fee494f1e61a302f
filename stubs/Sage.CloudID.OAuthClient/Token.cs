// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
using System.Security;

namespace Sage.CloudID.OAuthClient
{
    public class Token
    {
        public Token(SecureString value, Expiry expiry)
        {
            this.Value = value;
            this.Expiry = expiry;
        }

        public SecureString Value { get; }

        public Expiry Expiry { get; }
    }
}
