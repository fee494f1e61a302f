// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
using System;
using System.Web;

namespace Sage.CloudID.OAuthClient
{
    public class AuthorisationResultUrlChecker
    {
        /// <summary>The browser reached the end of the sign-in: same host, and a code or an error for the same state.</summary>
        public bool IsFinalAuthorisationResultUrl(Uri authorisationUrl, Uri resultUrl)
        {
            var query = HttpUtility.ParseQueryString(resultUrl.Query);
            string state = HttpUtility.ParseQueryString(authorisationUrl.Query)["state"];
            return resultUrl.Host == authorisationUrl.Host
                && (query["code"] != null || query["error"] != null)
                && query["state"] == state;
        }
    }
}
