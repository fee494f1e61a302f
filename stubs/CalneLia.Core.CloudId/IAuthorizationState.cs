// Stand-in for the maker's CalneLia.Core.CloudId library: only the members this project calls.
namespace CalneLia.Core.CloudId
{
    /// <summary>State of a sign-in waiting for its browser step.</summary>
    public interface IAuthorizationState
    {
        string StartUrl { get; }

        string Nonce { get; }

        string State { get; }

        string CodeVerifier { get; }

        string RedirectUri { get; }
    }
}
