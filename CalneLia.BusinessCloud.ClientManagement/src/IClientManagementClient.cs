using System;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.ClientManagement.Requests;

namespace CalneLia.BusinessCloud.ClientManagement
{
    /// <summary>
    /// Client-management operations of the access-control service.
    /// </summary>
    public interface IClientManagementClient
    {
        /// <summary>
        /// Links a product to a client of the tenant; true when the service accepted it, false on
        /// any failure.
        /// </summary>
        Task<bool> ConnectProductToClientAsync(Guid tenantId, Guid clientId, ConnectProductToClientRequest request, CancellationToken cancellationToken);
    }
}
