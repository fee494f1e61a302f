// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
using IdentityModel.OidcClient.Browser;

namespace Sage.CloudID.OAuthClient.WinForms
{
    /// <summary>Which sign-in service and application to use, and the browser window that shows it.</summary>
    public class Auth0WinFormsClientFactory
    {
        public Auth0WinFormsClientFactory(string auth0Domain, string clientId, string scope, IBrowser browser = null)
        {
            this.Auth0Domain = auth0Domain;
            this.ClientId = clientId;
            this.Scope = scope;
            this.Browser = browser;
        }

        public string Auth0Domain { get; }

        public string ClientId { get; }

        public string Scope { get; }

        public IBrowser Browser { get; }
    }
}
