using System;
using System.Collections.Generic;
using System.IO;
using CalneLia.BillingCore.FileCopier.Enums;
namespace CalneLia.BillingCore.FileCopier
{
    /// <summary>
    /// FileOrigDest
    /// This class is used to store informations about copying a file from an origin to a destination.
    /// </summary>
    public class FileOrigDest
    {
        /// <summary>
        /// Property FileOrigin
        /// This property is to oriign file
        /// </summary>
        public FileInfo FileOrigin
        {
            get;
            set;
        }

        /// <summary>
        /// Property PathFileNameDestination
        /// This property is to dest file path
        /// </summary>
        public string PathFileNameDestination
        {
            get;
            set;
        }
        /// <summary>
        /// Property Messages
        /// This property is to store informations of process status
        /// </summary>
        public List<CopyMessageLogger> Messages
        {
            get;
            set;
        }
        /// <summary>
        /// Property MessagesError
        /// This property is to store informations of process errors
        /// </summary>
        public List<CopyMessageLogger> MessagesError
        {
            get;
            set;
        }
        /// <summary>
        /// Property copyLibrary
        /// This property is private and concerns the library of copy process
        /// </summary>
        private CopyLibrary CopyLibrary
        {
            get;
            set;
        }
        /// <summary>
        /// Property NumberOfMessages
        /// This property is counter of message informations
        /// </summary>
        public int NumberOfMessages
        {
            get;
            set;
        }
        /// <summary>
        /// Property EnumSetReadOnlyFalse
        /// This property is of enum type and allow the use to set ReadOnly to false before process Copy
        /// </summary>
        private EnumSetReadOnlyFalse EnumSetReadOnlyFalse
        {
            get;
            set;
        }
        /// <summary>
        /// Property EnumListFilesToCopyFilter
        /// This property is of enum type and allow the use to ommit copy of some files when they are already been copied
        /// </summary>
        private EnumListFilesToCopyFilter EnumListFilesToCopyFilter
        {
            get;
            set;
        }
        /// <summary>
        /// Result of copied for this pair file origin, dates destination
        /// </summary>
        public bool ResultOk
        {
            get;
            set;
        }
        /// <summary>
        /// Constructor FileOrigDest : build on files paths and some parameter
        /// </summary>
        /// <param name="fileOrigin"></param>
        /// <param name="pathFileNameDestination"></param>
        /// <param name="copyLibrary"></param>
        /// <param name="validator"></param>
        /// <param name="enumSetReadOnlyFalse"></param>
        /// <param name="enumListFilesToCopyFilter"></param>
        public FileOrigDest(FileInfo fileOrigin, string pathFileNameDestination, CopyLibrary copyLibrary, Func<FileInfo, FileInfo, bool> validator, EnumSetReadOnlyFalse enumSetReadOnlyFalse, EnumListFilesToCopyFilter enumListFilesToCopyFilter)
        {
            this.FileOrigin = fileOrigin;
            this.PathFileNameDestination = pathFileNameDestination;
            this.CopyLibrary = copyLibrary;
            this.Messages = new List<CopyMessageLogger>();
            this.MessagesError = new List<CopyMessageLogger>();
            this.NumberOfMessages = 0;
            this.Validator = validator;
            this.EnumSetReadOnlyFalse = enumSetReadOnlyFalse;
            this.EnumListFilesToCopyFilter = enumListFilesToCopyFilter;
            // A new pair starts as successful; ResultOk is never changed inside this class, so
            // callers have to set it from the outcome of CopyOneFile.
            this.ResultOk = true;
        }
        /// <summary>
        /// Field Validator
        /// This field is the function used to validate a copied file
        /// </summary>
        private Func<FileInfo, FileInfo, bool> Validator;
        /// <summary>
        /// AddMessage in order to store message for LogCopyFile
        /// </summary>
        /// <param name="copyMessageLogger"></param>
        public void AddMessage(CopyMessageLogger copyMessageLogger)
        {
            this.Messages.Add(copyMessageLogger);
            // Only ErrorFormat messages also go to MessagesError, so every error is stored in both
            // lists and NumberOfMessages counts entries in Messages.
            if (copyMessageLogger.EnumTypeLogger == EnumTypeLogger.ErrorFormat)
            {
                this.MessagesError.Add(copyMessageLogger);
            }
            this.NumberOfMessages += 1;
        }
        /// <summary>
        /// This method allow the use to set ReadOnly to false
        /// </summary>
        /// <param name="fileArg"></param>
        /// <returns></returns>
        private bool SetFileReadOnlyFalseFileCopyArchiving(FileInfo fileArg)
        {
            bool result = true;

            try
            {
                // Le fichier est en readonly
                if ((fileArg.Attributes & FileAttributes.ReadOnly) != 0)
                {
                    // On met à jour les attributes du fichier pour ne plus etre en readonly 
                    fileArg.Attributes = fileArg.Attributes & ~FileAttributes.ReadOnly;
                }
            }
            catch (Exception ex)
            {
                // Any failure is turned into an error message and a false result, so this method
                // never throws to its caller.
                string message = "Error : make file read-only";
                this.AddMessage(new CopyMessageLogger(this.CopyLibrary.FormateException(message, ex, fileArg.FullName), string.Empty, EnumTypeLogger.ErrorFormat));
                result = false;
            }

            return result;
        }
        /// <summary>
        ///  CopyOneFile
        /// Copy one file, set ReadOnlyFalse and check is file copied if checking method is enable
        /// </summary>
        /// <param name="enumOverWriteFile"></param>
        /// <returns></returns>
        public bool CopyOneFile(EnumOverWriteFile enumOverWriteFile)
        {
            bool result = true;
            bool exists = true;
            FileInfo copiedFile = null;
            try
            {
                // En fonction du flag pour remettre en readonly a false ou non, on rend le fichier no readonly
                if (this.EnumSetReadOnlyFalse == EnumSetReadOnlyFalse.True && File.Exists(this.PathFileNameDestination))
                {
                    if (!this.SetFileReadOnlyFalseFileCopyArchiving(new FileInfo(this.PathFileNameDestination)))
                    {
                        result = false;
                    }
                }
                // If clearing the flag failed, no copy is attempted and the method returns false.
                if (result)
                {
                    // On instantie un object de classe CopyOneFile, pour copier un fichier
                    CopyOneFile copyOneFile = new CopyOneFile(this, this.CopyLibrary, this.EnumListFilesToCopyFilter);
                    switch (enumOverWriteFile)
                    {
                        case EnumOverWriteFile.YesWithMessage:
                            if (File.Exists(this.PathFileNameDestination))
                            {
                                this.AddMessage(new CopyMessageLogger("File is overwriten", this.PathFileNameDestination, EnumTypeLogger.DebugFormat));
                            }
                            result = copyOneFile.CopyOneFileException();
                            break;
                        case EnumOverWriteFile.NoWithMessage:
                            if (File.Exists(this.PathFileNameDestination))
                            {
                                // Here exists means "a copy was made", not "the destination
                                // exists": false marks a skipped copy, and validation is then
                                // skipped while result stays true.
                                exists = false;
                                this.AddMessage(new CopyMessageLogger("File is not overwriten", this.PathFileNameDestination, EnumTypeLogger.DebugFormat));
                            }
                            else
                            {
                                result = copyOneFile.CopyOneFileException();
                            }
                            break;
                        // This case never checks for an existing destination, so an overwrite
                        // leaves no message.
                        case EnumOverWriteFile.YesWithoutMessage:
                            result = copyOneFile.CopyOneFileException();
                            exists = true;
                            break;
                        case EnumOverWriteFile.NoWithoutMessage:
                            if (File.Exists(this.PathFileNameDestination))
                            {
                                exists = false;
                            }
                            else
                            {
                                result = copyOneFile.CopyOneFileException();
                            }
                            break;
                    }
                    // The single & evaluates both operands; with bools the outcome is the same as
                    // with &&.
                    if (result & exists)
                    {
                        copiedFile = copyOneFile.CopiedFile;
                    }
                }
                if (result & exists)
                {
                    // Validation runs only when the copier exposed a copied file; a null
                    // CopiedFile counts as success without validation.
                    if (copiedFile != null)
                    {
                        if (!this.ValidateOneFile(this.FileOrigin, copiedFile))
                        {
                            result = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from the copy or the validator is caught and recorded against the
                // origin path, so callers get only false and the logged error.
                result = false;
                string message = "Error : Copying file failed";
                this.AddMessage(new CopyMessageLogger(this.CopyLibrary.FormateException(message, e, this.FileOrigin.FullName), string.Empty, EnumTypeLogger.ErrorFormat));
            }
            return result;
        }
        /// <summary>
        /// Make the validation thank to the function anonymous in parameter
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="copiedFile"></param>
        /// <returns></returns>
        private bool ValidateOneFile(FileInfo sourceFile, FileInfo copiedFile)
        {
            bool result = true;
            // This debug message is always added before validation, whether or not a validator was
            // supplied.
            this.AddMessage(new CopyMessageLogger("Copying file", copiedFile.FullName, EnumTypeLogger.DebugFormat));
            // With no validator the copy is accepted as it stands, and only a "realized" message
            // is recorded.
            if (this.Validator != null)
            {
                // Appel de la méthode anonyme du validation du fichier
                if (!this.Validator(sourceFile, copiedFile))
                {
                    this.AddMessage(new CopyMessageLogger("Copying file failed", copiedFile.FullName, EnumTypeLogger.ErrorFormat));
                    result = false;
                }
                else
                {
                    this.AddMessage(new CopyMessageLogger("Copying file succeeded", copiedFile.FullName, EnumTypeLogger.DebugFormat));
                }
            }
            else
            {
                this.AddMessage(new CopyMessageLogger("Copying file realized", copiedFile.FullName, EnumTypeLogger.DebugFormat));
            }

            return result;
        }
    }
}
