// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
using System.Configuration;

namespace Sage.CloudID.OAuthClient
{
    /// <summary>
    /// What the sign-in gives, since no sign-in service is reached: the tokens set in the program's
    /// settings (appSettings CloudId.AccessToken, CloudId.IdToken, CloudId.RefreshToken).
    /// </summary>
    public static class CloudIdSettings
    {
        public static string AccessToken { get; set; } = ConfigurationManager.AppSettings["CloudId.AccessToken"];

        public static string IdToken { get; set; } = ConfigurationManager.AppSettings["CloudId.IdToken"];

        public static string RefreshToken { get; set; } = ConfigurationManager.AppSettings["CloudId.RefreshToken"];
    }
}
