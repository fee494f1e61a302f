// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.IO;
using System.IO.Compression;
namespace CalneLia.Core.IO.Compression
{
    /// <summary>Zips a directory.</summary>
    public class ZipCompressor
    {
        /// <summary>False when the archive can not be written.</summary>
        public bool CreateArchive(string sourceDirectory, string archiveFile, CompressorOptions options)
        {
            try
            {
                if (File.Exists(archiveFile)) File.Delete(archiveFile);
                ZipFile.CreateFromDirectory(sourceDirectory, archiveFile, CompressionLevel.Optimal, options?.IncludeBaseDirectory ?? false);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
