// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
using System;

namespace Sage.CloudID.OAuthClient.Exceptions
{
    public class OAuthCancelledException : Exception
    {
        public OAuthCancelledException(bool userCancelled)
            : base(userCancelled ? "The user cancelled the sign-in" : "The sign-in was cancelled")
        {
            this.UserCancelled = userCancelled;
        }

        public bool UserCancelled { get; }
    }
}
