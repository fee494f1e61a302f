using System.Collections.Generic;
using System.Threading.Tasks;
using CalneLia.BillingCore.FileCopier.Enums;

namespace CalneLia.BillingCore.FileCopier
{
    /// <summary>
    /// Copies a batch of files in parallel, one task a file.
    /// </summary>
    public class CopyFilesMultiThread
    {
        private List<FileOrigDest> FilesToCopy { get; set; }
        private CopyPatcherLibrary CopyPatcherLibrary { get; set; }
        private EnumOverWriteFile EnumOverWriteFile { get; set; }

        public CopyFilesMultiThread(List<FileOrigDest> filesToCopy, CopyPatcherLibrary copyPatcherLibrary, EnumOverWriteFile enumOverWriteFile)
        {
            this.FilesToCopy = filesToCopy;
            this.CopyPatcherLibrary = copyPatcherLibrary;
            this.EnumOverWriteFile = enumOverWriteFile;
        }

        /// <summary>
        /// Copies every file of the batch; each file keeps its own messages until all are done,
        /// then they are added in the batch's order. False when one of them failed.
        /// </summary>
        public bool CopyFiles()
        {
            Parallel.ForEach(this.FilesToCopy, fileOrigDest =>
            {
                fileOrigDest.ResultOk = fileOrigDest.CopyOneFile(this.EnumOverWriteFile);
            });

            bool result = true;
            foreach (FileOrigDest fileOrigDest in this.FilesToCopy)
            {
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
