/*
 * Copies files from a blob container into a local directory and can then pack that directory into
 * a zip archive. Remote names are listed, then filtered by regular expressions that pull an
 * eight-digit code or a GUID-shaped folder from each name and compare it with options.Periods.
 * Each kept file is saved under the output directory. A failed single download is logged into its
 * target file rather than stopping the run.
 */
namespace CalneLia.SharedAccounting.Services
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using CalneLia.Core.IO.Compression;
    using CalneLia.Core.Services;
    using Storage.Blob;

    public class SharedAccountingDownloader
    {
        /// <summary>
        /// Created once in the constructor; every listing and download goes through it.
        /// </summary>
        private readonly CloudBlobFileRepository repository;

        /// <summary>
        /// Group 1 is compared with Item1 of each period, e.g. 12345678.zip is kept when some
        /// period has Item1 "12345678".
        /// </summary>
        private readonly Regex zipRegex = new Regex(@"^([0-9]{8}).zip$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches updates&lt;8 digits&gt;.log; group 1 is compared with Item1 like the zip names.
        /// </summary>
        private readonly Regex updateRegex = new Regex(@"^updates([0-9]{8}).log$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        /// <summary>
        /// Only the archives/&lt;code&gt;/ folder code in group 1 is compared, also with Item1.
        /// </summary>
        private readonly Regex archiveRegex = new Regex(@"^archives\/([0-9]{8})\/synchro[0-9]{8}-[0-9]{12}(?:-report)?.log$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        /// <summary>
        /// Only the first GUID-shaped folder is compared, and it is compared with Item2. The regex
        /// ignores case, but that comparison is exact, so letter case and hyphens must match.
        /// </summary>
        private readonly Regex attachmentRegex = new Regex(@"^([0-9A-F]{8}[-]?(?:[0-9A-F]{4}[-]?){3}[0-9A-F]{12})\/([0-9A-F]{8}[-]?(?:[0-9A-F]{4}[-]?){3}[0-9A-F]{12})\/(.*)$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        /// <summary>
        /// Kept whatever the options say.
        /// </summary>
        private readonly string periodsFileName = "financialPeriods.json";

        public SharedAccountingDownloader(string containerResource)
        {
            repository = new CloudBlobFileRepository(new ObjectStorageSettings(containerResource));
        }

        /// <summary>
        /// Compress is given only the directory, so downloading into it must finish first; when
        /// nothing matches, an exception is thrown before any archive is made.
        /// </summary>
        public void DownloadThenCompress(string outputDirectory, string outputFile, SharedAccountingDownloaderOptions options)
        {
            Download(outputDirectory, options);
            Compress(outputDirectory, outputFile);
        }

        /// <summary>
        /// Takes the first listed name containing reference and saves it as file plus that name's
        /// extension, e.g. "x/abc.pdf" with file "out/doc" gives out\doc.pdf. Returns
        /// DownloadFile's result, or an empty string when nothing matches or the download throws.
        /// </summary>
        public string DownloadReference(string outputDirectory, string file, string reference)
        {
            var outputFiles = repository.ListFiles()?.Where(f => f.Contains(reference));

            if (outputFiles.Any())
            {
                var remoteFilename = outputFiles.First();


                string extension = Path.GetExtension(remoteFilename);

                var filePath = new FileInfo(Path.Combine(outputDirectory, file.Replace("/", "\\") + extension));

                if (!filePath.Directory.Exists)
                {
                    Directory.CreateDirectory(filePath.Directory.FullName);
                }

                try
                {
                    return repository.DownloadFile(remoteFilename, filePath);
                }
                catch (Exception ex)
                {
                    using (var logger = filePath.AppendText())
                    {
                        logger.WriteLine("Can not download file " + file + " from azure storage");
                        logger.WriteLine(ex);
                    }
                }
            }

            return string.Empty;
        }

        private void Download(string outputDirectory, SharedAccountingDownloaderOptions options)
        {
            var files = repository.ListFiles();
            var filter = CreateFilterForOptions(options);
            var outputFiles = files.Where(filter).ToList();
            
            // The periods file passes the filter on its own, so its presence is enough to avoid
            // this exception.
            if(outputFiles.Count < 1)
            {
                throw new SharedAccountingDataNotFoundException("No data found matching the search criteria");
            }
            foreach (var file in outputFiles)
            {
                // Swapping slashes keeps remote folders such as archives/<code>/ as local
                // subdirectories.
                FileInfo filePath = new FileInfo(Path.Combine(outputDirectory, file.Replace("/", "\\")));

                if (!filePath.Directory.Exists)
                {
                    Directory.CreateDirectory(filePath.Directory.FullName);
                }

                try
                {
                    repository.DownloadFile(file, filePath);
                }
                catch (Exception ex)
                {
                    // The error text goes into the target file itself, and the loop continues with
                    // the next name.
                    using (var logger = filePath.AppendText())
                    {
                        logger.WriteLine("Can not download file " + file + " from azure storage");
                        logger.WriteLine(ex);
                    }
                }
            }
        }

        private void Compress(string outputDirectory, string outputFile)
        {
            var compressor = new ZipCompressor();

            // IncludeBaseDirectory false puts the directory's contents at the archive root.
            if (!compressor.CreateArchive(outputDirectory, outputFile, new CompressorOptions { IncludeBaseDirectory = false }))
            {
                throw new SharedAccountingDownloaderException($"Can not create archive {outputFile} from directory {outputDirectory}");
            }
        }

        private Func<string, bool> CreateFilterForOptions(SharedAccountingDownloaderOptions options)
        {
            // A name is kept if it is the periods file or if any of the four period checks accepts
            // it.
            return file => IsPeriodsFile(file) || IsFileCorrespondingToOptions(file, options);
        }

        private bool IsPeriodsFile(string file)
        {
            return file == periodsFileName;
        }

        private bool IsFileCorrespondingToOptions(string file, SharedAccountingDownloaderOptions options)
        {
            return IsPeriodFileCorrespondingToOptions(file, options)
                || IsUpdateFileCorrespondingToOptions(file, options)
                || IsArchiveFileCorrespondingToOptions(file, options)
                || IsAttachmentFileCorrespondingToOptions(file, options);
        }

        private bool IsPeriodFileCorrespondingToOptions(string file, SharedAccountingDownloaderOptions options)
        {
            var match = zipRegex.Match(file);
            return match.Success && options.Periods.Any(p => p.Item1 == match.Groups[1].Value);
        }

        private bool IsUpdateFileCorrespondingToOptions(string file, SharedAccountingDownloaderOptions options)
        {
            var match = updateRegex.Match(file);
            return match.Success && options.Periods.Any(p => p.Item1 == match.Groups[1].Value);
        }

        /// <summary>
        /// Archive logs are never kept unless IncludeArchives is set.
        /// </summary>
        private bool IsArchiveFileCorrespondingToOptions(string file, SharedAccountingDownloaderOptions options)
        {
            if (options.IncludeArchives)
            {
                var match = archiveRegex.Match(file);
                return match.Success && options.Periods.Any(p => p.Item1 == match.Groups[1].Value);
            }

            return false;
        }

        private bool IsAttachmentFileCorrespondingToOptions(string file, SharedAccountingDownloaderOptions options)
        {
            if (options.IncludeAttachments)
            {
                var match = attachmentRegex.Match(file);
                return match.Success && options.Periods.Any(p => p.Item2 == match.Groups[1].Value);
            }

            return false;
        }
    }    
}
