using System;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.Core.Model.Contact;

namespace CalneLia.SfaConnector.FolderManagement
{
    /// <summary>Pushes the local changes of a company to its cloud client.</summary>
    internal interface ISfaFolderUpdater
    {
        Task UpdateErmClientFromContactAsync(Guid tenantId, Guid ermClientId, SfaFolderSyncContext syncContext, ICompanyRole company, CancellationToken cancellationToken = default);
    }
}
