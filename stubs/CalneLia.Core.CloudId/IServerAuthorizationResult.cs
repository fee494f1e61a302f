// Stand-in for the maker's CalneLia.Core.CloudId library: only the members this project calls.
namespace CalneLia.Core.CloudId
{
    /// <summary>First step of a sign-in: tokens, or the state of the browser step still to do.</summary>
    public interface IServerAuthorizationResult
    {
    }
}
