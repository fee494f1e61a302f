/*
 * Wraps file, folder, process and temporary-name operations so that all failures follow one
 * policy. Failures go to AfficherDialogBoxErrorWithException, which can show an ExceptionBox, logs
 * through a new CopyFilesOdbcVALBEDOR and can end the process. The DatasCopyFilesOdbcVALBEDOR
 * object given to the constructor is shared state. Its DatasLoaded flag gates all dialogs and
 * logging, and CoalaEnDevFrm turns on command logging and keeps temporary batch files. It also
 * supplies the temp folder and user id. Commands run either directly through ShellProcessusOther
 * or through a one-line .bat file that ShellProcessus writes, names with szRenvFileTempoBat and
 * deletes afterwards.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Text;
using CalneLia.BillingCore.Database;
using System.Reflection;
using LanvaFen.Tools;
using CalneLia.BillingCore.ConstantsTypes;

namespace CalneLia.BillingCore.FileCopier
{
    /// <summary>
    /// Holds no state of its own beyond the three members below, so every call reads the current
    /// values of the shared data object rather than a snapshot taken at construction.
    /// </summary>
    public class CopyLibraries
    {
        /// <summary>
        /// Shared settings and flags object. DatasLoaded, CoalaEnDevFrm, the temp folder, the user
        /// id and ArgumentApp are all read from it on each call, so changes made elsewhere are seen
        /// immediately.
        /// </summary>
        DatasCopyFilesOdbcVALBEDOR DatasCopyFilesOdbcVALBEDOR { get; set; }
        /// <summary>
        /// Source of the local temporary path and the ODBC executable path used for temp batch
        /// files and for the log writer.
        /// </summary>
        CoalaIni CoalaIni { get; set; }
        /// <summary>
        /// Helper used for quoting commands, null-to-empty conversion, trailing backslashes, date,
        /// time and random parts of file names, and exception formatting.
        /// </summary>
        CopyLibrary CopyLibrary { get; set; }

        public CopyLibraries(DatasCopyFilesOdbcVALBEDOR datasCopyFilesOdbcVALBEDOR)
        {
            this.DatasCopyFilesOdbcVALBEDOR = datasCopyFilesOdbcVALBEDOR;
            CopyLibrary = new CopyLibrary();
            // CoalaIni receives both the shared data object and this instance, so it is built
            // last, after CopyLibrary exists.
            this.CoalaIni = new CoalaIni(this.DatasCopyFilesOdbcVALBEDOR, this);
        }

        #region "Error"

        /// <summary>
        /// Central error handler used by every catch block here. The end-program flag starts from
        /// enumEndPrgExceptionArg, and when it is Yes the button choice is forced to
        /// NoAffContinueAffQuit. When data is loaded, the dialog may change the flag and the error
        /// is logged. The process exits only if the flag is still true at the end. When DatasLoaded
        /// is false nothing is shown or logged, but an end request still exits.
        /// </summary>
        public void AfficherDialogBoxErrorWithException(System.Exception ex, string szArgSuppl01Arg, string szArgSuppl02Arg, EnumWithArgLineCmde enumWithArgLineCmdeArg, EnumEndPrgException enumEndPrgExceptionArg, EnumAffButtonContinueQuit enumAffBoutonContinuerArg, EnumAffDialogException enumAffDialogExceptionArg, EnumFileNameLog enumFileNameLogArg)
        {
            bool bFlagendPrg = false;
            EnumAffButtonContinueQuit enumTypeAffichageButton = enumAffBoutonContinuerArg;
            // Any value other than Yes is treated as No, so the program keeps running unless the
            // dialog later returns Abort.
            switch (enumEndPrgExceptionArg)
            {
                case EnumEndPrgException.Yes:
                    bFlagendPrg = true;
                    // When the program must end, the dialog is told not to offer a Continue
                    // button, whatever the caller asked for.
                    enumTypeAffichageButton = EnumAffButtonContinueQuit.NoAffContinueAffQuit;
                    break;
                case EnumEndPrgException.No:
                    bFlagendPrg = false;
                    break;
                default:
                    bFlagendPrg = false;
                    break;
            }

            //ecriture des logs en local
            if (this.DatasCopyFilesOdbcVALBEDOR.DatasLoaded)
            {
                // on rentre ici uniquement si Coala.ini a été chargé
                switch (enumAffDialogExceptionArg)
                {
                    // The dialog is shown only if requested and CanFrmExceptionBoxDisplayed allows
                    // it. Otherwise the end flag stays as set above.
                    case EnumAffDialogException.Yes:

                        //on n'affiche le formulaire d'erreur que si la variable bCanFrmExceptionBeDisplayed = TRUE
                        if (this.DatasCopyFilesOdbcVALBEDOR.CanFrmExceptionBeDisplayed())
                        {
                            ExceptionBox exceptionBoxDialog = new ExceptionBox(ex, enumTypeAffichageButton, this.DatasCopyFilesOdbcVALBEDOR, szArgSuppl01Arg, szArgSuppl02Arg);
                            // The dialog result overrides the caller's choice. Cancel and Ignore
                            // keep the program running even after an end request, and Abort ends
                            // it even when none was asked for. Any other result leaves the flag
                            // unchanged.
                            switch (exceptionBoxDialog.ShowDialog())
                            {
                                case DialogResult.Cancel:
                                    bFlagendPrg = false;
                                    break;
                                case DialogResult.Ignore:
                                    bFlagendPrg = false;
                                    break;
                                case DialogResult.Abort:
                                    bFlagendPrg = true;
                                    break;
                            }
                        }

                        break;
                    case EnumAffDialogException.No:
                        break;
                }

                // Both branches log at Error level. With Yes, ArgumentApp fills the leading action
                // slot of the nine-argument logErreur. With No, the eight-argument overload is
                // used, which passes null in that slot. A null exception logs only the two extra
                // strings.
                if (enumWithArgLineCmdeArg == EnumWithArgLineCmde.Yes)
                {
                    if (ex != null)
                        this.logErreur(this.DatasCopyFilesOdbcVALBEDOR.ArgumentApp, ex.Message, ex.StackTrace, ex.TargetSite, ex.InnerException, szArgSuppl01Arg, szArgSuppl02Arg, enumFileNameLogArg, EnumLevelFileNameLog.Error);
                    else
                        this.logErreur(this.DatasCopyFilesOdbcVALBEDOR.ArgumentApp, null, null, null, null, szArgSuppl01Arg, szArgSuppl02Arg, enumFileNameLogArg, EnumLevelFileNameLog.Error);
                }
                else
                {
                    if (ex != null)
                        this.logErreur(ex.Message, ex.StackTrace, ex.TargetSite, ex.InnerException, szArgSuppl01Arg, szArgSuppl02Arg, enumFileNameLogArg, EnumLevelFileNameLog.Error);
                    else
                        this.logErreur(null, null, null, null, szArgSuppl01Arg, szArgSuppl02Arg, enumFileNameLogArg, EnumLevelFileNameLog.Error);
                }
            }

            //si le flag fin de programme est toujours à TRUE, alors on sort de l'application
            if (bFlagendPrg)
            {
                // Application.Exit closes the open forms, and Environment.Exit(0) then stops the
                // process with exit code 0, so callers never see the return after an end request.
                Application.Exit();
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Shorter entry point with defaults: no end, dialog shown, command-line argument logged,
        /// local error log. An end request maps to NoAffContinueAffQuit and anything else to
        /// AffContinueAffQuit, so the Continue button appears only when the program may go on. For
        /// example, passing only ex and a name shows the dialog with Continue and Quit and keeps
        /// running unless Abort is chosen.
        /// </summary>
        public void AfficherDialogBoxErrorWithException(System.Exception ex, string szArgSuppl01Arg, string szArgSuppl02Arg = "", EnumWithArgLineCmde enumWithArgLineCmdeArg = EnumWithArgLineCmde.Yes, EnumEndPrgException enumEndPrgExceptionArg = EnumEndPrgException.No, EnumAffDialogException enumAffDialogExceptionArg = EnumAffDialogException.Yes, EnumFileNameLog enumFileNameLogArg = EnumFileNameLog.LocalBaseErreursLog)
        {
            EnumEndPrgException enumEndPrgException;
            EnumAffButtonContinueQuit enumAffButtonContinueQuit;
            if (enumEndPrgExceptionArg == EnumEndPrgException.Yes)
            {
                enumEndPrgException = EnumEndPrgException.Yes;
                enumAffButtonContinueQuit = EnumAffButtonContinueQuit.NoAffContinueAffQuit;
            }
            else
            {
                enumEndPrgException = EnumEndPrgException.No;
                enumAffButtonContinueQuit = EnumAffButtonContinueQuit.AffContinueAffQuit;
            }
            AfficherDialogBoxErrorWithException(ex, szArgSuppl01Arg, szArgSuppl02Arg, enumWithArgLineCmdeArg, enumEndPrgException, enumAffButtonContinueQuit, enumAffDialogExceptionArg, enumFileNameLogArg);
        }
        #endregion "Error"

        #region "Log"

        /// <summary>
        /// Builds a new log writer for each log call, configured with the ODBC executable path from
        /// CoalaIni and an empty value for the error-log attributes. No writer is cached between
        /// calls.
        /// </summary>
        private CopyFilesOdbcVALBEDOR GetInstanceCopyFilesOdbcVALBEDOR()
        {
            CopyFilesOdbcVALBEDOR copyFilesOdbcVALBEDOR = new CopyFilesOdbcVALBEDOR(this.DatasCopyFilesOdbcVALBEDOR);
            copyFilesOdbcVALBEDOR.SetAttributesBinOdbcGI2Exex86(this.CoalaIni.szRenvPathForBinOdbcGI2x86Exe());
            copyFilesOdbcVALBEDOR.SetAttributesErreursLog(string.Empty);
            return copyFilesOdbcVALBEDOR;
        }

        /// <summary>
        /// All logErreur overloads follow the same pattern. When DatasLoaded is false they do
        /// nothing. Otherwise they forward their arguments to a new writer from
        /// GetInstanceCopyFilesOdbcVALBEDOR. This one defaults to the local error log at Error
        /// level and is also used for dev-mode command tracing at Information level.
        /// </summary>
        public void logErreur(string szTableArg, string szPileAppelsArg, MethodBase methodeBaseArg = null, Exception innerExceptionArg = null, EnumFileNameLog enumFileNameLogArg = EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog enumLevelFileNameLog = EnumLevelFileNameLog.Error)
        {
            if (this.DatasCopyFilesOdbcVALBEDOR.DatasLoaded)
            {
                CopyFilesOdbcVALBEDOR CopyFilesOdbcVALBEDOR = this.GetInstanceCopyFilesOdbcVALBEDOR();
                CopyFilesOdbcVALBEDOR.logErreur(szTableArg, szPileAppelsArg, methodeBaseArg, innerExceptionArg, enumFileNameLogArg, enumLevelFileNameLog);
            }
        }

        /// <summary>
        /// Breaks the exception into message, stack trace, target site and inner exception. exArg
        /// must not be null, because its members are read before forwarding.
        /// </summary>
        public void logErreur(System.Exception exArg, string szArgSuppl01Arg, EnumFileNameLog enumFileNameLogArg, EnumLevelFileNameLog enumLevelFileNameLog)
        {
            if (this.DatasCopyFilesOdbcVALBEDOR.DatasLoaded)
            {
                CopyFilesOdbcVALBEDOR CopyFilesOdbcVALBEDOR = this.GetInstanceCopyFilesOdbcVALBEDOR();
                CopyFilesOdbcVALBEDOR.logErreur(exArg.Message, exArg.StackTrace, exArg.TargetSite, exArg.InnerException, szArgSuppl01Arg, enumFileNameLogArg, enumLevelFileNameLog);
            }
        }

        /// <summary>
        /// Same as the previous overload with no extra argument. A null is passed in the
        /// extra-string slot.
        /// </summary>
        public void logErreur(System.Exception exArg, EnumFileNameLog enumFileNameLogArg, EnumLevelFileNameLog enumLevelFileNameLog)
        {
            if (this.DatasCopyFilesOdbcVALBEDOR.DatasLoaded)
            {
                CopyFilesOdbcVALBEDOR CopyFilesOdbcVALBEDOR = this.GetInstanceCopyFilesOdbcVALBEDOR();
                CopyFilesOdbcVALBEDOR.logErreur(exArg.Message, exArg.StackTrace, exArg.TargetSite, exArg.InnerException, null, enumFileNameLogArg, enumLevelFileNameLog);
            }
        }

        public void logErreur(string szTableArg, string szPileAppelsArg, MethodBase methodeBaseArg, Exception innerExceptionArg, string szArgSuppl01Arg, EnumFileNameLog enumFileNameLogArg, EnumLevelFileNameLog enumLevelFileNameLog)
        {
            if (this.DatasCopyFilesOdbcVALBEDOR.DatasLoaded)
            {
                CopyFilesOdbcVALBEDOR copyFilesOdbcVALBEDOR = this.GetInstanceCopyFilesOdbcVALBEDOR();
                copyFilesOdbcVALBEDOR.logErreur(szTableArg, szPileAppelsArg, methodeBaseArg, innerExceptionArg, szArgSuppl01Arg, enumFileNameLogArg, enumLevelFileNameLog);
            }
        }

        /// <summary>
        /// Forwards with a null action, so it writes the same record as the nine-argument overload
        /// without the leading action text. The error handler uses it when no command-line argument
        /// is to be logged.
        /// </summary>
        public void logErreur(string szTableArg, string szPileAppelsArg, MethodBase methodeBaseArg, Exception innerExceptionArg, string szArgSuppl01Arg, string szArgSuppl02Arg, EnumFileNameLog enumFileNameLogArg, EnumLevelFileNameLog enumLevelFileNameLog)
        {
            if (this.DatasCopyFilesOdbcVALBEDOR.DatasLoaded)
            {
                CopyFilesOdbcVALBEDOR copyFilesOdbcVALBEDOR = this.GetInstanceCopyFilesOdbcVALBEDOR();
                copyFilesOdbcVALBEDOR.logErreur(null, szTableArg, szPileAppelsArg, methodeBaseArg, innerExceptionArg, szArgSuppl01Arg, szArgSuppl02Arg, enumFileNameLogArg, enumLevelFileNameLog);
            }
        }

        /// <summary>
        /// Exception variant with two extra strings. It resolves to the eight-argument writer call,
        /// so no action text is written.
        /// </summary>
        public void logErreur(System.Exception exArg, string szArgSuppl01Arg, string szArgSuppl02Arg, EnumFileNameLog enumFileNameLogArg, EnumLevelFileNameLog enumLevelFileNameLog)
        {
            if (this.DatasCopyFilesOdbcVALBEDOR.DatasLoaded)
            {
                CopyFilesOdbcVALBEDOR copyFilesOdbcVALBEDOR = this.GetInstanceCopyFilesOdbcVALBEDOR();
                copyFilesOdbcVALBEDOR.logErreur(exArg.Message, exArg.StackTrace, exArg.TargetSite, exArg.InnerException, szArgSuppl01Arg, szArgSuppl02Arg, enumFileNameLogArg, enumLevelFileNameLog);
            }
        }

        /// <summary>
        /// Most complete overload. The error handler calls it with ArgumentApp as the action when
        /// command-line logging is requested.
        /// </summary>
        public void logErreur(string szActionArg, string szTableArg, string szPileAppelsArg, MethodBase methodeBaseArg, Exception innerExceptionArg, string szArgSuppl01Arg, string szArgSuppl02Arg, EnumFileNameLog enumFileNameLogArg, EnumLevelFileNameLog enumLevelFileNameLog)
        {
            if (this.DatasCopyFilesOdbcVALBEDOR.DatasLoaded)
            {
                CopyFilesOdbcVALBEDOR copyFilesOdbcVALBEDOR = this.GetInstanceCopyFilesOdbcVALBEDOR();
                copyFilesOdbcVALBEDOR.logErreur(szActionArg, szTableArg, szPileAppelsArg, methodeBaseArg, innerExceptionArg, szArgSuppl01Arg, szArgSuppl02Arg, enumFileNameLogArg, enumLevelFileNameLog);
            }
        }
        #endregion "Log"

        #region "File"

        /// <summary>
        /// Returns true only when the path is non-blank, its directory exists and the file exists.
        /// A bare file name has an empty directory part, which Directory.Exists reports as missing,
        /// so it returns false. An invalid path that makes a call throw is logged, and a dialog is
        /// shown if requested, but the program never ends from here.
        /// </summary>
        public bool bTesteExisteFichierWithFSO(string szPathNameFileArg, EnumAffDialogException enumAffDialogExceptionArg = EnumAffDialogException.Yes)
        {
            bool bOk = false;

            try
            {
                if (!string.IsNullOrWhiteSpace(szPathNameFileArg))
                {
                    string szPathFile = Path.GetDirectoryName(szPathNameFileArg);
                    if (Directory.Exists(szPathFile))
                    {
                        if (File.Exists(szPathNameFileArg))
                        {
                            bOk = true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                bOk = false;
                this.AfficherDialogBoxErrorWithException(ex, "bTesteExisteFichierWithFSO", szPathNameFileArg, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);
            }

            return bOk;
        }

        /// <summary>
        /// Clears the read-only attribute so that a later File.Delete can succeed. If the file is
        /// missing or the attribute cannot be changed, the error goes through the handler and false
        /// is returned.
        /// </summary>
        public bool EnleverAttributFichierLectureSeule(string szPathFileNameXmlTPArg, EnumAffDialogException enumAffDialogExceptionArg)
        {
            bool bOk = true;
            try
            {
                FileInfo fileInfo = new FileInfo(szPathFileNameXmlTPArg);
                fileInfo.IsReadOnly = false;
            }
            catch (System.Exception ex)
            {
                bOk = false;
                this.AfficherDialogBoxErrorWithException(ex, "EnleverAttributFichierLectureSeule", szPathFileNameXmlTPArg, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bOk;
        }

        /// <summary>
        /// A missing file counts as success and returns true. The read-only step's result is
        /// ignored, so any failure only shows up when File.Delete throws, which is reported with
        /// the caller's dialog choice and returns false.
        /// </summary>
        public bool DetruireFichierFileDeleteAndTest(string szPathFileNameXmlTPArg, EnumAffDialogException enumAffDialogExceptionArg)
        {
            try
            {
                if (this.bTesteExisteFichierWithFSO(szPathFileNameXmlTPArg, enumAffDialogExceptionArg))
                {
                    this.EnleverAttributFichierLectureSeule(szPathFileNameXmlTPArg, enumAffDialogExceptionArg);
                    File.Delete(szPathFileNameXmlTPArg);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                this.AfficherDialogBoxErrorWithException(ex, "DetruireFichierFileDeleteAndTest", szPathFileNameXmlTPArg, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        /// <summary>
        /// Copies with overwrite enabled, so an existing destination is replaced. On failure, the
        /// caller's end flag is passed to the handler, so a failed copy can stop the program. Both
        /// paths are logged as "source / destination".
        /// </summary>
        public bool bCopyFileWithFSO(string szPathFileOrigArg, string szPathFileDestArg, EnumEndPrgException enumEndPrgExceptionArg, EnumAffDialogException enumAffDialogExceptionArg, EnumFileNameLog enumFileNameLogArg, string szMsgErreurArg)
        {
            bool bOk = false;
            try
            {
                File.Copy(szPathFileOrigArg, szPathFileDestArg, true);
                bOk = true;
            }
            catch (System.Exception e)
            {
                // The formatted text is assigned to the parameter, which is passed by value.
                szMsgErreurArg = this.szFormateMessErrForAppWord(e, "bCopyFileWithFSO");
                this.AfficherDialogBoxErrorWithException(e, "bCopyFileWithFSO", szPathFileOrigArg + " / " + szPathFileDestArg, EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, enumAffDialogExceptionArg, enumFileNameLogArg);
            }
            return bOk;
        }

        /// <summary>
        /// Delegates to CopyLibrary.FormateException with the function name first and an empty
        /// third argument.
        /// </summary>
        public string szFormateMessErrForAppWord(System.Exception ex, string szFunctionNameArg)
        {
            return this.CopyLibrary.FormateException(szFunctionNameArg,  ex, "");
        }
        #endregion "File"

        #region "Folder"

        /// <summary>
        /// Returns true when the folder already exists or was created. Directory.CreateDirectory
        /// also creates any missing parent folders. Failures are only logged, with no dialog and no
        /// command-line argument, and return false.
        /// </summary>
        public bool CreerRepertoire(string szPathArg)
        {
            bool blnReturnOk = false;
            try
            {
                if (!Directory.Exists(szPathArg))
                {
                    Directory.CreateDirectory(szPathArg);
                }
                blnReturnOk = true;
            }
            catch (System.Exception ex)
            {
                this.AfficherDialogBoxErrorWithException(ex, "CreerRepertoire", szPathArg, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
            return blnReturnOk;
        }
        #endregion "Folder"

        #region "IO Process"

        /// <summary>
        /// Starts a program through the shell and optionally waits for it. A blank working
        /// directory falls back to the shared temp folder. When waiting, success means exit code 0.
        /// When not waiting, success means the start did not throw. Any exception is logged without
        /// a dialog and returns false.
        /// </summary>
        public bool ShellProcessusOther(string szWorkingDirectoryArg, string szJobToDoArg, string szArgumentsArg, bool bWaitEndOfProcessArg, bool bProcessWindowStyleHiddenArg, bool bCreateNoWindowArg)
        {
            Process processus = null;

            string szWorkingDirectory;
            bool bOk = true;

            try
            {
                if (string.IsNullOrWhiteSpace(szWorkingDirectoryArg))
                {
                    szWorkingDirectory = this.DatasCopyFilesOdbcVALBEDOR.RepertoireTempCoalaFrm;
                }
                else
                {
                    szWorkingDirectory = szWorkingDirectoryArg;
                }

                ProcessStartInfo objProcessStart;
                // In development mode the full quoted command line is written at Information level
                // to the temporary error log before the start.
                if (this.DatasCopyFilesOdbcVALBEDOR.CoalaEnDevFrm)
                {
                    string szCommande = (this.CopyLibrary.szRenvCommandeBatExeWithGuillemets(szJobToDoArg) + " " + szArgumentsArg).Trim();
                    this.logErreur("VB-ShellProcessus", szCommande, null, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Information);
                }

                // The job is passed through szRenvCommandeBatExeWithGuillemets before use as the
                // file name, while the arguments are passed as given.
                objProcessStart = new ProcessStartInfo(this.CopyLibrary.szRenvCommandeBatExeWithGuillemets(szJobToDoArg), szArgumentsArg);
                if (bProcessWindowStyleHiddenArg)
                {
                    objProcessStart.CreateNoWindow = bCreateNoWindowArg;
                    objProcessStart.WindowStyle = ProcessWindowStyle.Hidden;
                }
                else
                {
                    objProcessStart.CreateNoWindow = bCreateNoWindowArg;
                    objProcessStart.WindowStyle = ProcessWindowStyle.Normal;
                }

                objProcessStart.RedirectStandardOutput = false;
                // UseShellExecute is true, so output redirection must stay off.
                // RedirectStandardOutput is set to false explicitly to keep that pairing valid.
                objProcessStart.UseShellExecute = true;
                objProcessStart.WorkingDirectory = szWorkingDirectory;

                processus = Process.Start(objProcessStart);

                if (bWaitEndOfProcessArg)
                {
                    // Polls once a second until the process exits, calling Refresh between waits.
                    // This loop has no timeout, so a process that never ends blocks the caller.
                    do
                    {
                        if (!processus.HasExited)
                        {
                            processus.Refresh();
                        }
                    }
                    while (!processus.WaitForExit(1000));
                    bOk = (processus.ExitCode == 0);
                }
            }
            catch (System.Exception ex)
            {
                this.AfficherDialogBoxErrorWithException(ex, "ShellProcessusOther", szJobToDoArg + " " + szArgumentsArg, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
            finally
            {
                // The process handle is closed only after a wait. When not waiting, the started
                // process is left running and its handle is not closed here.
                if (!this.CopyLibrary.bTesteIsNull(processus))
                {
                    if (bWaitEndOfProcessArg)
                    {
                        processus.Close();
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// Opens a file or web address with the shell "open" verb, using whatever program the shell
        /// associates with it. The result is true when Start returns without throwing and false on
        /// any exception, including a null argument. No dialog or log is produced.
        /// </summary>
        public bool ShellProcessusExecute(string fileToEditArg)
        {
            string fileToEdit = fileToEditArg;
            int rslt = 0;
            bool bCreateNoWindow = true;
            string szVerb = "open";

            try
            {
                // Forward slashes are turned into backslashes for local paths only. Addresses that
                // begin with "http" are left untouched, so for example "C:/tmp/a.pdf" becomes
                // "C:\tmp\a.pdf".
                if (!fileToEdit.StartsWith("http"))
                {
                    fileToEdit = fileToEdit.Replace("/", "\\");
                }

                Process theProc = new Process();
                theProc.StartInfo.FileName = fileToEdit;
                theProc.StartInfo.UseShellExecute = true;
                theProc.StartInfo.Verb = szVerb;
                theProc.StartInfo.CreateNoWindow = bCreateNoWindow;
                theProc.Start();

                rslt = 33;
            }
            catch
            {
                // on tombe ici en cas d'erreur d'éxecution
                rslt = 0;
            }
            return rslt > 32;
        }
        #endregion "IO Process"

        #region "IO Fichier"

        /// <summary>
        /// Same behaviour as ShellProcessus. It only forwards its three arguments.
        /// </summary>
        public bool ShellProcessusWithFileBat(string szJobToDoArg, string szArgumentsArg, bool bWaitEndOfProcessArg)
        {
            return this.ShellProcessus(szJobToDoArg, szArgumentsArg, bWaitEndOfProcessArg);
        }

        /// <summary>
        /// Runs a command by writing it as the single line of a temporary .bat file in the local
        /// temp folder and executing that file hidden. The folder is created first, and any file
        /// already at the generated name is removed. Waiting and success follow the same rules as
        /// ShellProcessusOther. Errors are logged without a dialog and return false.
        /// </summary>
        public bool ShellProcessus(string szJobToDoArg, string szArgumentsArg, bool bWaitEndOfProcessArg)
        {
            Process processus = null;

            string szFile = string.Empty;
            bool bOk = true;

            try
            {
                // création fichier temporaire .bat
                this.CreerRepertoire(this.CopyLibrary.szNullVide(this.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()));

                // The batch name comes from szRenvFileTempoBat with the type "ShellProcessus", for
                // example "<user>.<date>.<time>.<random>.ShellProcessus.bat", appended to the temp
                // path after a trailing backslash is ensured.
                szFile = this.CopyLibrary.szRajouteAntiBarre(this.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()) + this.szRenvFileTempoBat("ShellProcessus");

                this.DetruireFichierWithTest(szFile);
                // Ex =  start chemin vers exe 
                string szCommande = this.CopyLibrary.szRenvCommandeBatExeWithGuillemets(szJobToDoArg) + " " + szArgumentsArg;
                // The batch file is written in ISO-8859-1 and overwrites any existing content, so
                // accented characters in paths are stored as single Latin-1 bytes.
                StreamWriter writeMyFile = new StreamWriter(szFile, false, Encoding.GetEncoding("iso-8859-1"));
                writeMyFile.WriteLine(szCommande);
                writeMyFile.Close();
                writeMyFile.Dispose();

                // In development mode the command placed in the batch is also traced to the
                // temporary error log.
                if (this.DatasCopyFilesOdbcVALBEDOR.CoalaEnDevFrm)
                {
                    this.logErreur("VB-ShellProcessus", szCommande, null, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Information);
                }

                processus = new Process();
                processus.StartInfo.FileName = szFile;
                processus.StartInfo.Arguments = "";
                processus.StartInfo.CreateNoWindow = true;
                processus.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                // The batch itself is started with no arguments, so szArgumentsArg reaches the job
                // only through the line written into the file.
                processus.Start();

                if (bWaitEndOfProcessArg)
                {
                    do
                    {
                        if (!processus.HasExited)
                        {
                            processus.Refresh();
                        }
                    }
                    while (!processus.WaitForExit(1000));
                    bOk = (processus.ExitCode == 0);
                }
            }
            catch (System.Exception ex)
            {
                this.AfficherDialogBoxErrorWithException(ex, "ShellProcessus", szJobToDoArg + " " + szArgumentsArg, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
            finally
            {
                if (!this.CopyLibrary.bTesteIsNull(processus))
                {
                    if (bWaitEndOfProcessArg)
                    {
                        processus.Close();
                    }
                }

                // The batch file is deleted only outside development mode and only after a wait.
                // When not waiting, the file stays, since the process may still be reading it. In
                // development mode every generated batch is left in the temp folder.
                if (!this.DatasCopyFilesOdbcVALBEDOR.CoalaEnDevFrm)
                {
                    // test existance et delete
                    if (bWaitEndOfProcessArg)
                    {
                        if (!string.IsNullOrWhiteSpace(szFile))
                        {
                            this.DetruireFichier(szFile);
                        }
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// Checks existence silently, without a dialog, then deletes. The result of DetruireFichier
        /// is discarded, so failures go unnoticed.
        /// </summary>
        public void DetruireFichierWithTest(string szPathFileNameXmlTPArg)
        {
            if (this.bTesteExisteFichierWithFSO(szPathFileNameXmlTPArg, EnumAffDialogException.No))
            {
                DetruireFichier(szPathFileNameXmlTPArg);
            }
        }

        /// <summary>
        /// Plain delete with no read-only handling. Any exception, for example on a read-only or
        /// locked file, returns false without logging. A missing file does not make File.Delete
        /// throw, so it returns true.
        /// </summary>
        public bool DetruireFichier(string szPathFileNameXmlTPArg)
        {
            try
            {
                File.Delete(szPathFileNameXmlTPArg);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Variant where the existence check and the read-only clearing are always silent. Only a
        /// failure of the final delete goes through the handler with all the caller's flags, so
        /// that failure alone can end the program.
        /// </summary>
        public bool DetruireFichierFileDeleteAndTest(string szPathFileNameXmlTPArg, EnumWithArgLineCmde enumWithArgLineCmde, EnumEndPrgException enumEndPrgExceptionArg, EnumAffDialogException enumAffDialogExceptionArg, EnumFileNameLog enumFileNameLogArg)
        {
            try
            {
                if (this.bTesteExisteFichierWithFSO(szPathFileNameXmlTPArg, EnumAffDialogException.No))
                {
                    this.EnleverAttributFichierLectureSeule(szPathFileNameXmlTPArg, EnumAffDialogException.No);
                    File.Delete(szPathFileNameXmlTPArg);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                this.AfficherDialogBoxErrorWithException(ex, "DetruireFichierFileDeleteAndTest", szPathFileNameXmlTPArg, enumWithArgLineCmde, enumEndPrgExceptionArg, enumAffDialogExceptionArg, enumFileNameLogArg);
                return false;
            }
        }

        /// <summary>
        /// Deletes files in the top folder only, never in subfolders, in sorted name order. The
        /// match is an exact string comparison against Path.GetExtension, which includes the dot.
        /// For example, ".tmp" matches "a.tmp" but not "a.TMP", and "tmp" matches nothing.
        /// </summary>
        public void DetruireFichiersInDirectoryWithExtension(string szPathArg, string szExtensionArg)
        {
            try
            {
                if (Directory.Exists(szPathArg))
                {
                    string[] files = Directory.GetFiles(szPathArg, "*.*", SearchOption.TopDirectoryOnly);
                    Array.Sort(files);
                    foreach (var file in files)
                    {
                        if (Path.GetExtension(file) == szExtensionArg)
                        {
                            this.DetruireFichierWithTest(file);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Failures here always show a dialog and go to the temporary error log, unlike
                // most methods in this file.
                this.AfficherDialogBoxErrorWithException(ex, "DetruireFichiersInDirectoryWithExtension", szPathArg + " / " + szExtensionArg, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseTemporaireErreursLog);
            }
        }

        /// <summary>
        /// Each szRenvFileTempo method builds "&lt;user
        /// id&gt;.&lt;date&gt;.&lt;time&gt;.&lt;random&gt;.&lt;type&gt;.&lt;ext&gt;". The user id
        /// comes from the shared data, with null turned into empty, and the random part comes from
        /// lNbreRandom(10000). Only the extension differs from one method to the next.
        /// </summary>
        public string szRenvFileTempoLog(string szTypeFileArg)
        {
            return this.CopyLibrary.szNullVide(this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala) + "." + this.CopyLibrary.szRenvoieDateAAAAMMJJ(this.CopyLibrary.vDateJour()) + "." + this.CopyLibrary.szRenvoieHeurePourExport02(this.CopyLibrary.vHeureCourante()) + "." + System.Convert.ToString(this.CopyLibrary.lNbreRandom(10000)) + "." + szTypeFileArg + ".log";
        }

        /// <summary>
        /// Used by ShellProcessus. The random part lowers the chance that two batches created in
        /// the same second share a name.
        /// </summary>
        public string szRenvFileTempoBat(string szTypeFileArg)
        {
            return this.CopyLibrary.szNullVide(this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala) + "." + this.CopyLibrary.szRenvoieDateAAAAMMJJ(this.CopyLibrary.vDateJour()) + "." + this.CopyLibrary.szRenvoieHeurePourExport02(this.CopyLibrary.vHeureCourante()) + "." + System.Convert.ToString(this.CopyLibrary.lNbreRandom(10000)) + "." + szTypeFileArg + ".bat";
        }

        public string szRenvFileTempoIni(string szTypeFileArg)
        {
            return this.CopyLibrary.szNullVide(this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala) + "." + this.CopyLibrary.szRenvoieDateAAAAMMJJ(this.CopyLibrary.vDateJour()) + "." + this.CopyLibrary.szRenvoieHeurePourExport02(this.CopyLibrary.vHeureCourante()) + "." + System.Convert.ToString(this.CopyLibrary.lNbreRandom(10000)) + "." + szTypeFileArg + ".ini";
        }

        /// <summary>
        /// The extension is written as ".Pif" in mixed case, so a case-sensitive sweep with
        /// DetruireFichiersInDirectoryWithExtension must pass ".Pif".
        /// </summary>
        public string szRenvFileTempoPif(string szTypeFileArg)
        {
            return this.CopyLibrary.szNullVide(this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala) + "." + this.CopyLibrary.szRenvoieDateAAAAMMJJ(this.CopyLibrary.vDateJour()) + "." + this.CopyLibrary.szRenvoieHeurePourExport02(this.CopyLibrary.vHeureCourante()) + "." + System.Convert.ToString(this.CopyLibrary.lNbreRandom(10000)) + "." + szTypeFileArg + ".Pif";
        }

        public string szRenvFileTempoVbs(string szTypeFileArg)
        {
            return this.CopyLibrary.szNullVide(this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala) + "." + this.CopyLibrary.szRenvoieDateAAAAMMJJ(this.CopyLibrary.vDateJour()) + "." + this.CopyLibrary.szRenvoieHeurePourExport02(this.CopyLibrary.vHeureCourante()) + "." + System.Convert.ToString(this.CopyLibrary.lNbreRandom(10000)) + "." + szTypeFileArg + ".Vbs";
        }

        public string szRenvFileTempoBak(string szTypeFileArg)
        {
            return this.CopyLibrary.szNullVide(this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala) + "." + this.CopyLibrary.szRenvoieDateAAAAMMJJ(this.CopyLibrary.vDateJour()) + "." + this.CopyLibrary.szRenvoieHeurePourExport02(this.CopyLibrary.vHeureCourante()) + "." + System.Convert.ToString(this.CopyLibrary.lNbreRandom(10000)) + "." + szTypeFileArg + ".bak";
        }

        public string szRenvFileTempoPdf(string szTypeFileArg)
        {
            return this.CopyLibrary.szNullVide(this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala) + "." + this.CopyLibrary.szRenvoieDateAAAAMMJJ(this.CopyLibrary.vDateJour()) + "." + this.CopyLibrary.szRenvoieHeurePourExport02(this.CopyLibrary.vHeureCourante()) + "." + System.Convert.ToString(this.CopyLibrary.lNbreRandom(10000)) + "." + szTypeFileArg + ".pdf";
        }

        public string szRenvFileTempoXml(string szTypeFileArg)
        {
            return this.CopyLibrary.szNullVide(this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala) + "." + this.CopyLibrary.szRenvoieDateAAAAMMJJ(this.CopyLibrary.vDateJour()) + "." + this.CopyLibrary.szRenvoieHeurePourExport02(this.CopyLibrary.vHeureCourante()) + "." + System.Convert.ToString(this.CopyLibrary.lNbreRandom(10000)) + "." + szTypeFileArg + ".xml";
        }

        public string szRenvFileTempoXls(string szTypeFileArg)
        {
            return this.CopyLibrary.szNullVide(this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala) + "." + this.CopyLibrary.szRenvoieDateAAAAMMJJ(this.CopyLibrary.vDateJour()) + "." + this.CopyLibrary.szRenvoieHeurePourExport02(this.CopyLibrary.vHeureCourante()) + "." + System.Convert.ToString(this.CopyLibrary.lNbreRandom(10000)) + "." + szTypeFileArg + ".xls";
        }

        public string szRenvFileTempoXlsx(string szTypeFileArg)
        {
            return this.CopyLibrary.szNullVide(this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala) + "." + this.CopyLibrary.szRenvoieDateAAAAMMJJ(this.CopyLibrary.vDateJour()) + "." + this.CopyLibrary.szRenvoieHeurePourExport02(this.CopyLibrary.vHeureCourante()) + "." + System.Convert.ToString(this.CopyLibrary.lNbreRandom(10000)) + "." + szTypeFileArg + ".xlsx";
        }

        public string szRenvFileTempoJson(string szTypeFileArg)
        {
            return this.CopyLibrary.szNullVide(this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala) + "." + this.CopyLibrary.szRenvoieDateAAAAMMJJ(this.CopyLibrary.vDateJour()) + "." + this.CopyLibrary.szRenvoieHeurePourExport02(this.CopyLibrary.vHeureCourante()) + "." + System.Convert.ToString(this.CopyLibrary.lNbreRandom(10000)) + "." + szTypeFileArg + ".Json";
        }

        /// <summary>
        /// Ends in ".Txt". As with ".Vbs", ".Json" and ".Zip", an extension sweep must use this
        /// exact casing to match these names.
        /// </summary>
        public string szRenvFileTempoTxt(string szTypeFileArg)
        {
            return this.CopyLibrary.szNullVide(DatasCopyFilesOdbcVALBEDOR.UserIDCoala) + "." + this.CopyLibrary.szRenvoieDateAAAAMMJJ(this.CopyLibrary.vDateJour()) + "." + this.CopyLibrary.szRenvoieHeurePourExport02(this.CopyLibrary.vHeureCourante()) + "." + System.Convert.ToString(this.CopyLibrary.lNbreRandom(10000)) + "." + szTypeFileArg + ".Txt";
        }

        /// <summary>
        /// Unlike the other builders, this one has no random part. Two calls with the same user,
        /// type, date and time therefore return the same name.
        /// </summary>
        public string szRenvFileTempoZip(string szTypeFileArg)
        {
            return this.CopyLibrary.szNullVide(this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala) + "." + this.CopyLibrary.szRenvoieDateAAAAMMJJ(this.CopyLibrary.vDateJour()) + "." + this.CopyLibrary.szRenvoieHeurePourExport02(this.CopyLibrary.vHeureCourante()) + "." + szTypeFileArg + ".Zip";
        }

        /// <summary>
        /// Writes struFiltrePrcp01 as XML to the given path, deleting any existing file first. If
        /// that silent delete fails, false is returned and nothing is serialized. A serialization
        /// error is treated as fatal: the program exits unless the dialog returns Cancel or Ignore,
        /// and it exits at once if the shared data is not loaded.
        /// </summary>
        public bool GetFileXmlSerialized(StruFiltrePrcp01 struFiltrePrcp01, string pathFileNameXml)
        {
            bool bOk = true;
            try
            {
                if (bTesteExisteFichierWithFSO(pathFileNameXml, EnumAffDialogException.No))
                {
                    bOk = DetruireFichierFileDeleteAndTest(pathFileNameXml, EnumAffDialogException.No);
                }
                if (bOk)
                {
                    XmlHelper.Serialize(pathFileNameXml, struFiltrePrcp01);
                }
            }
            catch (System.Exception ex)
            {
                bOk = false;
                this.AfficherDialogBoxErrorWithException(ex, "GetFileXmlSerialized", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseTemporaireErreursLog);
            }
            return bOk;
        }
        #endregion
    }
}
