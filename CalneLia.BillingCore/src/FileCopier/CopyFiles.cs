/*
 * Copies files from an origin to a destination in one of three ways: a single file, a whole
 * directory tree walked recursively, or a list of relative paths read from a text file. Each file
 * is queued as a FileOrigDest, and the queue is handed in batches to CopyFilesMonoThread or
 * CopyFilesMultiThread. Every public run first calls SetValuesAttributes, which resets counters
 * and collections and creates the CopyPatcherLibrary that all later steps write their messages
 * into. It then loads the filter lists into dictionaries and only after that builds the Filter and
 * Validator delegates that read them. PrepareMessagesCopyFiles then readies the chosen message
 * destination, and the walk fills FilesToCopy, flushing it whenever a batch grows past its limit.
 * A final flush copies what is left, and the finally block of each public method always calls
 * DisplayExportMessages(true) to export the collected messages with the count of files treated.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CalneLia.BillingCore.FileCopier.Enums;
using CalneLia.BillingCore.FileCopier.IntLogger;

namespace CalneLia.BillingCore.FileCopier
{
    /// <summary>
    /// One instance holds one configuration and can be run more than once. Each run rebuilds its
    /// lists, dictionaries, delegates and message library, while the constructor arguments and any
    /// Logger created by an earlier run are kept.
    /// </summary>
    public class CopyFiles
    {
        private string DirectoryOrigin { get; set; }
        private string DirectoryDestination { get; set; }
        private string PathFileNameLogCopyFile { get; set; }
        private string PathFileNameLogLogger { get; set; }
        /// <summary>
        /// Batch limit in multi-thread mode: a batch is handed off once it holds more than this
        /// many files. A value of zero or less makes GetMonoOrMultiThread fall back to mono-thread
        /// mode.
        /// </summary>
        private int NumberMaxThreads { get; set; }
        private List<string> FilesToCopyFilter { get; set; }
        private string ExtensionFilesToExcludeFilter { get; set; }
        private List<string> DirectoriesToExcludeFilter { get; set; }
        private List<string> FilesToExcludeFilter { get; set; }
        private EnumValidatorCopy EnumValidatorCopy { get; set; }
        private EnumCopyMonoMulti EnumMonoMulti { get; set; }
        private EnumSetReadOnlyFalse EnumSetReadOnlyFalse { get; set; }
        private EnumMessageDestination EnumMessageDestination { get; set; }
        private EnumListFilesToCopyFilter EnumListFilesToCopyFilter { get; set; }
        private EnumOverWriteFile EnumOverWriteFile { get; set; }
        private EnumFileLogCopyFile EnumFileLogCopyFile { get; set; }
        private EnumLogCopyFileOnTemp EnumLogCopyFileOnTemp { get; set; }
        private EnumFileLogLogger EnumFileLogLogger { get; set; }
        private ILogger Logger { get; set; }
        private CopyLibrary CopyLibrary { get; set; }
        private CopyPatcherLibrary CopyPatcherLibrary { get; set; }
        /// <summary>
        /// Current batch of queued copies. SetNumberOfFilesCopyToZero empties it after each
        /// hand-off, so it never holds files that were already passed to a copier.
        /// </summary>
        private List<FileOrigDest> FilesToCopy { get; set; }
        /// <summary>
        /// Shared by reference with CopyPatcherLibrary, which appends to it. DisplayExportMessages
        /// replaces it with a new list after every export, so a reference read before an export no
        /// longer receives messages, and after a normal run it holds only what was added after the
        /// final export.
        /// </summary>
        public List<CopyMessageLogger> Messages { get; set; }
        /// <summary>
        /// Also handed to CopyPatcherLibrary. Unlike Messages, it is only replaced by
        /// SetValuesAttributes and is never emptied by an export, so it still holds its entries
        /// when a run ends.
        /// </summary>
        public List<CopyMessageLogger> MessagesError { get; set; }
        /// <summary>
        /// Passed into every FileOrigDest. It is null in NoValidation mode; otherwise it compares a
        /// source file with a target file.
        /// </summary>
        private Func<FileInfo, FileInfo, bool> Validator { get; set; }
        /// <summary>
        /// Consulted only by the directory walk. Null queues every file found; otherwise a file is
        /// queued only when the delegate returns true. The single-file and list-file paths never
        /// call it.
        /// </summary>
        private Func<FileInfo, bool> Filter { get; set; }

        /// <summary>
        /// Files queued during the whole run, plus one for a successful single-file copy. The final
        /// export reports this value.
        /// </summary>
        public int NumberOfFilesTreated { get; set; }
        /// <summary>
        /// Files in the current batch; compared with the batch limits in
        /// CopyFilesMonoOrMultiBoucle.
        /// </summary>
        private int NumberOfFilesCopy { get; set; }
        /// <summary>
        /// Progress counter for the console line, reset after each print.
        /// </summary>
        private int NumberOfFilesCopyCounter { get; set; }

        /// <summary>
        /// Keys are stored exactly as given in the lists, with the default case-sensitive comparer.
        /// The filters look them up with lower-cased strings, so only entries already written in
        /// lower case can match.
        /// </summary>
        private Dictionary<string, string> DicoFilesToCopyFilter { get; set; }
        private Dictionary<string, string> DicoDirectoriesToExcludeFilter { get; set; }
        private Dictionary<string, string> DicoFilesToExcludeFilter { get; set; }
        /// <summary>
        /// Destination directories already handled in this run, so each is checked or created once.
        /// TestExistDateFileCopyArchiving keys it by full target path, and the list-file reader
        /// keys it by relative sub-directory.
        /// </summary>
        private Dictionary<string, string> DicoSubDirs { get; set; }
        /// <summary>
        /// Takes every option explicitly. NumberMaxThreads is assigned before GetMonoOrMultiThread
        /// runs because that method reads it. CopyPatcherLibrary, the lists and the dictionaries
        /// are not created here but at the start of each run.
        /// </summary>
        public CopyFiles
        (
            string directoryOrigin,
            string directoryDestination,
            string fileNameLogCopyFile,
            string fileNameLogLogger,
            ILogger logger,
            int numberMaxThreads,
            List<string> filesToCopyFilter,
            string extensionFilesToExcludeFilter,
            List<string> directoriesToExcludeFilter,
            List<string> filesToExcludeFilter,
            EnumValidatorCopy enumValidatorCopy,
            EnumCopyMonoMulti enumMonoMultiArg,
            EnumSetReadOnlyFalse enumSetReadOnlyFalse,
            EnumMessageDestination enumMessageDestination,
            EnumListFilesToCopyFilter enumListFilesToCopyFilter,
            EnumOverWriteFile enumOverWriteFile,
            EnumFileLogCopyFile enumCopyFilesLogFile,
            EnumFileLogLogger enumFileLogLogger,
            EnumLogCopyFileOnTemp enumLogCopyFileOnTemp
        )
        {
            this.DirectoryOrigin = directoryOrigin;
            this.DirectoryDestination = directoryDestination;
            this.PathFileNameLogCopyFile = fileNameLogCopyFile;
            this.PathFileNameLogLogger = fileNameLogLogger;
            this.Logger = logger;
            this.NumberMaxThreads = numberMaxThreads;
            this.FilesToCopyFilter = filesToCopyFilter;
            this.ExtensionFilesToExcludeFilter = extensionFilesToExcludeFilter;
            this.DirectoriesToExcludeFilter = directoriesToExcludeFilter;
            this.FilesToExcludeFilter = filesToExcludeFilter;
            this.EnumValidatorCopy = enumValidatorCopy;
            this.EnumSetReadOnlyFalse = enumSetReadOnlyFalse;
            this.EnumMessageDestination = enumMessageDestination;
            this.EnumListFilesToCopyFilter = enumListFilesToCopyFilter;
            this.EnumOverWriteFile = enumOverWriteFile;
            this.EnumFileLogCopyFile = enumCopyFilesLogFile;
            this.EnumFileLogLogger = enumFileLogLogger;
            this.EnumLogCopyFileOnTemp = enumLogCopyFileOnTemp;

            CopyLibrary = new CopyLibrary();

            // For example, MultiThread with numberMaxThreads 0 is stored as MonoThread.
            this.EnumMonoMulti = GetMonoOrMultiThread(enumMonoMultiArg);
        }
        /// <summary>
        /// Prepares one run. It returns false only when loading the filter lists fails; in that
        /// case the filter-building step is skipped and Filter keeps whatever value it had before.
        /// </summary>
        private bool SetValuesAttributes()
        {
            this.NumberOfFilesTreated = 0;
            this.NumberOfFilesCopy = 0;
            this.NumberOfFilesCopyCounter = 0;
            this.DicoSubDirs = new Dictionary<string, string>();

            Messages = new List<CopyMessageLogger>();
            MessagesError = new List<CopyMessageLogger>();
            FilesToCopy = new List<FileOrigDest>();

            DicoFilesToCopyFilter = new Dictionary<string, string>();
            DicoDirectoriesToExcludeFilter = new Dictionary<string, string>();
            DicoFilesToExcludeFilter = new Dictionary<string, string>();

            // Created after the new lists so the library appends to this run's Messages and
            // MessagesError rather than to an earlier run's lists.
            this.CopyPatcherLibrary = new CopyPatcherLibrary(Messages, MessagesError, this.EnumSetReadOnlyFalse);

            // The validator must exist before files are queued, because each FileOrigDest receives
            // the current Validator.
            SetEnumValidatorCopy();
            // The dictionaries must be filled before the Filter builders run, since those builders
            // test the dictionary counts when they choose between a delegate and null.
            bool succeded = WriteLogFilesToCopyFilter();
            if (succeded == true)
            {
                SetEnumListFilesToCopyFilter();
            }

            return succeded;
        }
        /// <summary>
        /// Shorter form with fixed defaults: 128 files per multi-thread batch, validated copies,
        /// read-only flag handling set to True, messages written to the copy log file, and the
        /// logger file deleted before use.
        /// </summary>
        public CopyFiles
        (
            string directoryOrigin,
            string directoryDestination,
            string fileNameLogCopyFile,
            string fileNameLogLogger,
            ILogger logger,
            List<string> filesToCopyFilter,
            string extensionFilesToExcludeFilter,
            List<string> directoriesToExcludeFilter,
            List<string> filesToExcludeFilter,
            EnumListFilesToCopyFilter enumListFilesToCopyFilter,
            EnumOverWriteFile enumOverWriteFile,
            EnumFileLogCopyFile enumCopyFilesLogFile,
            EnumLogCopyFileOnTemp enumLogCopyFileOnTemp
        )
        {
            this.DirectoryOrigin = directoryOrigin;
            this.DirectoryDestination = directoryDestination;
            this.PathFileNameLogCopyFile = fileNameLogCopyFile;
            this.PathFileNameLogLogger = fileNameLogLogger;
            this.FilesToCopyFilter = filesToCopyFilter;
            this.ExtensionFilesToExcludeFilter = extensionFilesToExcludeFilter;
            this.DirectoriesToExcludeFilter = directoriesToExcludeFilter;
            this.FilesToExcludeFilter = filesToExcludeFilter;
            this.Logger = logger;
            this.EnumListFilesToCopyFilter = enumListFilesToCopyFilter;
            this.EnumOverWriteFile = enumOverWriteFile;
            this.EnumFileLogCopyFile = enumCopyFilesLogFile;
            this.EnumLogCopyFileOnTemp = enumLogCopyFileOnTemp;

            // With 128, CopyFilesMonoOrMultiBoucle hands off a batch when the 129th file is
            // queued.
            this.NumberMaxThreads = 128;
            this.EnumValidatorCopy = EnumValidatorCopy.ValidatingCopy;
            EnumSetReadOnlyFalse = EnumSetReadOnlyFalse.True;

            this.EnumMessageDestination = EnumMessageDestination.OutputFileLogCopyFile;
            this.EnumFileLogLogger = EnumFileLogLogger.DeleteFileLogBefore;

            this.CopyLibrary = new CopyLibrary();

            this.EnumMonoMulti = GetMonoOrMultiThread(EnumCopyMonoMulti.MultiThread);
        }
        private void SetEnumListFilesToCopyFilterOneFile()
        {
            // The first test uses the raw list rather than its dictionary. A null list together
            // with an empty exclude dictionary leaves Filter null, which lets every file through.
            if ((this.FilesToCopyFilter != null && this.FilesToCopyFilter.Count > 0) || DicoFilesToExcludeFilter.Count > 0)
            {
                Filter = (FileInfo f) =>
                {
                    // Files to copy are matched by full path in lower case, for example
                    // c:\src\bin\a.dll, so list entries must be full lower-case paths.
                    string szKey = f.FullName.ToLower();
                    string value;
                    bool result = true;

                    // Copy file only.
                    if (DicoFilesToCopyFilter.Count > 0)
                    {
                        // When the include dictionary is empty, result stays true and every file
                        // passes this step.
                        result = DicoFilesToCopyFilter.TryGetValue(szKey, out value);
                    }

                    // Remove files from file.
                    if (result == true && DicoFilesToExcludeFilter.Count > 0) // files from file
                    {
                        // Exclusion matches the bare lower-case file name, so an excluded name is
                        // dropped from every directory.
                        result = !DicoFilesToExcludeFilter.TryGetValue(f.Name.ToLower(), out value);
                    }
                    return result;
                };
            }
            else
            {
                Filter = null;
            }
        }
        /// <summary>
        /// Shared by the CopyTargetToDestExtension and CopyGroupFilesModifiedHourDate modes. The
        /// checks run in this order: excluded extension, excluded file name, then included full
        /// path. A file must pass all that apply.
        /// </summary>
        private void SetEnumListFilesToCopyFilterAllFilter()
        {
            if (
                 !string.IsNullOrWhiteSpace(this.ExtensionFilesToExcludeFilter)
               || (DicoFilesToExcludeFilter.Count > 0)
               || (DicoFilesToCopyFilter.Count > 0)
               )
            {
                Filter = (FileInfo f) =>
                {
                    bool result;
                    string messageError = string.Empty;

                    // Extension excluded.
                    if (string.IsNullOrWhiteSpace(this.ExtensionFilesToExcludeFilter))
                    {
                        result = true;
                    }
                    else
                    {
                        messageError = "Bad Extension";
                        // FileInfo.Extension includes the dot and only the last one, and !=
                        // compares case-sensitively. With ".tmp" configured, a.tmp is dropped but
                        // a.TMP and a.tmp.bak pass.
                        result = (f.Extension != this.ExtensionFilesToExcludeFilter);
                    }

                    // Remove only files from file_filter.txt.
                    if (result == true && DicoFilesToExcludeFilter.Count > 0)
                    {
                        messageError = "FilesToExclude";
                        result = !DicoFilesToExcludeFilter.TryGetValue(f.Name.ToLower(), out string value);
                    }

                    // Copy files trom file_filter.txt (file in a directory).
                    if (result == true && DicoFilesToCopyFilter.Count > 0)
                    {
                        messageError = "FilesToCopy";                       
                        // Full lower-case path, the same key form as the one-file filter.
                        string szKey = f.FullName.ToLower();
                        result = DicoFilesToCopyFilter.TryGetValue(szKey, out string value);
                    }

                    // The debug message names only the last check that ran. For example, a file
                    // with an excluded extension is reported as "Bad Extension", because the later
                    // checks are skipped once result is false.
                    if (result == false)
                    {
                        this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger("File excluded - " + messageError, f.FullName, EnumTypeLogger.DebugFormat));
                    }

                    return result;
                };
            }
            else
            {
                Filter = null;
            }
        }
        /// <summary>
        /// Used for CopyTargetToPatch. Unlike AllFilter, files to copy are matched by path relative
        /// to the origin, and the include check runs before the exclude check.
        /// </summary>
        private void SetEnumListFilesToCopyFilterAllFilterAndEstamp()
        {
            if (
                (this.FilesToCopyFilter != null && this.FilesToCopyFilter.Count > 0)
              || (DicoFilesToExcludeFilter.Count > 0)
              || !string.IsNullOrWhiteSpace(this.ExtensionFilesToExcludeFilter)
              )
            {
                Filter = (FileInfo f) =>
                {
                    bool result;
                    string directoryName;
                    string messageError = string.Empty;

                    // Exact, case-sensitive name test. It applies only when this delegate is
                    // built; with no filters configured Filter is null and a file named _estamp_
                    // is copied like any other.
                    if (f.Name == "_estamp_")
                    {
                        return false;
                    }

                    // Extension excluded.
                    if (string.IsNullOrWhiteSpace(this.ExtensionFilesToExcludeFilter))
                    {
                        result = true;
                    }
                    else
                    {
                        messageError = "Bad Extension";
                        result = (f.Extension != this.ExtensionFilesToExcludeFilter);
                    }

                    // Strips the origin prefix and the leading separator, then lower-cases the
                    // rest. With DirectoryOrigin C:\Src, the file C:\Src\Bin\A.dll becomes
                    // bin\a.dll, which is also the text used in the exclusion message.
                    directoryName = f.FullName.Replace(DirectoryOrigin, string.Empty).TrimStart(System.IO.Path.DirectorySeparatorChar).ToLower();

                    // Copy files trom file_filter.txt (file in a directory).
                    if (result == true && DicoFilesToCopyFilter.Count > 0)
                    {
                        messageError = "FilesToCopy";
                        // Include entries for this mode must be relative lower-case paths such as
                        // bin\a.dll, not full paths.
                        result = DicoFilesToCopyFilter.TryGetValue(directoryName, out string value);
                    }

                    // Remove only files from file_filter.txt.
                    if (result == true && DicoFilesToExcludeFilter.Count > 0)
                    {
                        messageError = "FilesToExclude";
                        // Because this check runs after the include check, a file listed in both
                        // dictionaries is dropped and reported as FilesToExclude.
                        result = !DicoFilesToExcludeFilter.TryGetValue(f.Name.ToLower(), out string value);
                    }

                    if (result == false)
                    {
                        this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger("File excluded - " + messageError, directoryName, EnumTypeLogger.DebugFormat));
                    }

                    return result;
                };
            }
            else
            {
                Filter = null;
            }
        }
        private void SetEnumListFilesToCopyFilter()
        {
            // Two modes share AllFilter. A value not listed here leaves Filter unchanged from the
            // previous run.
            switch (this.EnumListFilesToCopyFilter)
            {
                case EnumListFilesToCopyFilter.CopyTargetToDestExtension:
                    SetEnumListFilesToCopyFilterAllFilter();
                    break;

                case EnumListFilesToCopyFilter.CopyOneFileWithFileName:
                    SetEnumListFilesToCopyFilterOneFile();
                    break;

                case EnumListFilesToCopyFilter.CopyGroupFilesModifiedHourDate:
                    SetEnumListFilesToCopyFilterAllFilter();
                    break;

                case EnumListFilesToCopyFilter.CopyTargetToPatch:
                    SetEnumListFilesToCopyFilterAllFilterAndEstamp();
                    break;

                case EnumListFilesToCopyFilter.No:
                    Filter = null;
                    break;
            }
        }
        private void SetEnumValidatorCopy()
        {
            switch (this.EnumValidatorCopy)
            {
                case EnumValidatorCopy.ValidatingCopy:
                    // The && short-circuits, so both MD5 sums are computed only when the two
                    // lengths are equal; a length mismatch fails immediately.
                    Validator = (FileInfo sf, FileInfo tf) => ((sf.Length == tf.Length) && (sf.Md5CheckSum() == tf.Md5CheckSum()));
                    break;

                case EnumValidatorCopy.NoValidation:
                    Validator = null;
                    break;
            }
        }
        private EnumCopyMonoMulti GetMonoOrMultiThread(EnumCopyMonoMulti enumMonoMultiArg)
        {
            // Mono-thread is the fallback for any value other than a usable MultiThread.
            EnumCopyMonoMulti enumCopyMonoMulti = EnumCopyMonoMulti.MonoThread;
            switch (enumMonoMultiArg)
            {
                case EnumCopyMonoMulti.MultiThread:
                    // Multi-thread needs a positive batch size, because the batch-limit test
                    // compares against NumberMaxThreads.
                    if (this.NumberMaxThreads <= 0)
                    {
                        enumCopyMonoMulti = EnumCopyMonoMulti.MonoThread;
                    }
                    else
                    {
                        enumCopyMonoMulti = EnumCopyMonoMulti.MultiThread;
                    }
                    break;
                case EnumCopyMonoMulti.MonoThread:
                    enumCopyMonoMulti = EnumCopyMonoMulti.MonoThread;
                    break;

                default:
                    enumCopyMonoMulti = EnumCopyMonoMulti.MonoThread;
                    break;
            }

            return enumCopyMonoMulti;
        }
        private bool SetNumberOfFilesCopyToZero()
        {
            bool result = true;

            NumberOfFilesCopy = 0;
            // The list is cleared after CopyFiles has returned its result.
            this.FilesToCopy.Clear();

            // Messages are exported in chunks during long runs: once the library holds more than
            // 5012, they are written out now. A failed export makes the batch result false.
            if (this.CopyPatcherLibrary.NumberOfMessages > 5012)
            {
                result = DisplayExportMessages(false);
            }

            return result;
        }
        private bool CopyFilesMonoOrMultiEndCopy()
        {
            bool result = true;
            // Final flush with no size test, so a partly filled or empty batch is still handed to
            // the copier. A false from either the copy or the reset makes the result false.
            switch (EnumMonoMulti)
            {
                case EnumCopyMonoMulti.MultiThread: // Multi
                    CopyFilesMultiThread copyFilesMultiThread = new CopyFilesMultiThread(FilesToCopy, this.CopyPatcherLibrary, EnumOverWriteFile);
                    result = copyFilesMultiThread.CopyFiles();
                    if (SetNumberOfFilesCopyToZero() == false)
                    {
                        result = false;
                    }
                    break;
                case EnumCopyMonoMulti.MonoThread: // Mono
                    CopyFilesMonoThread copyFilesMonoThread = new CopyFilesMonoThread(FilesToCopy, this.CopyPatcherLibrary, EnumOverWriteFile);
                    result = copyFilesMonoThread.CopyFiles();
                    if (SetNumberOfFilesCopyToZero() == false)
                    {
                        result = false;
                    }
                    break;
            }
            return result;
        }
        private bool CopyFilesMonoOrMultiBoucle()
        {
            bool result = true;
            switch (EnumMonoMulti)
            {
                case EnumCopyMonoMulti.MultiThread: // Multi
                    {
                        // Strictly greater than: with NumberMaxThreads 128, the batch is copied
                        // once it holds 129 files.
                        if (NumberOfFilesCopy > NumberMaxThreads)
                        {
                            CopyFilesMultiThread copyFilesMultiThread = new CopyFilesMultiThread(FilesToCopy, this.CopyPatcherLibrary, EnumOverWriteFile);
                            result = copyFilesMultiThread.CopyFiles();
                            if (SetNumberOfFilesCopyToZero() == false)
                            {
                                result = false;
                            }
                        }
                        break;
                    }
                case EnumCopyMonoMulti.MonoThread: // Mono
                    {
                        // Mono-thread batches use a fixed limit, so the 101st queued file triggers
                        // a copy.
                        if (NumberOfFilesCopy > 100)
                        {
                            CopyFilesMonoThread fileCopyMonoThread = new CopyFilesMonoThread(FilesToCopy, this.CopyPatcherLibrary, EnumOverWriteFile);
                            result = fileCopyMonoThread.CopyFiles();
                            if (SetNumberOfFilesCopyToZero() == false)
                            {
                                result = false;
                            }
                        }
                        break;
                    }
            }
            return result;
        }
        private bool TestExistDateFileCopyArchiving(FileInfo fileInfor, DirectoryInfo source, DirectoryInfo target, string pathFileNameArgDest)
        {
            bool result = true;
            try
            {
                bool bOut;
                // The file is re-checked on disk because list-file entries are built from text and
                // may not exist.
                if (System.IO.File.Exists(fileInfor.FullName) == true)
                {
                    bOut = true;
                    FilesToCopy.Add(new FileOrigDest(fileInfor, pathFileNameArgDest, this.CopyLibrary, Validator, EnumSetReadOnlyFalse, EnumListFilesToCopyFilter));
                }
                else
                {
                    bOut = false;
                    // In CopyGroupFilesModifiedHourDate mode a missing origin file is logged only
                    // as a warning; in other modes it is an error. In both cases the method
                    // returns false.
                    if (this.EnumListFilesToCopyFilter == EnumListFilesToCopyFilter.CopyGroupFilesModifiedHourDate)
                    {
                        this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger("Origin file no exists", fileInfor.FullName, EnumTypeLogger.WarningFormat));
                    }
                    else
                    {
                        this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger("Origin file no exists", fileInfor.FullName, EnumTypeLogger.ErrorFormat));
                    }
                    result = false;
                }

                if (bOut == true)
                {
                    // The dictionary lookup avoids a disk check for every file in a directory
                    // already seen in this run.
                    if (this.DicoSubDirs.TryGetValue(target.FullName, out string value) == false)
                    {
                        this.DicoSubDirs.Add(target.FullName, target.FullName);
                        if (System.IO.Directory.Exists(target.FullName) == false)
                        {
                            System.IO.Directory.CreateDirectory(target.FullName);
                            DirectoryInfo newtarget = new DirectoryInfo(target.FullName);
                            // Attributes are copied from the source directory only when the target
                            // directory is created here. An existing target keeps its own
                            // attributes.
                            newtarget.Attributes = source.Attributes;
                        }
                    }

                    // NumberOfFilesTreated counts files queued, not copies confirmed by the
                    // copier.
                    NumberOfFilesTreated++;
                    NumberOfFilesCopy++;
                    NumberOfFilesCopyCounter++;

                    // May copy the current batch. A copy failure returned here also becomes this
                    // method's result, so it can stop the directory walk.
                    result = CopyFilesMonoOrMultiBoucle();
                    // Prints progress roughly every 1460 queued files; the counter is reset after
                    // each print.
                    if (result == true && NumberOfFilesCopyCounter > 1459)
                    {
                        Console.WriteLine(string.Format("Files treated : {0}", NumberOfFilesTreated));
                        NumberOfFilesCopyCounter = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                string messageTitle = "Error : detecting file failed";
                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger(this.CopyLibrary.FormateException(messageTitle, ex, fileInfor.FullName), string.Empty, EnumTypeLogger.ErrorFormat));
                result = false;
            }

            return result;
        }
        private bool CopyDeleteOneFileArchivage(FileInfo fileInform, DirectoryInfo source, DirectoryInfo target)
        {
            bool result = true;
            try
            {
                // The destination path is the target directory plus the source file name, so a
                // file keeps its name.
                string targetFilePath = System.IO.Path.Combine(target.ToString(), fileInform.Name);
                result = TestExistDateFileCopyArchiving(fileInform, source, target, targetFilePath);
            }
            catch (Exception ex)
            {
                string messageTitle = "Error : before detecting file failed";
                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger(this.CopyLibrary.FormateException(messageTitle, ex, fileInform.FullName), string.Empty, EnumTypeLogger.ErrorFormat));
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Depth-first copy: the files of a directory are handled first, then each subdirectory is
        /// handled recursively. The walk stops at the first false result, and the false propagates
        /// up through every parent call.
        /// </summary>
        private bool ArchiveOneDirectory(DirectoryInfo source, DirectoryInfo target)
        {
            bool result = true;

            try
            {
                // A source directory that no longer exists is skipped and returns true.
                if (System.IO.Directory.Exists(source.FullName) == true)
                {
                    Array aFiles = source.GetFiles();
                    int i;
                    // The result == true condition ends the loop after the first failing file,
                    // leaving the remaining files of this directory unqueued.
                    for (i = 0; i < aFiles.Length && result == true; i++)
                    {
                        FileInfo fileInform = (FileInfo)aFiles.GetValue(i);
                        // With no Filter, every file in the directory is queued.
                        if (Filter == null || Filter(fileInform) == true)
                        {
                            result = CopyDeleteOneFileArchivage(fileInform, source, target);
                        }
                    }

                    if (result == true)
                    {
                        Array aSubDir = source.GetDirectories();
                        for (i = 0; i < aSubDir.Length && result == true; i++)
                        {
                            bool dirToExcludeFilterOk = true;
                            DirectoryInfo diSourceSubDir = (DirectoryInfo)aSubDir.GetValue(i);

                            // Exclusion uses the path relative to the origin in lower case. With
                            // origin C:\Src, C:\Src\Bin\Debug gives bin\debug, so a nested folder
                            // is excluded only by its full relative path.
                            string directoryName = diSourceSubDir.FullName.Replace(DirectoryOrigin, string.Empty).TrimStart(System.IO.Path.DirectorySeparatorChar).ToLower();

                            // Remove directory.
                            if (DicoDirectoriesToExcludeFilter.TryGetValue(directoryName, out string value) == true)
                            {
                                dirToExcludeFilterOk = false;
                                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger("Directory excluded", diSourceSubDir.FullName, EnumTypeLogger.DebugFormat));
                            }

                            if (dirToExcludeFilterOk == true)
                            {
                                // CreateSubdirectory creates the destination folder before its
                                // contents are walked, so the destination mirrors every
                                // subdirectory that is not excluded, even one whose files are all
                                // filtered out.
                                DirectoryInfo diNewTargetSub = target.CreateSubdirectory(diSourceSubDir.Name);
                                result = ArchiveOneDirectory(diSourceSubDir, diNewTargetSub);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                string messageTitle = "Error : read source directory failed";
                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger(this.CopyLibrary.FormateException(messageTitle, ex, source.FullName), string.Empty, EnumTypeLogger.ErrorFormat));
                result = false;
            }
            return result;
        }
        private bool DeleteFileLogCopyFiles()
        {
            bool success = true;
            try
            {
                // The copy log file is deleted only in DeleteFileLogBefore mode; otherwise later
                // exports append to it.
                if (this.EnumFileLogCopyFile == EnumFileLogCopyFile.DeleteFileLogBefore)
                {
                    if (System.IO.File.Exists(this.PathFileNameLogCopyFile))
                    {
                        System.IO.File.Delete(this.PathFileNameLogCopyFile);
                    }
                }
            }
            catch (Exception ex)
            {
                string messageTitle = "Error : File deletion failed";
                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger(this.CopyLibrary.FormateException(messageTitle, ex, this.PathFileNameLogCopyFile), string.Empty, EnumTypeLogger.ErrorFormat));
                success = false;
            }
            return success;
        }
        private bool DeleteFileLogLogger()
        {
            bool success = true;
            try
            {
                // Same rule for the logger file. A failed delete returns false, which stops the
                // run before any copy.
                if (this.EnumFileLogLogger == EnumFileLogLogger.DeleteFileLogBefore)
                {
                    if (System.IO.File.Exists(this.PathFileNameLogLogger))
                    {
                        System.IO.File.Delete(this.PathFileNameLogLogger);
                    }
                }
            }
            catch (Exception ex)
            {
                string messageTitle = "Error : File deletion failed";
                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger(this.CopyLibrary.FormateException(messageTitle, ex, this.PathFileNameLogLogger), string.Empty, EnumTypeLogger.ErrorFormat));
                success = false;
            }
            return success;
        }
        private bool PrepareMessagesCopyFiles()
        {
            bool success = true;
            try
            {
                switch (this.EnumMessageDestination)
                {
                    case EnumMessageDestination.Logger:
                        // A Logger passed to the constructor, or one created by an earlier run, is
                        // reused and its file is not deleted.
                        if (Logger == null)
                        {
                            success = DeleteFileLogLogger();
                            if (success == true)
                            {
                                // The logger is created only after its old file has been removed,
                                // so it starts on a fresh file.
                                Logger = new Logger();
                                Logger.Initialize(this.PathFileNameLogLogger);
                            }
                        }
                        break;

                    case EnumMessageDestination.OutputFileLogCopyFile:
                        // Only the copy log file needs preparing; Console and None need nothing.
                        success = DeleteFileLogCopyFiles();
                        break;

                    case EnumMessageDestination.Console:
                        break;

                    case EnumMessageDestination.None:
                        break;
                }
            }
            catch (Exception ex)
            {
                string messageTitle = "Error : prepare for the release of messages";
                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger(this.CopyLibrary.FormateException(messageTitle, ex, string.Empty), string.Empty, EnumTypeLogger.ErrorFormat));
            }
            return success;
        }
        /// <summary>
        /// Sends the queued Messages to the chosen destination, then starts a new list. endOfCopy
        /// is true only in the finally blocks of the two public methods.
        /// </summary>
        private bool DisplayExportMessages(bool endOfCopy)
        {
            bool result = true;
            try
            {
                if (endOfCopy == true)
                {
                    // The summary is added before routing so that it is exported with the last
                    // chunk.
                    this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger(string.Format("Number of files treated : {0}", NumberOfFilesTreated), string.Empty, EnumTypeLogger.InfoFormat));
                }

                // Messages are routed by the destination chosen at construction; None discards
                // them.
                switch (EnumMessageDestination)
                {
                    case EnumMessageDestination.Logger:
                        {
                            foreach (CopyMessageLogger m in Messages)
                            {
                                switch (m.EnumTypeLogger)
                                {
                                    case EnumTypeLogger.DebugFormat:
                                        Logger.DebugFormat(m.ToString());
                                        break;
                                    case EnumTypeLogger.WarningFormat:
                                        Logger.WarnFormat(m.ToString());
                                        break;
                                    case EnumTypeLogger.InfoFormat:
                                        Logger.InfoFormat(m.ToString());
                                        break;
                                    case EnumTypeLogger.ErrorFormat:
                                        Logger.ErrorFormat(m.ToString());
                                        break;
                                }
                            }
                            break;
                        }
                    case EnumMessageDestination.Console:
                        {
                            foreach (CopyMessageLogger m in Messages)
                            {
                                Console.WriteLine(m.ToString());
                            }
                            break;
                        }
                    case EnumMessageDestination.OutputFileLogCopyFile:
                        {
                            // The log file's folder is created first, because StreamWriter cannot
                            // create missing directories.
                            string directory = Path.GetDirectoryName(this.PathFileNameLogCopyFile);
                            if (!Directory.Exists(directory))
                            {
                                Directory.CreateDirectory(directory);
                            }

                            // Opened in append mode, so each chunk is added after the previous
                            // one. Text is written in ISO-8859-1.
                            using (var text = new StreamWriter(this.PathFileNameLogCopyFile, true, Encoding.GetEncoding("iso-8859-1")))
                            {
                                foreach (CopyMessageLogger m in Messages)
                                {
                                    text.WriteLine(m.ToString());
                                }
                            }
                            break;
                        }
                    case EnumMessageDestination.None:
                        {
                            break;
                        }
                }

                // A new list is given to both this class and the library so the exported messages
                // are not written twice, and the count that drives chunked exports restarts at
                // zero.
                Messages = new List<CopyMessageLogger>();
                this.CopyPatcherLibrary.SetNewListMessages(Messages);
                this.CopyPatcherLibrary.NumberOfMessages = 0;
            }
            catch (Exception ex)
            {
                // On failure the list is not replaced, so its messages stay queued for the next
                // export together with this error.
                result = false;
                string messageTitle = "Error : writing / displaying messages";
                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger(this.CopyLibrary.FormateException(messageTitle, ex, string.Empty), string.Empty, EnumTypeLogger.ErrorFormat));
            }
            return result;
        }
        private bool CopyFilesExecuteFromDirectory()
        {
            bool result = true;
            try
            {
                // DirectoryOrigin must be an existing directory here; a missing one is logged and
                // returns false.
                if (System.IO.Directory.Exists(this.DirectoryOrigin))
                {
                    DirectoryInfo diOrigin = new DirectoryInfo(this.DirectoryOrigin);

                    DirectoryInfo diDestination = new DirectoryInfo(this.DirectoryDestination);
                    // The destination root is created if needed, because the walk creates
                    // subdirectories beneath it.
                    if (System.IO.Directory.Exists(this.DirectoryDestination) == false)
                    {
                        System.IO.Directory.CreateDirectory(this.DirectoryDestination);
                    }

                    result = ArchiveOneDirectory(diOrigin, diDestination);
                }
                else
                {
                    this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger("Origin directory no exists", this.DirectoryOrigin, EnumTypeLogger.ErrorFormat));
                    result = false;
                }

            }
            catch (Exception ex)
            {
                result = false;
                string messageTitle = "Error : begin reading directory '" + this.DirectoryOrigin + "' / targer directory '" + this.DirectoryDestination + "'";
                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger(this.CopyLibrary.FormateException(messageTitle, ex, string.Empty), string.Empty, EnumTypeLogger.ErrorFormat));
            }
            return result;
        }
        private void SetValuesToDicos()
        {
            int nbMessagesToDisplay = 0;

            // The console note is printed unless the mode is EnumLogCopyFileOnTemp.Yes or another
            // value outside No and Unknown.
            if (this.EnumLogCopyFileOnTemp == EnumLogCopyFileOnTemp.No || this.EnumLogCopyFileOnTemp == EnumLogCopyFileOnTemp.Unknown)
            {
                Console.WriteLine("Write to log file '" + this.PathFileNameLogCopyFile + "', the list of files to copy - filter.");
            }

            // A null list makes the foreach throw, and WriteLogFilesToCopyFilter catches that and
            // returns false.
            foreach (string itemFilesToCopyFilter in this.FilesToCopyFilter)
            {
                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger("File to copy", itemFilesToCopyFilter, EnumTypeLogger.DebugFormat));

                nbMessagesToDisplay++;
                // This counter runs across all three lists, so messages are exported after every
                // 5013 entries, keeping a long list from holding all its messages in memory.
                if (nbMessagesToDisplay > 5012)
                {
                    DisplayExportMessages(false);
                    nbMessagesToDisplay = 0;
                }

                // Duplicate entries are logged but added once; entries differing only in case
                // become separate keys.
                if (DicoFilesToCopyFilter.TryGetValue(itemFilesToCopyFilter, out string value) == false)
                {
                    DicoFilesToCopyFilter.Add(itemFilesToCopyFilter, itemFilesToCopyFilter);
                }
            }

            foreach (string directoryToExclude in this.DirectoriesToExcludeFilter)
            {
                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger("Directory to exclude", directoryToExclude, EnumTypeLogger.DebugFormat));

                nbMessagesToDisplay++;
                if (nbMessagesToDisplay > 5012)
                {
                    DisplayExportMessages(false);
                    nbMessagesToDisplay = 0;
                }

                if (DicoDirectoriesToExcludeFilter.TryGetValue(directoryToExclude, out string value) == false)
                {
                    DicoDirectoriesToExcludeFilter.Add(directoryToExclude, directoryToExclude);
                }
            }

            foreach (string directoryToExclude in this.FilesToExcludeFilter)
            {
                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger("File to exclude", directoryToExclude, EnumTypeLogger.DebugFormat));

                nbMessagesToDisplay++;
                if (nbMessagesToDisplay > 5012)
                {
                    DisplayExportMessages(false);
                    nbMessagesToDisplay = 0;
                }

                if (DicoFilesToExcludeFilter.TryGetValue(directoryToExclude, out string value) == false)
                {
                    DicoFilesToExcludeFilter.Add(directoryToExclude, directoryToExclude);
                }
            }
        }
        private bool WriteLogFilesToCopyFilter()
        {
            bool success = true;

            try
            {
                switch (this.EnumListFilesToCopyFilter)
                {
                    case EnumListFilesToCopyFilter.CopyTargetToPatch:
                        SetValuesToDicos();
                        break;

                    case EnumListFilesToCopyFilter.CopyTargetToDestExtension:
                        SetValuesToDicos();
                        break;

                    case EnumListFilesToCopyFilter.CopyGroupFilesModifiedHourDate:
                        SetValuesToDicos();
                        break;

                    case EnumListFilesToCopyFilter.CopyOneFileWithFileName:
                        SetValuesToDicos();
                        break;

                    // In No mode the dictionaries stay empty and no entries are logged.
                    case EnumListFilesToCopyFilter.No:
                        Filter = null;
                        break;

                }
            }
            catch (Exception ex)
            {
                success = false;
                string messageTitle = "Error : write to file log ReportFiles.log, list of files to copy.";
                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger(this.CopyLibrary.FormateException(messageTitle, ex, string.Empty), string.Empty, EnumTypeLogger.ErrorFormat));
            }

            return success;
        }
        private bool CopierOneFileOrigVersDest(string szFileNameArg)
        {
            bool bOut = true;
            try
            {
                // The line from the list file is a relative path resolved against both roots, for
                // example bin\a.dll.
                string filePathOrig = Path.Combine(this.DirectoryOrigin, szFileNameArg);
                string filePathDest = Path.Combine(this.DirectoryDestination, szFileNameArg);

                FileInfo fileInform = new FileInfo(filePathOrig);

                // The source and target directories are derived from the combined paths so the
                // file lands in the matching subfolder.
                DirectoryInfo source = new DirectoryInfo(fileInform.DirectoryName);
                DirectoryInfo target = new DirectoryInfo(Path.GetDirectoryName(filePathDest));

                // The result is not used, so a missing listed file leaves only a message and the
                // method still returns true. Only an exception makes it return false.
                CopyDeleteOneFileArchivage(fileInform, source, target);
            }
            catch (Exception ex)
            {
                bOut = false;
                string messageTitle = "Error : CreateSubDirectoryDest failed";
                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger(this.CopyLibrary.FormateException(messageTitle, ex, this.DirectoryOrigin), string.Empty, EnumTypeLogger.ErrorFormat));
            }
            return bOut;
        }
        private bool CreateSubDirectoryDest(string szRepDest, string subDir)
        {
            bool bOut = true;
            try
            {
                // Directory.CreateDirectory also creates any missing parent folders, so bin\sub
                // works even when bin does not exist yet.
                string targtetSubDir = Path.Combine(szRepDest, subDir);
                if (!Directory.Exists(targtetSubDir))
                {
                    Directory.CreateDirectory(targtetSubDir);
                }
            }
            catch (Exception ex)
            {
                bOut = false;
                string messageTitle = "Error : CreateSubDirectoryDest failed";
                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger(this.CopyLibrary.FormateException(messageTitle, ex, this.DirectoryOrigin), string.Empty, EnumTypeLogger.ErrorFormat));
            }
            return bOut;
        }
        private bool CopyGroupFilesReadFileListTxt(string pathFileNameListTxt)
        {
            StreamReader sr = null;
            bool result = true;
            try
            {
                // When origin and destination are the same, nothing is read and the result stays
                // true.
                if (this.DirectoryOrigin != this.DirectoryDestination)
                {
                    // Replaced here, so the relative sub-directory keys added below share the
                    // dictionary with the full target paths that TestExistDateFileCopyArchiving
                    // adds later.
                    this.DicoSubDirs = new Dictionary<string, string>();
                    // A missing list file is not reported; the method simply returns true and
                    // nothing is queued.
                    if (System.IO.File.Exists(pathFileNameListTxt))
                    {
                        // The list is read as ISO-8859-1, one relative path per line.
                        sr = new StreamReader(pathFileNameListTxt, Encoding.GetEncoding("iso-8859-1")); // Lecture fichier
                        string currentLine;
                        while ((currentLine = sr.ReadLine()) != null)
                        {
                            if (!string.IsNullOrWhiteSpace(currentLine))
                            {
                                bool lineToProcess = true;
                                string subDir = string.Empty;
                                // Lines beginning with // are skipped as comments, and blank lines
                                // are skipped above.
                                if (currentLine.Length > 1 && currentLine.StartsWith("//"))
                                {
                                    lineToProcess = false;
                                }
                                if (lineToProcess == true)
                                {
                                    /*
                                     * Create the sub directory
                                     */
                                    string szSep = "\\";
                                    // The separator is fixed to a backslash. For bin\sub\a.dll the
                                    // last backslash is at 7, giving the sub-directory bin\sub.
                                    if (currentLine.Contains(szSep) == true)
                                    {
                                        int nPos = currentLine.LastIndexOf(szSep);
                                        // A backslash at position 0 or as the last character gives
                                        // no sub-directory, but the line is still passed on to be
                                        // copied.
                                        if (nPos > 0 && nPos < currentLine.Length - szSep.Length)
                                        {
                                            // Sub-directory
                                            subDir = currentLine.Substring(0, nPos);

                                            // Create the subdirectory in the destination directory.
                                            if (this.DicoSubDirs.TryGetValue(subDir, out string value) == false)
                                            {
                                                // Each sub-directory is created once per run;
                                                // repeated lines only hit the dictionary.
                                                this.DicoSubDirs.Add(subDir, subDir);
                                                CreateSubDirectoryDest(this.DirectoryDestination, subDir);
                                            }
                                        }
                                    }

                                    // Copy the file in the destination directory.
                                    if (CopierOneFileOrigVersDest(currentLine) == false)
                                    {
                                        result = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A read error stops the loop, and the files queued so far are not copied, because
                // CopyGroupFiles skips the final flush on false.
                result = false;
                string messageTitle = "Error : CopyGroupFiles ; list files from one file text.";
                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger(this.CopyLibrary.FormateException(messageTitle, ex, string.Empty), string.Empty, EnumTypeLogger.ErrorFormat));
            }
            finally
            {
                // The reader is closed on every path, including after an exception.
                if (sr != null)
                {
                    sr.Close();
                }
            }

            return result;
        }
        public bool CopyGroupFiles(string pathFileNameListTxt)
        {
            bool success;
            try
            {
                // Filters are loaded and built here too, but the list-file path does not consult
                // Filter.
                success = SetValuesAttributes();

                if (success == true)
                {
                    // Skipped when setup failed, so a failed filter load stops the run before any
                    // log file is deleted.
                    success = PrepareMessagesCopyFiles();
                }

                if (success == true)
                {
                    /*
                     * Case : Read file list file.txt - One file by line - Copy only file in list
                     */
                    success = CopyGroupFilesReadFileListTxt(pathFileNameListTxt);
                }

                // Copies whatever the list left in the last batch; full batches were already
                // copied while the list was read.
                if (success == true)
                {
                    // Copy files.
                    success = CopyFilesMonoOrMultiEndCopy();
                }
            }
            catch (Exception ex)
            {
                success = false;
                string messageTitle = "Error : CopyGroupFiles ; list files from one file text.";
                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger(this.CopyLibrary.FormateException(messageTitle, ex, string.Empty), string.Empty, EnumTypeLogger.ErrorFormat));
            }
            finally
            {
                // Always exports the remaining messages with the treated-file count, even after an
                // exception.
                DisplayExportMessages(true);
            }

            return success;
        }
        public bool CopyFilesExecute()
        {
            bool success = true;
            try
            {
                success = SetValuesAttributes();

                if (success == true)
                {
                    success = PrepareMessagesCopyFiles();
                }

                if (success == true)
                {
                    // DirectoryOrigin may name a single file. It is copied to DirectoryDestination
                    // under its own name, without Filter.
                    if (System.IO.File.Exists(this.DirectoryOrigin))
                    {
                        FileInfo fileInfor = new FileInfo(DirectoryOrigin);
                        // Queued like any other file, so Validator and the read-only setting still
                        // apply.
                        FilesToCopy.Add(new FileOrigDest(fileInfor, Path.Combine(DirectoryDestination, fileInfor.Name), this.CopyLibrary, Validator, this.EnumSetReadOnlyFalse, this.EnumListFilesToCopyFilter));

                        success = CopyFilesMonoOrMultiEndCopy();
                        if (success == true)
                        {
                            // Counted only after the batch copy succeeds; a failed copy leaves the
                            // count at zero.
                            NumberOfFilesTreated++;
                        }
                    }
                    else
                    {
                        // Walks the directory tree, copying full batches as they fill. If the walk
                        // returns false, the final partial batch below is not copied.
                        success = CopyFilesExecuteFromDirectory();

                        if (success == true)
                        {
                            success = CopyFilesMonoOrMultiEndCopy();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                success = false;
                string messageTitle = "Error : Copying file(s) failed";
                this.CopyPatcherLibrary.AddMessage(new CopyMessageLogger(this.CopyLibrary.FormateException(messageTitle, ex, this.DirectoryOrigin), string.Empty, EnumTypeLogger.ErrorFormat));
            }
            finally
            {
                // Exports all remaining messages and the summary whether the run succeeded, failed
                // or threw.
                DisplayExportMessages(true);
            }
            return success;
        }
    }
}
