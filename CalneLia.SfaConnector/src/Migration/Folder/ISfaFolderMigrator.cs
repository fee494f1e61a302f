using System.Threading;
using System.Threading.Tasks;
using CalneLia.MireVan.Services.Models;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Migration.Folder
{
    /// <summary>Creates the cloud clients of the site's companies and links the desktop product to them.</summary>
    internal interface ISfaFolderMigrator
    {
        Task<bool> PrepareAndMigrateFoldersAsync(SfaInfo sfaInfo, CancellationToken cancellationToken);
        Task<bool> MigrateFoldersAsync(SfaInfo sfaInfo, Company[] folders, CancellationToken cancellationToken);
    }
}
