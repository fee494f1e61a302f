// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
using System;

namespace Sage.CloudID.OAuthClient
{
    public class Expiry
    {
        public Expiry(DateTime expiryUtc)
        {
            this.ExpiryUTC = expiryUtc;
        }

        public DateTime ExpiryUTC { get; }
    }
}
