using System.Collections.Generic;
using System.IO;
using System.Text;
using CalneLia.BillingCore.FileCopier.Enums;
using CalneLia.BillingCore.FileCopier.IntLogger;

namespace CalneLia.BillingCore.FileCopier
{
    /// <summary>
    /// Sets up CopyFiles for the usual copies: a whole folder tree, or the files named in a list
    /// file. Each run's messages go to its task's log file in the temporary folder, and its
    /// errors are added to the error log given here.
    /// </summary>
    public class CopyFilesBuilder
    {
        private string PathTemp { get; set; }
        private string PathFileNameLogErreurs { get; set; }
        private ILogger Logger { get; set; }
        private CopyLibrary CopyLibrary { get; set; }
        private int NumberOfTasks { get; set; }

        public CopyFilesBuilder(string pathTemp, string pathFileNameLogErreurs, ILogger logger)
        {
            this.PathTemp = pathTemp;
            this.PathFileNameLogErreurs = pathFileNameLogErreurs;
            this.Logger = logger;
            this.CopyLibrary = new CopyLibrary();
            this.NumberOfTasks = 0;
        }

        /// <summary>
        /// A new task, numbered in this builder, logging its copy in the temporary folder.
        /// </summary>
        public ResultTask GetNewResultTask()
        {
            this.NumberOfTasks++;
            return new ResultTask(this.PathTemp, "CopyFiles" + this.NumberOfTasks, true, EnumLogCopyFileOnTemp.Yes, this.CopyLibrary, this.NumberOfTasks);
        }

        /// <summary>
        /// Copies the whole tree of directoryOrigin into directoryDestination, less the excluded
        /// files (by name), folders (by path relative to the origin) and extension. The result is
        /// also stored in the task.
        /// </summary>
        public bool CopyFilesDeploymentAllFiles(string directoryOrigin, string directoryDestination, List<string> filesToExcludeFilter, List<string> directoriesToExcludeFilter, ResultTask resultTask, string extensionFilesToExcludeFilter)
        {
            CopyFiles copyFiles = new CopyFiles(directoryOrigin, directoryDestination, this.GetPathFileNameLogCopyFile(resultTask), this.PathFileNameLogErreurs, this.Logger,
                new List<string>(), extensionFilesToExcludeFilter, directoriesToExcludeFilter, filesToExcludeFilter,
                EnumListFilesToCopyFilter.CopyTargetToDestExtension, EnumOverWriteFile.YesWithoutMessage, EnumFileLogCopyFile.DeleteFileLogBefore, resultTask.EnumLogCopyFileOnTemp);

            resultTask.Result = copyFiles.CopyFilesExecute();
            this.WriteErrors(copyFiles);
            return resultTask.Result;
        }

        /// <summary>
        /// Copies from directoryOrigin to directoryDestination the files named (one relative path
        /// a line) in pathFileNameListTxt, when their date or size differ.
        /// </summary>
        public bool CopyGroupFilesModifiedHourDate(string directoryOrigin, string directoryDestination, string pathFileNameListTxt, string extensionFilesToExcludeFilter)
        {
            ResultTask resultTask = this.GetNewResultTask();
            CopyFiles copyFiles = new CopyFiles(directoryOrigin, directoryDestination, this.GetPathFileNameLogCopyFile(resultTask), this.PathFileNameLogErreurs, this.Logger,
                new List<string>(), extensionFilesToExcludeFilter, new List<string>(), new List<string>(),
                EnumListFilesToCopyFilter.CopyGroupFilesModifiedHourDate, EnumOverWriteFile.YesWithoutMessage, EnumFileLogCopyFile.DeleteFileLogBefore, resultTask.EnumLogCopyFileOnTemp);

            resultTask.Result = copyFiles.CopyGroupFiles(pathFileNameListTxt);
            this.WriteErrors(copyFiles);
            return resultTask.Result;
        }

        private string GetPathFileNameLogCopyFile(ResultTask resultTask)
        {
            if (resultTask.EnumLogCopyFileOnTemp == EnumLogCopyFileOnTemp.Yes)
            {
                return resultTask.PathFileNameLogCopyFileTemp;
            }
            return this.PathFileNameLogErreurs;
        }

        /// <summary>
        /// Appends the run's error messages to the error log.
        /// </summary>
        private void WriteErrors(CopyFiles copyFiles)
        {
            if (copyFiles.MessagesError != null && copyFiles.MessagesError.Count > 0 && !string.IsNullOrEmpty(this.PathFileNameLogErreurs))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(this.PathFileNameLogErreurs));
                using (StreamWriter text = new StreamWriter(this.PathFileNameLogErreurs, true, Encoding.GetEncoding("iso-8859-1")))
                {
                    foreach (CopyMessageLogger m in copyFiles.MessagesError)
                    {
                        text.WriteLine(m.ToString());
                    }
                }
            }
        }
    }
}
