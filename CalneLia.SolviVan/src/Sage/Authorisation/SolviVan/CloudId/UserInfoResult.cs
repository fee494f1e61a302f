using CalneLia.Core.CloudId;
using Sage.CloudID.OAuthClient;

namespace Sage.Authorisation.SolviVan.CloudId
{
    /// <summary>The user information given by the sign-in service.</summary>
    public class UserInfoResult : IUserInfoResult
    {
        public UserInfoResult(UserInfo userInfo)
        {
            UserInfo = userInfo;
        }

        public UserInfo UserInfo { get; }
    }
}
