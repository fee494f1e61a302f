/*
 * Copies the values of a pending browser sign-in from the OAuth client library's state into a
 * read-only object behind the program's own IAuthorizationState.
 */
using CalneLia.Core.CloudId;
using Sage.CloudID.OAuthClient;

namespace Sage.Authorisation.SolviVan.CloudId
{
    /// <summary>The values of a sign-in waiting for its browser step.</summary>
    public class AuthorizationState : IAuthorizationState
    {
        /// <summary>
        /// The values are read once here, so later changes to the library's object are not
        /// reflected.
        /// </summary>
        public AuthorizationState(AuthorisationState state)
        {
            StartUrl = state.StartUrl;
            Nonce = state.Nonce;
            State = state.State;
            CodeVerifier = state.CodeVerifier;
            RedirectUri = state.RedirectUri;
        }

        public string StartUrl { get; }

        public string Nonce { get; }

        public string State { get; }

        public string CodeVerifier { get; }

        public string RedirectUri { get; }
    }
}
