using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.SfaConnector.UserManagement
{
    /// <summary>Creates the staff record of a cloud user and gives its name.</summary>
    internal interface IUserCreator
    {
        Task<string> CreateUserFromSfaAsync(BusinessCloud.Organisation.Response.SageBusinessCloudUser user, CancellationToken cancellationToken);
    }
}
