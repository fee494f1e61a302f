// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
namespace Sage.CloudID.OAuthClient
{
    /// <summary>Tokens, or, when the user must sign in in a browser, the state of that step.</summary>
    public class ServerAuthorisationResult
    {
        public bool UserInteractionIsRequired { get; set; }

        public AuthorisationResult AuthorisationResult { get; set; }

        public AuthorisationState AuthorisationState { get; set; }
    }
}
