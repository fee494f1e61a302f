using System;
using System.IO;
using CalneLia.BillingCore.FileCopier.Enums;

namespace CalneLia.BillingCore.FileCopier
{
    /// <summary>
    /// Copies the origin file of one FileOrigDest to its destination.
    /// </summary>
    public class CopyOneFile
    {
        private FileOrigDest FileOrigDest { get; set; }
        private CopyLibrary CopyLibrary { get; set; }
        private EnumListFilesToCopyFilter EnumListFilesToCopyFilter { get; set; }

        /// <summary>
        /// The destination file after a copy; null when no copy was made.
        /// </summary>
        public FileInfo CopiedFile { get; private set; }

        public CopyOneFile(FileOrigDest fileOrigDest, CopyLibrary copyLibrary, EnumListFilesToCopyFilter enumListFilesToCopyFilter)
        {
            this.FileOrigDest = fileOrigDest;
            this.CopyLibrary = copyLibrary;
            this.EnumListFilesToCopyFilter = enumListFilesToCopyFilter;
        }

        /// <summary>
        /// Copies the file, overwriting the destination. In the CopyGroupFilesModifiedHourDate mode
        /// a destination with the origin's date and size is left as it is. An exception becomes an
        /// error message and a false result.
        /// </summary>
        public bool CopyOneFileException()
        {
            bool result = true;
            try
            {
                FileInfo origin = this.FileOrigDest.FileOrigin;
                FileInfo destination = new FileInfo(this.FileOrigDest.PathFileNameDestination);
                if (this.EnumListFilesToCopyFilter == EnumListFilesToCopyFilter.CopyGroupFilesModifiedHourDate
                    && destination.Exists
                    && destination.LastWriteTimeUtc == origin.LastWriteTimeUtc
                    && destination.Length == origin.Length)
                {
                    this.FileOrigDest.AddMessage(new CopyMessageLogger("File is up to date", destination.FullName, EnumTypeLogger.DebugFormat));
                }
                else
                {
                    this.CopiedFile = origin.CopyTo(destination.FullName, true);
                }
            }
            catch (Exception ex)
            {
                result = false;
                this.FileOrigDest.AddMessage(new CopyMessageLogger(this.CopyLibrary.FormateException("Error : Copying file failed", ex, this.FileOrigDest.PathFileNameDestination), string.Empty, EnumTypeLogger.ErrorFormat));
            }
            return result;
        }
    }
}
