// Stand-in for the maker's CalneLia.Core.CloudId library: only the members this project calls.
namespace CalneLia.Core.CloudId
{
    /// <summary>User information returned by the sign-in service.</summary>
    public interface IUserInfoResult
    {
    }
}
