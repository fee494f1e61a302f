// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
using System.Security;

namespace Sage.CloudID.OAuthClient
{
    public static class SecureStringExtensions
    {
        public static SecureString ToSecureString(this string value)
        {
            var secure = new SecureString();
            foreach (char c in value ?? string.Empty)
            {
                secure.AppendChar(c);
            }

            secure.MakeReadOnly();
            return secure;
        }
    }
}
