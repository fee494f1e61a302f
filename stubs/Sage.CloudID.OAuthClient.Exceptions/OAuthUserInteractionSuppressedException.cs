// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
using System;

namespace Sage.CloudID.OAuthClient.Exceptions
{
    public class OAuthUserInteractionSuppressedException : Exception
    {
        public OAuthUserInteractionSuppressedException(string message)
            : base(message)
        {
        }
    }
}
