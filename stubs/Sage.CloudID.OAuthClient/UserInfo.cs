// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
namespace Sage.CloudID.OAuthClient
{
    /// <summary>The user information endpoint answer: here the claims of the configured ID token.</summary>
    public class UserInfo
    {
        public UserInfo(string idToken)
        {
            this.IdToken = idToken;
        }

        public string IdToken { get; }
    }
}
