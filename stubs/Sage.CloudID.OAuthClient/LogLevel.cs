// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
namespace Sage.CloudID.OAuthClient
{
    public enum LogLevel
    {
        Debug,
        Info,
        Warning,
        Error
    }
}
