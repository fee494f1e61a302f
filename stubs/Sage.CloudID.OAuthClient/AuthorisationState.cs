// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
namespace Sage.CloudID.OAuthClient
{
    /// <summary>State of a sign-in waiting for its browser step.</summary>
    public class AuthorisationState
    {
        public AuthorisationState(string startUrl, string nonce, string state, string codeVerifier, string redirectUri)
        {
            this.StartUrl = startUrl;
            this.Nonce = nonce;
            this.State = state;
            this.CodeVerifier = codeVerifier;
            this.RedirectUri = redirectUri;
        }

        public string StartUrl { get; }

        public string Nonce { get; }

        public string State { get; }

        public string CodeVerifier { get; }

        public string RedirectUri { get; }
    }
}
