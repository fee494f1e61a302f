using System.Collections.Generic;
using CalneLia.BillingCore.FileCopier.Enums;

namespace CalneLia.BillingCore.FileCopier
{
    /// <summary>
    /// Copies a batch of files one after the other.
    /// </summary>
    public class CopyFilesMonoThread
    {
        private List<FileOrigDest> FilesToCopy { get; set; }
        private CopyPatcherLibrary CopyPatcherLibrary { get; set; }
        private EnumOverWriteFile EnumOverWriteFile { get; set; }

        public CopyFilesMonoThread(List<FileOrigDest> filesToCopy, CopyPatcherLibrary copyPatcherLibrary, EnumOverWriteFile enumOverWriteFile)
        {
            this.FilesToCopy = filesToCopy;
            this.CopyPatcherLibrary = copyPatcherLibrary;
            this.EnumOverWriteFile = enumOverWriteFile;
        }

        /// <summary>
        /// Copies every file of the batch; false when one of them failed.
        /// </summary>
        public bool CopyFiles()
        {
            bool result = true;
            foreach (FileOrigDest fileOrigDest in this.FilesToCopy)
            {
                fileOrigDest.ResultOk = fileOrigDest.CopyOneFile(this.EnumOverWriteFile);
                this.CopyPatcherLibrary.AddMessages(fileOrigDest);
                if (!fileOrigDest.ResultOk)
                {
                    result = false;
                }
            }
            return result;
        }
    }
}
