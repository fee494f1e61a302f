using CalneLia.Core.CloudId;

namespace Sage.Authorisation.SolviVan.CloudId
{
    /// <summary>First step of a sign-in: tokens, or the state of the browser step still to do.</summary>
    public class ServerAuthorizationResult : IServerAuthorizationResult
    {
        public ServerAuthorizationResult(IAuthorizationResult authorizationResult, IAuthorizationState authorizationState, bool userInteractionIsRequired)
        {
            AuthorizationResult = authorizationResult;
            AuthorizationState = authorizationState;
            UserInteractionIsRequired = userInteractionIsRequired;
        }

        public IAuthorizationResult AuthorizationResult { get; }

        public IAuthorizationState AuthorizationState { get; }

        public bool UserInteractionIsRequired { get; }
    }
}
