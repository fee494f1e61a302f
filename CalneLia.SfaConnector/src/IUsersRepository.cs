using System.Threading;
using System.Threading.Tasks;
using CalneLia.Core.Model.Site;

namespace CalneLia.SfaConnector
{
    /// <summary>Finds the staff record of a cloud user, without creating one.</summary>
    internal interface IUsersRepository
    {
        Task<ICollaborator> GetCollaboratorByAuth0Async(string auth0, string email, CancellationToken cancellationToken = default(CancellationToken));
    }
}
