// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
namespace Sage.CloudID.OAuthClient
{
    /// <summary>Tokens of a completed sign-in.</summary>
    public class AuthorisationResult
    {
        public AuthorisationResult(string accessToken, string idToken)
        {
            this.AccessToken = accessToken;
            this.IDToken = idToken;
        }

        public string AccessToken { get; }

        public string IDToken { get; }
    }
}
