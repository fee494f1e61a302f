/*
 * Contract for finding local folders by cloud client, business or company code. It also creates
 * missing folders, syncs folders in and out, and checks a user's access to a client.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.Core.Model.Contact;

namespace CalneLia.SfaConnector.FolderManagement
{
    /// <summary>The local folders of the cloud clients: lookup, creation and sync both ways.</summary>
    internal interface ISfaFoldersRepository
    {
        Task<ICompanyRole> GetOrCreateFolderByErmClientIdAsync(Guid tenantId, Guid ermClientId, CancellationToken cancellationToken);
        /// <summary>
        /// The client id comes before the tenant id here, the reverse of the get-or-create and
        /// get-client methods.
        /// </summary>
        Task<ICompanyRole> InboundSyncFolderAsync(Guid ermClientId, Guid tenantId, CancellationToken cancellationToken);
        Task OutboundSyncFolderAsync(Guid ermClientId, Guid tenantId, CancellationToken cancellationToken);
        Task<GetClientByIdResponse> GetErmClientByIdAsync(Guid tenantId, Guid clientId, CancellationToken cancellationToken = default);
        Task<ICompanyRole> GetEntityByBusinessIdAsync(Guid businessId, CancellationToken cancellationToken);
        /// <summary>
        /// The only synchronous member.
        /// </summary>
        Guid GetErmClientIdByCompanyCode(string companyId);
        Task<bool> GetUserHasAccessToClientAsync(Guid tenantId, Guid clientId, Guid userId, CancellationToken cancellationToken);
    }
}
