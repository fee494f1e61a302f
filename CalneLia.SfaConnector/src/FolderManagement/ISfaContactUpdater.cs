/*
 * Contract for writing cloud data into the local companies, each found by institution id. The
 * first two methods return the resulting company; the third reports whether the cloud id was
 * stored.
 */
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.BusinessCloud.Organisation.Response;
using CalneLia.Core.Model.Contact;

namespace CalneLia.SfaConnector.FolderManagement
{
    /// <summary>Writes the cloud's data into the local contacts.</summary>
    internal interface ISfaContactUpdater
    {
        Task<ICompanyRole> UpdateContactFromErmClientAsync(GetClientByIdResponse client, string institutionId, bool isNewFolder, CancellationToken cancellationToken);
        Task<ICompanyRole> UpdateEntityFromOrganisationClientAsync(string institutionId, GetBusinessByIdResponse business, GetMainBusinessAddressResponse mainAddress, CancellationToken cancellationToken);
        /// <summary>
        /// False when the cloud client id could not be stored.
        /// </summary>
        Task<bool> UpdateErmClientIdAsync(string institutionId, string ermClientId);
    }
}
