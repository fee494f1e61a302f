/*
 * Declares lookup, sync and creation of the staff record that matches a cloud user. All are
 * asynchronous except the sync, which takes an organisation-service user that has already been
 * fetched.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.Core.Model.Site;

namespace CalneLia.SfaConnector
{
    /// <summary>Finds, syncs or creates the staff record of a cloud user.</summary>
    internal interface ISfaUsersRepository
    {
        Task<ICollaborator> GetOrCreateCollaboratorAsync(string auth0, Guid userId, string email, CancellationToken cancellationToken);
        void SyncCollaboratorIfRequired(string auth0, BusinessCloud.Organisation.Response.SageBusinessCloudUser user);
        Task<ICollaborator> CreateCollaboratorAsync(BusinessCloud.Organisation.Response.SageBusinessCloudUser orgServiceUser, CancellationToken cancellationToken);
    }
}
