using System.Threading;
using System.Threading.Tasks;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Storage
{
    /// <summary>Where the site's link to the cloud is kept.</summary>
    internal interface ISfaInfoStorage
    {
        /// <summary>The stored link, null when none is stored.</summary>
        Task<SfaInfo> ReadAsync(CancellationToken cancellationToken = default);
        Task StoreAsync(SfaInfo sfaInfo, CancellationToken cancellationToken = default);
    }
}
