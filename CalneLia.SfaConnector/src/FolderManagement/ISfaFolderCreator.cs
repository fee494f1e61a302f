/*
 * Contract for building a local folder from a cloud client, its client information and its fiscal
 * information, returning the company created.
 */
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.Core.Model.Contact;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.FolderManagement
{
    /// <summary>Creates the local folder of a cloud client.</summary>
    internal interface ISfaFolderCreator
    {
        Task<ICompanyRole> CreateFolderFromSfaAsync(GetClientByIdResponse client, ClientInfos clientInformation, FiscalInfos fiscalInformation, CancellationToken cancellationToken);
    }
}
