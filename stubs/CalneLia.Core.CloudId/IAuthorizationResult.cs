// Stand-in for the maker's CalneLia.Core.CloudId library: only the members this project calls.
namespace CalneLia.Core.CloudId
{
    /// <summary>A completed sign-in: the access token and who it belongs to.</summary>
    public interface IAuthorizationResult
    {
        AccessToken AccessToken { get; }

        ICloudIdentity Identity { get; }
    }
}
