using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Common.Result;
using CalneLia.BusinessCloud.Organisation.Models;
using CalneLia.BusinessCloud.Organisation.Response;

namespace CalneLia.BusinessCloud.Organisation
{
    /// <summary>
    /// Users, businesses and product instances of the organisation service. A failed call throws
    /// InvalidOperationException with the service's ApiException inside.
    /// </summary>
    public interface IOrganisationClient
    {
        Task<SageBusinessCloudUser> GetUserByIdAsync(Guid userId, CancellationToken cancellationToken);

        /// <summary>
        /// expand names the related collections to return with the business; empty for none.
        /// </summary>
        Task<GetBusinessByIdResponse> GetBusinessByBusinessIdAsync(IEnumerable<string> expand, Guid businessId, CancellationToken cancellationToken);

        Task<GetMainBusinessAddressResponse> GetMainBusinessAddressAsync(Guid businessId, CancellationToken cancellationToken);

        /// <summary>
        /// One page of the business's product instances with their licences; pages start at 1.
        /// </summary>
        Task<IPagedResult<BusinessProductInstanceV2>> GetBusinessProductInstancesByBusinessIdAsync(Guid businessId, CancellationToken cancellationToken, int page = 1, int pageSize = 25);
    }
}
