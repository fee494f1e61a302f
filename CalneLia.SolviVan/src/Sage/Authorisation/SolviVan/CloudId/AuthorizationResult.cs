/*
 * Builds a sign-in result from raw tokens: the access token gives the identity and the expiry, and
 * the ID token's claims are added when one is passed.
 */
using CalneLia.Core.CloudId;
using CalneLia.SolviVan;

namespace Sage.Authorisation.SolviVan.CloudId
{
    /// <summary>A completed sign-in, read from its access token and, when given, its ID token.</summary>
    public class AuthorizationResult : IAuthorizationResult
    {
        public AuthorizationResult(string accessToken, string idToken)
        {
            var checker = new TokenChecker();
            var accessTokenCheckResult = checker.CheckAccessToken(accessToken);
            Identity = new CloudIdentity(accessTokenCheckResult, idToken == null ? null : checker.CheckIdToken(idToken));
            // An unreadable access token leaves ExpiryUtc at its default, DateTime.MinValue, while
            // one without an exp claim gives DateTime.MaxValue.
            AccessToken = new AccessToken(accessToken, new TokenExpiry(accessTokenCheckResult.ExpiryUtc));
        }

        public AccessToken AccessToken { get; }

        public ICloudIdentity Identity { get; }
    }
}
