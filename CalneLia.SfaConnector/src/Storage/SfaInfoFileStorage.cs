/*
 * Keeps the site's SfaInfo as indented JSON in a file under the site folder, read back whole on
 * each call; both methods do their file work synchronously and return a task that has already
 * completed.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.Kernel.Core.Common;
using CalneLia.SfaConnector.Models;
using Newtonsoft.Json;

namespace CalneLia.SfaConnector.Storage
{
    /// <summary>Keeps the site's link to the cloud as JSON in local\sfa\sfainfo.json under the site folder.</summary>
    internal class SfaInfoFileStorage : ISfaInfoStorage
    {
        public static string FilePath => Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local", "sfa", "sfainfo.json");

        public Task<SfaInfo> ReadAsync(CancellationToken cancellationToken = default)
        {
            var path = FilePath;
            // A missing file gives null, which is what the interface promises when no link is
            // stored.
            return Task.FromResult(File.Exists(path) ? JsonConvert.DeserializeObject<SfaInfo>(File.ReadAllText(path)) : null);
        }

        public Task StoreAsync(SfaInfo sfaInfo, CancellationToken cancellationToken = default)
        {
            var path = FilePath;
            // Creates the local\sfa folders first when they are absent, because WriteAllText needs
            // them; an existing file is overwritten.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, JsonConvert.SerializeObject(sfaInfo, Formatting.Indented));
            return Task.CompletedTask;
        }
    }
}
