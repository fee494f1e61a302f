/*
 * Cleans up local working folders and files and filters SQL tool output text, using the
 * ArgumentsDAO and ClassesDAO objects passed to the constructor for paths, settings and file
 * helpers. LancerSupprimerFichiersTemporairesInutiles first asks bSupprFilesLocalBaseTemporaire
 * whether cleanup may run, then clears a fixed sequence of temporary folders through
 * DeleteDirectory and removes a few named files whose paths come from GetPathForDelete.
 * LancerEpurerErreurTxt reads a text file line by line, strips numeric "n>" prompts with
 * vszLireChaineEpurerErreurTxt, drops blank lines and known row-count and warning messages, and
 * writes the result back over the original file. LancerSupprimerOldFilesTempsSiteNonFacturation
 * deletes files in two folders according to a date cutoff, only in disconnected mode. Most methods
 * catch their own exceptions and pass them to AfficherDialogBoxErrorWithException rather than
 * throwing to the caller.
 */
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Libraries
{
    /// <summary>
    /// Groups the folder and file deletion routines and the output-filtering routine; it holds no
    /// state of its own beyond the two objects received at construction.
    /// </summary>
    public class DeleteFolder01
    {
        /// <summary>
        /// Supplies the current arguments (strArg, strArgs) read when checking the database
        /// parameter, when resolving the CoalaClient and RacineGE paths, and when locating the
        /// executable folder.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Supplies every helper used here: configured paths (CoalaIni), string and date utilities
        /// (CopyLibrary), file operations and error reporting (CopyLibraries), and the database
        /// checks.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Both objects are stored as given and are forwarded to every DeleteDirectory and
        /// structure built by this class, so they must be set before any method is called.
        /// </summary>
        public DeleteFolder01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Deletes the contents of szPathArg depth-first and then the folder itself. Names are
        /// appended directly to szPathArg, so the path must end with a backslash; subfolders are
        /// queued with a trailing backslash, which keeps the same rule true for the recursive
        /// calls. Returns false only when an exception reaches the outer catch.
        /// </summary>
        public bool bSupprimeRepertoireRecursif(string szPathArg, BillingDAO.ConstantsTypes.EnumDeleteDirectory enumDeleteDirectory)
        {
            int iCompteur;

            // Holds the full path of each entry found; a trailing backslash marks an entry as a
            // folder for the second loop.
            List<String> arNomFilesRepertoire = new List<string>();
            string szNomFile;
            string szNomFileErr;
            int i;
            bool bRetour = true;

            // iCompteur counts the queued entries; it stays 0 when the folder does not exist, so
            // the deletion loop does nothing and only the RmDir step is attempted.
            iCompteur = 0;
            try
            {
                if (Directory.Exists(ClassesDAO.CopyLibrary.szNullVide(szPathArg)))
                {
                    DirectoryInfo di = new DirectoryInfo(szPathArg);
                    iCompteur = 0;
                    // The whole listing is collected before anything is deleted, so the
                    // enumeration is not disturbed by deletions.
                    foreach (FileSystemInfo subDir in di.GetFileSystemInfos())
                    {
                        szNomFile = subDir.Name.ToString();
                        if (szNomFile != ".")
                        {
                            if (szNomFile != "..")
                            {
                                // An empty slot is added first and then filled by index, so
                                // iCompteur always equals the number of queued entries.
                                arNomFilesRepertoire.Add("");
                                // The attribute test decides whether the entry is stored with a
                                // trailing backslash; the second loop relies on that suffix to
                                // choose between recursion and file deletion.
                                if ((File.GetAttributes(szPathArg + szNomFile) & FileAttributes.Directory) == FileAttributes.Directory)
                                {
                                    // c'est un repertoire
                                    arNomFilesRepertoire[iCompteur] = szPathArg + szNomFile + @"\";
                                }
                                else
                                {
                                    arNomFilesRepertoire[iCompteur] = szPathArg + szNomFile;
                                }
                                iCompteur++;
                            }
                        }
                    }
                }

                // Entries are handled in the order they were listed; folders are emptied and
                // removed by the recursive call before the parent's own RmDir below.
                for (i = 0; i < iCompteur; i++)
                {
                    // For example "D:\Work\Sub\" ends with a backslash and is recursed into, while
                    // "D:\Work\a.txt" is deleted as a file.
                    if (Strings.Right(arNomFilesRepertoire[i], 1) == @"\")
                    {
                        // The boolean returned by the recursive call is not used, so the result of
                        // this call reflects only failures caught at this level.
                        bSupprimeRepertoireRecursif(arNomFilesRepertoire[i], enumDeleteDirectory);
                    }
                    else
                    {
                        // Each file has its own empty catch, so one file that cannot be deleted
                        // does not stop the remaining entries from being processed.
                        try
                        {
                            szNomFileErr = arNomFilesRepertoire[i];
                            // The read-only attribute is removed first because File.Delete throws
                            // on a read-only file.
                            ClassesDAO.CopyLibraries.EnleverAttributFichierLectureSeule(szNomFileErr, EnumAffDialogException.Yes);
                            File.Delete(szNomFileErr);
                        }
                        catch
                        {
                        }
                    }
                }
                // A path ending in ":\" (a drive root such as "C:\") is emptied but never removed
                // itself; every other folder is removed once emptied.
                if (Strings.Right(szPathArg, 2) != @":\")
                {
                    try
                    {
                        // RmDir only removes an empty folder, so if any file or subfolder survived
                        // above, this throws and the empty catch leaves the folder in place.
                        FileSystem.RmDir(szPathArg);
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exp)
            {
                // Reached only for errors outside the per-entry and RmDir handlers, such as a
                // failure while listing the folder.
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    exp, "bSupprimeRepertoireRecursif", szPathArg, EnumWithArgLineCmde.Yes,
                    EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bRetour;
        }

        /// <summary>Fonction qui supprime tous les fichiers d'un répertoire (Version avec gestion des erreurs)</summary>
        /// <param name="szPathArg">Path du répertoire</param>
        ///
        public void SupprimerFichiersRepertoireWithError(string szPathArg)
        {
            // Unlike bSupprimeRepertoireRecursif, only the top-level files are removed; subfolders
            // and the folder itself remain.
            try
            {
                if (Directory.Exists(ClassesDAO.CopyLibrary.szNullVide(szPathArg)))
                {
                    DirectoryInfo di = new DirectoryInfo(szPathArg);
                    foreach (var fileInfo in di.GetFiles())
                    {
                        string szNomFile = fileInfo.Name;
                        // szRajouteAntiBarre is applied to the folder path here, so szPathArg may
                        // be passed with or without a trailing backslash.
                        string szNomFileErr = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathArg) + szNomFile;
                        // Both helpers are called with EnumAffDialogException.No, and the catch
                        // below also uses No, so failures here are logged to LocalBaseErreursLog
                        // rather than shown.
                        ClassesDAO.CopyLibraries.EnleverAttributFichierLectureSeule(szNomFileErr, EnumAffDialogException.No);
                        ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szNomFileErr, EnumAffDialogException.No);
                    }
                }
            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    exp, "SupprimerFichiersRepertoireWithError", szPathArg, EnumWithArgLineCmde.No,
                    EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>Fonction qui supprime les caractères invalides d'une chaîne</summary>
        /// <param name="vszChaineArg">Chaîne retournee par ADO de SQLServer</param>
        ///
        public string vszLireChaineEpurerErreurTxt(ref string vszChaineArg)
        {
            // bNonTrouve ends the scan once no further ">" is found from iDebut onward.
            bool bNonTrouve;
            // The argument is not reassigned; the cleaned text is only returned, so callers must
            // use the return value, as LancerEpurerErreurTxt does.
            String szRetour = vszChaineArg;
            int iDebut;
            int iPos;
            // Only non-empty text is scanned; an empty input goes straight to Trim and is returned
            // as is.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szRetour)) > 0)
            {
                bNonTrouve = false;
                // iDebut is a 1-based position as used by Strings.InStr and Strings.Mid; it marks
                // the start of the segment being tested.
                iDebut = 1;
                while (!bNonTrouve)
                {
                    // Each pass finds the next ">" at or after iDebut and tests whether the text
                    // between iDebut and that ">" is numeric.
                    iPos = Strings.InStr(iDebut, szRetour, ">");
                    if (iPos == 0) { bNonTrouve = true; }
                    else if (!(Information.IsNumeric(Strings.Mid(szRetour, iDebut, iPos - iDebut))))
                    {
                        iDebut = iPos + 1;
                    }
                    else
                    {
                        // A numeric segment is cut out together with its ">" and iDebut is left
                        // unchanged, so consecutive prompts are removed one after another.
                        // Example: "1>2>Msg" becomes "2>Msg", then "Msg", then the scan stops.
                        szRetour = Strings.Mid(szRetour, 1, iDebut - 1) + Strings.Mid(szRetour, iPos + 1);
                    }
                }
            }
            // The trim matters to the caller, which compares the cleaned line for exact equality
            // with the message strings it filters out.
            return Strings.Trim(szRetour);
        }

        /// <summary>Fonction qui supprime les fichiers crées pour l"épuration des erreurs</summary>
        /// <param name="strEpureErrTxtArg">strEpureErrTxt</param>
        ///
        private void CloseFilesEpurerErreurTxt(ref ConstantsTypes.StruEpureErrTxt strEpureErrTxtArg)
        {
            // The Bis fields hold the handle numbers only while a file is open, with -1 meaning
            // closed; resetting them to -1 makes a second call a no-op, which
            // LancerEpurerErreurTxt relies on when it calls this twice.
            if (strEpureErrTxtArg.iNumFileOrigBis != -1) { FileSystem.FileClose(strEpureErrTxtArg.iNumFileOrigBis); strEpureErrTxtArg.iNumFileOrigBis = -1; }
            if (strEpureErrTxtArg.iNumFileDestBis != -1) { FileSystem.FileClose(strEpureErrTxtArg.iNumFileDestBis); strEpureErrTxtArg.iNumFileDestBis = -1; }
        }

        /// <summary>Fonction qui supprime les fichiers temporaires</summary>
        /// <param name="strEpureErrTxtArg">strEpureErrTxt</param>
        ///
        private void SupprimerFileTempoErreurTxt(ref ConstantsTypes.StruEpureErrTxt strEpureErrTxtArg)
        {
            try
            {
                // szFileErr names the operation in progress and is cleared only after it succeeds,
                // so a failure leaves it set for the error message built by LancerEpurerErreurTxt.
                strEpureErrTxtArg.szFileErr = @"Kill " + strEpureErrTxtArg.szPathFileNameEpure;
                // The file is deleted only when the existence test passes, so a missing temporary
                // file is not an error.
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strEpureErrTxtArg.szPathFileNameEpure, EnumAffDialogException.Yes))
                {
                    FileSystem.Kill(strEpureErrTxtArg.szPathFileNameEpure);
                }
                strEpureErrTxtArg.szFileErr = "";
            }
            catch (Exception exp)
            {
                // This catch reports the error itself, so a failed delete does not stop the
                // caller's work.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    exp, "SupprimerFileTempoErreurTxt", strEpureErrTxtArg.szPathFileNameEpure);
            }
        }

        /// <summary>Fonction pour épurer les erreurs</summary>
        /// <param name="strArgArg">strArg</param>
        ///
        public void LancerEpurerErreurTxt(ConstantsTypes.StruArg strArgArg)
        {
            // Controls the read loop below; it becomes true once the last line of the source file
            // has been read.
            bool bNonTrouve;
            ConstantsTypes.StruEpureErrTxt strEpureErrTxt = new ConstantsTypes.StruEpureErrTxt(ArgumentsDAO, ClassesDAO);
            try
            {
                // Initialize runs before any field is assigned, so the assignments below are the
                // values in effect for this run.
                strEpureErrTxt.Initialize();

                strEpureErrTxt.strArg = strArgArg;

                // Lines equal to any of these strings are dropped from the output; the 01 forms
                // are built with Strings.Chr(130) while the 02 forms use the literal text, so both
                // spellings of the same message are filtered.
                strEpureErrTxt.szUneLigneAffectee01 = "(1 ligne affect" + new string(Strings.Chr(130), 1) + "e)";
                strEpureErrTxt.szZeroLigneAffectee01 = "(0 ligne affect" + new string(Strings.Chr(130), 1) + "e)";
                strEpureErrTxt.szUneLigneAffectee02 = "(1 lignes affectées)";
                strEpureErrTxt.szZeroLigneAffectee02 = "(0 lignes affectées)";
                // SQLServer
                strEpureErrTxt.szOneRowsAffected01 = "(1 rows affected)";
                strEpureErrTxt.szOneRowsAffected02 = "(1 row affected)";
                strEpureErrTxt.szProceduresStockeesFr = "les proc" + new string(Strings.Chr(130), 1) + "dures stock" + new string(Strings.Chr(130), 1) + "es.";
                strEpureErrTxt.szScriptsProceduresStockees = "scripts et les proc" + new string(Strings.Chr(130), 1) + "dures stock" + new string(Strings.Chr(130), 1) + "es.";
                strEpureErrTxt.szAttentionChangerFrMajus = "Attention : Changer une partie du nom de l'objet peut inhiber les";
                strEpureErrTxt.szAttentionChangerFrMinus = "Attention : changer une partie du nom de l'objet peut inhiber les";
                strEpureErrTxt.szAttentionChangerScript = "Attention : changer une partie du nom de l'objet peut inhiber les scripts et les procédures stockées.";
                strEpureErrTxt.szAttentionChangerScriptsMajus = "Attention : Changer une partie du nom de l'objet peut inhiber les scripts et";
                strEpureErrTxt.szAttentionChangerScriptsMinus = "Attention : changer une partie du nom de l'objet peut inhiber les scripts et";
                strEpureErrTxt.szAttentionChangerEnMajus = "Caution: Changing any part of an object name could break scripts and";
                strEpureErrTxt.szAttentionChangerEnMinus = "Caution: changing any part of an object name could break scripts and";
                strEpureErrTxt.szProceduresStockeesEn = "stored procedures.";
                strEpureErrTxt.szCautionChanging = "Caution: Changing any part of an object name could break scripts and stored procedures.";

                // Both Bis handles start at -1 so that CloseFilesEpurerErreurTxt knows nothing is
                // open yet.
                strEpureErrTxt.iNumFileOrigBis = -1; strEpureErrTxt.iNumFileDestBis = -1; strEpureErrTxt.szFileErr = "";

                // creation du repertoire
                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()));

                // fichier provisoire
                strEpureErrTxt.szPathFileNameEpure = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()) + ClassesDAO.CopyLibraries.szRenvFileTempoTxt("OSQL");
                SupprimerFileTempoErreurTxt(ref strEpureErrTxt);

                // When vszFileNameTempoFrm is empty or the named file is absent, nothing is read
                // or written and only the final close step runs.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strEpureErrTxt.strArg.strArgTrait.vszFileNameTempoFrm)) > 0)
                {
                    strEpureErrTxt.szPathFileNamePerm = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()) + ClassesDAO.CopyLibrary.szNullVide(strEpureErrTxt.strArg.strArgTrait.vszFileNameTempoFrm);
                    if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strEpureErrTxt.szPathFileNamePerm, EnumAffDialogException.Yes))
                    {
                        strEpureErrTxt.szFileErr = "Open " + strEpureErrTxt.szPathFileNamePerm;
                        strEpureErrTxt.iNumFileOrig = FileSystem.FreeFile();
                        // The source is opened read-only; its handle is copied into the Bis field
                        // right after opening, so a later close knows it must be closed.
                        FileSystem.FileOpen(strEpureErrTxt.iNumFileOrig, strEpureErrTxt.szPathFileNamePerm, OpenMode.Input, Access: OpenAccess.Read, Share: OpenShare.LockRead);
                        strEpureErrTxt.iNumFileOrigBis = strEpureErrTxt.iNumFileOrig;

                        strEpureErrTxt.szFileErr = "Open " + strEpureErrTxt.szPathFileNameEpure;
                        strEpureErrTxt.iNumFileDest = FileSystem.FreeFile();
                        // The output file is opened only after the source has opened successfully;
                        // szFileErr is updated before each open so an error names the file
                        // involved.
                        FileSystem.FileOpen(strEpureErrTxt.iNumFileDest, strEpureErrTxt.szPathFileNameEpure, OpenMode.Output);
                        strEpureErrTxt.iNumFileDestBis = strEpureErrTxt.iNumFileDest;
                        strEpureErrTxt.szFileErr = "";

                        bNonTrouve = false;

                        while (!bNonTrouve)
                        {
                            // Read contents of file.
                            strEpureErrTxt.szBuffer = FileSystem.LineInput(strEpureErrTxt.iNumFileOrig);
                            // EOF is tested after the read, so the final line is still cleaned and
                            // written before the loop stops.
                            if (FileSystem.EOF(strEpureErrTxt.iNumFileOrig)) { bNonTrouve = true; }

                            // simplification de la chaine
                            strEpureErrTxt.szBuffer = vszLireChaineEpurerErreurTxt(ref strEpureErrTxt.szBuffer);
                            // A line that is empty after cleaning is never written.
                            if (Strings.Len(Strings.Trim(strEpureErrTxt.szBuffer)) == 0)
                            {
                                // ignorer les lignes vides
                                strEpureErrTxt.bTraiteUneLigne = false;
                            }
                            else
                            {
                                // A line is kept only when it differs exactly from every message
                                // below; any other text, such as an error message, passes through
                                // unchanged.
                                strEpureErrTxt.bTraiteUneLigne = false;
                                if (
                                    (Strings.Len(strEpureErrTxt.szBuffer)) != 0 && strEpureErrTxt.szBuffer != strEpureErrTxt.szUneLigneAffectee01 &&
                                    strEpureErrTxt.szBuffer != strEpureErrTxt.szZeroLigneAffectee01 &&
                                    strEpureErrTxt.szBuffer != strEpureErrTxt.szUneLigneAffectee02 &&
                                    strEpureErrTxt.szBuffer != strEpureErrTxt.szZeroLigneAffectee02 &&
                                    strEpureErrTxt.szBuffer != strEpureErrTxt.szOneRowsAffected01 &&
                                    strEpureErrTxt.szBuffer != strEpureErrTxt.szOneRowsAffected02 &&
                                    strEpureErrTxt.szBuffer != "(0 rows affected)" &&
                                    strEpureErrTxt.szBuffer != strEpureErrTxt.szProceduresStockeesFr &&
                                        strEpureErrTxt.szBuffer != strEpureErrTxt.szProceduresStockeesEn &&
                                        strEpureErrTxt.szBuffer != strEpureErrTxt.szCautionChanging &&
                                        strEpureErrTxt.szBuffer != strEpureErrTxt.szAttentionChangerScriptsMinus &&
                                        strEpureErrTxt.szBuffer != strEpureErrTxt.szAttentionChangerScriptsMajus &&
                                        strEpureErrTxt.szBuffer != strEpureErrTxt.szAttentionChangerScript &&
                                        strEpureErrTxt.szBuffer != strEpureErrTxt.szAttentionChangerFrMinus &&
                                        strEpureErrTxt.szBuffer != strEpureErrTxt.szAttentionChangerFrMajus &&
                                        strEpureErrTxt.szBuffer != strEpureErrTxt.szAttentionChangerEnMinus &&
                                        strEpureErrTxt.szBuffer != strEpureErrTxt.szAttentionChangerEnMajus &&
                                    strEpureErrTxt.szBuffer != strEpureErrTxt.szScriptsProceduresStockees
                                )
                                {
                                    strEpureErrTxt.bTraiteUneLigne = true;
                                }

                            }
                            // Only kept lines are written, in the same order as in the source
                            // file.
                            if (strEpureErrTxt.bTraiteUneLigne)
                            {
                                FileSystem.PrintLine(strEpureErrTxt.iNumFileDest, strEpureErrTxt.szBuffer);
                            }
                        }

                        // Both files are closed before the source is deleted and overwritten
                        // below, since it was opened with a read lock.
                        CloseFilesEpurerErreurTxt(ref strEpureErrTxt);

                        Thread.Sleep(200);

                        // The original file is deleted and then replaced by a copy of the filtered
                        // file, so the caller's file name now holds the filtered text; if the
                        // filtered file is absent, the original stays deleted.
                        strEpureErrTxt.szFileErr = "Kill " + strEpureErrTxt.szPathFileNamePerm;
                        if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strEpureErrTxt.szPathFileNamePerm, EnumAffDialogException.Yes))
                        {
                            FileSystem.Kill(strEpureErrTxt.szPathFileNamePerm);
                        }
                        strEpureErrTxt.szFileErr = "FileCopy " + strEpureErrTxt.szPathFileNameEpure + " / " + strEpureErrTxt.szPathFileNamePerm;
                        if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strEpureErrTxt.szPathFileNameEpure, EnumAffDialogException.Yes))
                        {
                            FileSystem.FileCopy(strEpureErrTxt.szPathFileNameEpure, strEpureErrTxt.szPathFileNamePerm);
                        }
                        strEpureErrTxt.szFileErr = "";
                        // supprimer les fichiers de travail
                        SupprimerFileTempoErreurTxt(ref strEpureErrTxt);
                    }
                }

                // A no-op when the handles were already closed after filtering, since both were
                // reset to -1.
                CloseFilesEpurerErreurTxt(ref strEpureErrTxt);
            }
            catch (Exception exp)
            {
                // szFileErr is passed so the message names the open, delete or copy step that
                // failed; it is empty when the failure happened outside those steps.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    exp, "LancerEpurerErreurTxt", strEpureErrTxt.szFileErr, EnumWithArgLineCmde.No,
                    EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }

        }

        /// <summary>Fonction qui supprime les fichiers temporaires inutiles</summary>
        ///
        private bool bSupprFilesLocalBaseTemporaire()
        {
            // Defaults to true, so cleanup runs unless every condition below holds.
            bool bRetour;
            BillingDAO.ConstantsTypes.StruCreateDatabase strCreateDatabase = new BillingDAO.ConstantsTypes.StruCreateDatabase(ArgumentsDAO, ClassesDAO);
            try
            {
                strCreateDatabase.Initialize();
                // The structure works on Clone() results of the current arguments, and
                // RensStruFiltrePrcp01 is applied to that structure's strArg before the database
                // checks.
                strCreateDatabase.strArg = this.ArgumentsDAO.strArg.Clone();
                strCreateDatabase.strArgs = this.ArgumentsDAO.strArgs.Clone();
                strCreateDatabase.RensStruFiltrePrcp01(ref strCreateDatabase.strArg);

                bRetour = true;

                // The checks short-circuit left to right: a server name must be set, the master
                // database must open, the base must exist on the server, and only then is the
                // NO_SUPPR_FILES_LOCALBASES_TEMPORAIRE parameter read; if any earlier check fails,
                // cleanup stays allowed.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm)) > 0 &&
                    ClassesDAO.MajStruBase04.bTesterOuvrirBaseMasterWithADO(ref strCreateDatabase) &&
                    ClassesDAO.LibraryBdd.bTesterBaseGIExisteOnSqlServerADODB(ArgumentsDAO.strArg) &&
                    ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.NO_SUPPR_FILES_LOCALBASES_TEMPORAIRE, ConstantsTypes.EnumCloseDatabase.Yes))
                {
                    // Cleanup is skipped only when the database is reachable and the parameter is
                    // set.
                    bRetour = false;
                }
            }
            catch (Exception exp)
            {
                // An exception also returns false, so no cleanup happens after a failed check.
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    exp, "bSupprFilesLocalBaseTemporaire", "", EnumWithArgLineCmde.Yes,
                    EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bRetour;
        }

        /// <summary>
        /// Unlike the other folder deletions, EnumDeleteBaseDirectory.Yes is passed, so the
        /// Portable folder itself is removed, and 0 is passed where other callers pass a day count.
        /// </summary>
        private void SupprimerSubDirectoryBinEspaceExpertAssemblyPortable()
        {
            DeleteDirectory myDeleteDirectory = new DeleteDirectory(ArgumentsDAO, ClassesDAO,
                GetPathForDelete(EnumPathsGE.BinEspaceExpertAssemblyPortable),
                EnumDeleteDirectory.DeleteFileByFile,
                new List<string>(),
                EnumDeleteSubDirectory.Yes,
                0,
                EnumAffDialogException.Yes,
                EnumDeleteBaseDirectory.Yes // supprimer le dossier
                );
            myDeleteDirectory.Delete();
        }

        /// <summary>
        /// Processes the same folder as SupprimerSubDirectoryLocalBasesTemps_site but with
        /// subfolders included and errors not shown; LancerSupprimerFichiersTemporairesInutiles
        /// calls the other one first.
        /// </summary>
        private void SupprimerSubDirectoryTempsSite()
        {
            DeleteDirectory myDeleteDirectory = new DeleteDirectory(ArgumentsDAO, ClassesDAO,
                ClassesDAO.CoalaIni.szPathLocalBasesTempsSite(),
                EnumDeleteDirectory.FileSystemRmDir,
                new List<string>(),
                EnumDeleteSubDirectory.Yes,
                7,
                EnumAffDialogException.No,
                EnumDeleteBaseDirectory.No);
            myDeleteDirectory.Delete();
        }

        private void SupprimerFilesBillingServiceImplLog()
        {
            // The same log file pattern is cleared from four folders in turn; each call catches
            // its own errors, so a failure in one folder does not skip the others.
            string szPathArg = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathBinOdbcGI2x86());
            SupprimerFilesBillingServiceImplLog(szPathArg);

            szPathArg = ClassesDAO.CopyLibrary.szNullVide(ArgumentsDAO.strArg.strArgConst.vszPathCoalaRacineCoalaExeFrm);
            SupprimerFilesBillingServiceImplLog(szPathArg);

            // This path is built from the portable root plus a fixed relative path, while the
            // other three come straight from configuration or arguments.
            szPathArg = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathRacinePortable()) + @"bin\Odbc\VALBEDOR\x86";
            SupprimerFilesBillingServiceImplLog(szPathArg);

            szPathArg = ClassesDAO.CoalaIni.szPathBinEspaceExpertAssembly();
            SupprimerFilesBillingServiceImplLog(szPathArg);
        }
        private void SupprimerFilesBillingServiceImplLog(string pathArg)
        {
            try
            {
                // Blank or non-existent folders are skipped without reporting anything.
                if (!string.IsNullOrWhiteSpace(pathArg) && Directory.Exists(ClassesDAO.CopyLibrary.szNullVide(pathArg)))
                {
                    DirectoryInfo di = new DirectoryInfo(pathArg);
                    // Only files matching "BillingServiceImpl.log.*" in this folder are removed,
                    // for example "BillingServiceImpl.log.1"; subfolders are not searched.
                    foreach (var fileInfo in di.GetFiles("BillingServiceImpl.log.*"))
                    {
                        string szNomFileErr = fileInfo.FullName;
                        ClassesDAO.CopyLibraries.EnleverAttributFichierLectureSeule(szNomFileErr, EnumAffDialogException.Yes);
                        // This overload is given EnumEndPrgException.Yes and
                        // EnumAffDialogException.Yes, unlike the quieter deletions in
                        // SupprimerFichiersRepertoireWithError.
                        ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szNomFileErr, EnumWithArgLineCmde.Yes,
                            EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                    }
                }
            }
            catch (Exception exp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    exp, "SupprimerFilesBillingServiceImplLog", pathArg);
            }
        }

        /// <summary>
        /// Maps each EnumPathsGE value to a folder; values not listed in the switch, and
        /// CoalaClient when GetIsRacineExeOnCoalaClient is false, return an empty string, which
        /// every caller treats as "nothing to delete".
        /// </summary>
        private string GetPathForDelete(ConstantsTypes.EnumPathsGE enumPathsGE)
        {
            string retour = string.Empty;
            switch (enumPathsGE)
            {
                case EnumPathsGE.BinEspaceExpertAssemblyPortable:
                    retour = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathBinEspaceExpertAssembly());
                    // "Portable" is appended only to a non-blank base, so an unset assembly folder
                    // yields an empty string rather than a relative "Portable" path. Example:
                    // "D:\Bin\Assembly" becomes "D:\Bin\Assembly\Portable".
                    if (!string.IsNullOrWhiteSpace(retour))
                    {
                        retour = Path.Combine(retour, "Portable");
                    }
                    break;
                case EnumPathsGE.BinEspaceExpertAssembly:
                    retour = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathBinEspaceExpertAssembly());
                    break;
                case EnumPathsGE.CoalaClient:
                    if (ClassesDAO.CoalaIni.GetIsRacineExeOnCoalaClient())
                    {
                        retour = ArgumentsDAO.strArg.strArgConst.vszPathCoalaRacineCoalaExeFrm;
                    }
                    break;
                case EnumPathsGE.RacineGE:
                    retour = ArgumentsDAO.strArg.GetPathCoalaRacineFrm();
                    break;
                case EnumPathsGE.LocalBasesTemporaire:
                    retour = ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles();
                    break;
                case EnumPathsGE.LocalBasesTemporaireImprFact:
                    retour = ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFilesImprFact();
                    break;
                case EnumPathsGE.LocalBasesTemporaireXml:
                    retour = ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFilesXml();
                    break;
                case EnumPathsGE.LocalBasesTemporaireCpy:
                    retour = ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFilesCpy();
                    break;
                case EnumPathsGE.LocalBasesTemporaireLockMgoToSql:
                    retour = ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFilesLockMgoToSql();
                    break;
                case EnumPathsGE.LocalBasesTemporaireLockProf:
                    retour = ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFilesLockProf();
                    break;
                case EnumPathsGE.LocalBasesTemporaireLockCol:
                    retour = ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFilesLockCol();
                    break;
                case EnumPathsGE.LocalBasesTemporaireLockDos:
                    retour = ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFilesLockDos();
                    break;
                case EnumPathsGE.LocalBasesTemporaireFactureX:
                    retour = ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFilesFactureX();
                    break;
            }
            return retour;
        }

        private string GetPathFileNameSynchroMP100ExeConfig(ConstantsTypes.EnumPathsGE enumPathsGE)
        {
            // An empty folder path gives an empty result, which DeleteFileSynchroMP100ExeConfig
            // treats as "skip".
            string retour = GetPathForDelete(enumPathsGE);
            if (!string.IsNullOrWhiteSpace(retour))
            {
                retour = Path.Combine(retour, "SynchroMP100.exe.config");
            }
            return retour;
        }

        private string GetPathFileNameSynchroMP100Exe(ConstantsTypes.EnumPathsGE enumPathsGE)
        {
            // An empty folder path gives an empty result, which DeleteFileSynchroMP100Exe treats
            // as "skip".
            string retour = GetPathForDelete(enumPathsGE);
            if (!string.IsNullOrWhiteSpace(retour))
            {
                retour = Path.Combine(retour, "SynchroMP100.exe");
            }
            return retour;
        }

        private void DeleteFileSynchroMP100ExeConfig(ConstantsTypes.EnumPathsGE enumPathsGE)
        {
            string szNomFileErr = GetPathFileNameSynchroMP100ExeConfig(enumPathsGE);
            // A blank path means the folder is not configured for this EnumPathsGE value, so
            // nothing is tested or deleted.
            if (!string.IsNullOrWhiteSpace(szNomFileErr))
            {
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szNomFileErr, EnumAffDialogException.Yes))
                {
                    ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szNomFileErr, EnumAffDialogException.Yes);
                }
            }
        }

        private void DeleteFileSynchroMP100Exe(ConstantsTypes.EnumPathsGE enumPathsGE)
        {
            string szNomFileErr = GetPathFileNameSynchroMP100Exe(enumPathsGE);
            // A blank path means the folder is not configured for this EnumPathsGE value, so
            // nothing is tested or deleted.
            if (!string.IsNullOrWhiteSpace(szNomFileErr))
            {
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szNomFileErr, EnumAffDialogException.Yes))
                {
                    ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szNomFileErr, EnumAffDialogException.Yes);
                }
            }
        }
        private string GetPathFileNameLocalBasesConfigXml()
        {
            return Path.Combine(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBases()), "Config.Xml");
        }
        private void DeleteFileLocalBasesConfigXml()
        {
            // Deletion happens only when the existence test passes, so a missing Config.Xml is not
            // an error.
            string szNomFileErr = GetPathFileNameLocalBasesConfigXml();
            if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szNomFileErr, EnumAffDialogException.Yes))
            {
                ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szNomFileErr, EnumAffDialogException.Yes);
            }
        }

        /// <summary>Fonction qui supprime les répertoire et fichiers de LocalBasesSauveTemps</summary>
        ///
        private void SupprimerSubDirectoryLocalBasesSauveTemps()
        {
            // Runs with subfolders included, 1 as iMiniPeriodeJour, and the base folder kept.
            DeleteDirectory myDeleteDirectory = new DeleteDirectory(ArgumentsDAO, ClassesDAO,
                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesSauveTemps()),
                EnumDeleteDirectory.FileSystemRmDir,
                new List<string>(),
                EnumDeleteSubDirectory.Yes,
                1,
                EnumAffDialogException.Yes,
                EnumDeleteBaseDirectory.No);
            myDeleteDirectory.Delete();
        }

        /// <summary>Fonction qui supprime les répertoire et fichiers
        /// de LocalBasesTemporaire et ses sous répertoires</summary>
        /// vLocalBasesTemporaire
        private void SupprimerSubDirectoriesLocalBasesTemporaire(ConstantsTypes.EnumPathsGE enumPathsGE)
        {
            // Stays empty for every value except LocalBasesTemporaire, whose run must leave its
            // eight dedicated child folders to their own calls.
            List<string> arPathsToExclude = new List<string>();
            int iMiniPeriodeJour = 0;
            // Starts at Yes and stays so for any value not listed in the switch, together with a
            // period of 0.
            ConstantsTypes.EnumDeleteSubDirectory enumDeleteSubDirectory = EnumDeleteSubDirectory.Yes;

            string szPathDelete = GetPathForDelete(enumPathsGE);
            // A blank path means the folder is not configured, so DeleteDirectory is never built
            // for it.
            if (!string.IsNullOrWhiteSpace(szPathDelete))
            {
                switch (enumPathsGE)
                {
                    case EnumPathsGE.LocalBasesTemporaire:
                        // The parent folder is processed without its subfolders and with the eight
                        // child paths excluded, so the child folders keep the settings given in
                        // their own cases.
                        enumDeleteSubDirectory = EnumDeleteSubDirectory.No;
                        iMiniPeriodeJour = 7;
                        arPathsToExclude.Add(GetPathForDelete(EnumPathsGE.LocalBasesTemporaireImprFact));
                        arPathsToExclude.Add(GetPathForDelete(EnumPathsGE.LocalBasesTemporaireXml));
                        arPathsToExclude.Add(GetPathForDelete(EnumPathsGE.LocalBasesTemporaireCpy));
                        arPathsToExclude.Add(GetPathForDelete(EnumPathsGE.LocalBasesTemporaireLockMgoToSql));
                        arPathsToExclude.Add(GetPathForDelete(EnumPathsGE.LocalBasesTemporaireLockProf));
                        arPathsToExclude.Add(GetPathForDelete(EnumPathsGE.LocalBasesTemporaireLockCol));
                        arPathsToExclude.Add(GetPathForDelete(EnumPathsGE.LocalBasesTemporaireLockDos));
                        arPathsToExclude.Add(GetPathForDelete(EnumPathsGE.LocalBasesTemporaireFactureX));
                        break;
                    // The child folders include their subfolders and use a period of 1 or 7
                    // depending on the folder.
                    case EnumPathsGE.LocalBasesTemporaireImprFact:
                        enumDeleteSubDirectory = EnumDeleteSubDirectory.Yes;
                        iMiniPeriodeJour = 1;
                        break;
                    case EnumPathsGE.LocalBasesTemporaireXml:
                        enumDeleteSubDirectory = EnumDeleteSubDirectory.Yes;
                        iMiniPeriodeJour = 7;
                        break;
                    case EnumPathsGE.LocalBasesTemporaireCpy:
                        enumDeleteSubDirectory = EnumDeleteSubDirectory.Yes;
                        iMiniPeriodeJour = 7;
                        break;
                    case EnumPathsGE.LocalBasesTemporaireLockMgoToSql:
                        enumDeleteSubDirectory = EnumDeleteSubDirectory.Yes;
                        iMiniPeriodeJour = 1;
                        break;
                    case EnumPathsGE.LocalBasesTemporaireLockProf:
                        enumDeleteSubDirectory = EnumDeleteSubDirectory.Yes;
                        iMiniPeriodeJour = 1;
                        break;
                    case EnumPathsGE.LocalBasesTemporaireLockCol:
                        enumDeleteSubDirectory = EnumDeleteSubDirectory.Yes;
                        iMiniPeriodeJour = 1;
                        break;
                    case EnumPathsGE.LocalBasesTemporaireLockDos:
                        enumDeleteSubDirectory = EnumDeleteSubDirectory.Yes;
                        iMiniPeriodeJour = 1;
                        break;
                    case EnumPathsGE.LocalBasesTemporaireFactureX:
                        enumDeleteSubDirectory = EnumDeleteSubDirectory.Yes;
                        iMiniPeriodeJour = 1;
                        break;
                }

                // All these folders are deleted file by file and keep the base folder itself.
                DeleteDirectory myDeleteDirectory = new DeleteDirectory(ArgumentsDAO, ClassesDAO,
                    szPathDelete,
                    EnumDeleteDirectory.DeleteFileByFile,
                    arPathsToExclude,
                    enumDeleteSubDirectory,
                    iMiniPeriodeJour,
                    EnumAffDialogException.Yes,
                    EnumDeleteBaseDirectory.No);
                myDeleteDirectory.Delete();
            }
        }

        /// <summary>Fonction qui supprime les répertoire et fichiers de Temps_site</summary>
        ///
        private void SupprimerSubDirectoryLocalBasesTemps_site()
        {
            // Runs with subfolders excluded and 7 as the period; SupprimerSubDirectoryTempsSite
            // later processes the same folder again with subfolders included.
            DeleteDirectory myDeleteDirectory = new DeleteDirectory(ArgumentsDAO, ClassesDAO,
                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesTempsSite()),
                EnumDeleteDirectory.FileSystemRmDir,
                new List<string>(), EnumDeleteSubDirectory.No,
                7,
                EnumAffDialogException.Yes,
                EnumDeleteBaseDirectory.No);
            myDeleteDirectory.Delete();
        }
        /// <summary>Fonction qui supprime les répertoire et fichiers de temps_coll</summary>
        ///
        private void SupprimerSubDirectoryLocalBasesTemps_coll()
        {
            // Runs with subfolders excluded, 7 as the period, and the base folder kept.
            DeleteDirectory myDeleteDirectory = new DeleteDirectory(ArgumentsDAO, ClassesDAO,
                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesTempsColl()),
                EnumDeleteDirectory.FileSystemRmDir,
                new List<string>(),
                EnumDeleteSubDirectory.No,
                7,
                EnumAffDialogException.Yes,
                EnumDeleteBaseDirectory.No);
            myDeleteDirectory.Delete();
        }

        /// <summary>Fonction qui supprime les fichiers temporaires inutiles</summary>
        ///
        public void LancerSupprimerFichiersTemporairesInutiles()
        {
            // Updated before each step so the catch below reports the path being processed; steps
            // without an assignment, such as the LocalBasesTemporaire calls, leave the previous
            // value in place.
            string szPathFilesName = string.Empty;
            try
            {
                // Nothing is deleted when the database parameter forbids it or when the check
                // fails with an exception.
                if (bSupprFilesLocalBaseTemporaire())
                {
                    szPathFilesName = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesSauveTemps());
                    SupprimerSubDirectoryLocalBasesSauveTemps();
                    szPathFilesName = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesTempsColl());
                    SupprimerSubDirectoryLocalBasesTemps_coll();

                    // The parent LocalBasesTemporaire folder runs first with its child folders
                    // excluded, and each child is then cleared with its own settings.
                    SupprimerSubDirectoriesLocalBasesTemporaire(EnumPathsGE.LocalBasesTemporaire);
                    SupprimerSubDirectoriesLocalBasesTemporaire(EnumPathsGE.LocalBasesTemporaireXml);
                    SupprimerSubDirectoriesLocalBasesTemporaire(EnumPathsGE.LocalBasesTemporaireImprFact);
                    SupprimerSubDirectoriesLocalBasesTemporaire(EnumPathsGE.LocalBasesTemporaireCpy);
                    SupprimerSubDirectoriesLocalBasesTemporaire(EnumPathsGE.LocalBasesTemporaireLockMgoToSql);
                    SupprimerSubDirectoriesLocalBasesTemporaire(EnumPathsGE.LocalBasesTemporaireLockProf);
                    SupprimerSubDirectoriesLocalBasesTemporaire(EnumPathsGE.LocalBasesTemporaireLockCol);
                    SupprimerSubDirectoriesLocalBasesTemporaire(EnumPathsGE.LocalBasesTemporaireLockDos);
                    SupprimerSubDirectoriesLocalBasesTemporaire(EnumPathsGE.LocalBasesTemporaireFactureX);
                    szPathFilesName = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesTempsSite());
                    SupprimerSubDirectoryLocalBasesTemps_site();
                    szPathFilesName = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathBinOdbcGI2x86());
                    SupprimerFilesBillingServiceImplLog();
                    szPathFilesName = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesTempsSite());
                    SupprimerSubDirectoryTempsSite();
                    szPathFilesName = GetPathForDelete(EnumPathsGE.BinEspaceExpertAssemblyPortable);
                    SupprimerSubDirectoryBinEspaceExpertAssemblyPortable();

                    // The single-file deletions come last and run only if every folder step before
                    // them completed without an exception reaching the catch below.
                    szPathFilesName = GetPathFileNameLocalBasesConfigXml();
                    DeleteFileLocalBasesConfigXml();

                    // SynchroMP100.exe.config and SynchroMP100.exe are each looked for in three
                    // folders; folders that resolve to an empty path are skipped.
                    szPathFilesName = GetPathFileNameSynchroMP100ExeConfig(EnumPathsGE.BinEspaceExpertAssembly);
                    DeleteFileSynchroMP100ExeConfig(EnumPathsGE.BinEspaceExpertAssembly);

                    szPathFilesName = GetPathFileNameSynchroMP100ExeConfig(EnumPathsGE.CoalaClient);
                    DeleteFileSynchroMP100ExeConfig(EnumPathsGE.CoalaClient);

                    szPathFilesName = GetPathFileNameSynchroMP100ExeConfig(EnumPathsGE.RacineGE);
                    DeleteFileSynchroMP100ExeConfig(EnumPathsGE.RacineGE);

                    szPathFilesName = GetPathFileNameSynchroMP100Exe(EnumPathsGE.BinEspaceExpertAssembly);
                    DeleteFileSynchroMP100Exe(EnumPathsGE.BinEspaceExpertAssembly);

                    szPathFilesName = GetPathFileNameSynchroMP100Exe(EnumPathsGE.CoalaClient);
                    DeleteFileSynchroMP100Exe(EnumPathsGE.CoalaClient);

                    szPathFilesName = GetPathFileNameSynchroMP100Exe(EnumPathsGE.RacineGE);
                    DeleteFileSynchroMP100Exe(EnumPathsGE.RacineGE);
                }
            }
            catch (Exception exp)
            {
                // The first exception that escapes stops the remaining steps; the dialog flag is
                // No, so it is logged rather than shown.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    exp, "LancerSupprimerFichiersTemporairesInutiles", szPathFilesName, EnumWithArgLineCmde.No,
                    EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        private void SupprOneDirOldFilesTempsSiteNonFacturation(string szPathArg)
        {
            // Filled by RechContenuRepertoireNonTrieWithSubDir with one entry per folder and one
            // entry per file, indexed from 1 as used by the loops below.
            ConstantsTypes.StruListerFichier StruListerFichier = new ConstantsTypes.StruListerFichier();
            try
            {
                StruListerFichier.Initialize();
                int iCompteur;
                bool bNonTrouve;
                int j;
                bool bNonTrouveFile;
                // DateAdd with the "y" interval adds days, so this cutoff is 150 days before
                // vDateJour.
                DateTime? vDate01 = DateAndTime.DateAdd("y", -150, this.ClassesDAO.CopyLibrary.vDateJour());

                // An empty path skips the listing; the loops below then depend on
                // lNombreDirectories.
                if (Strings.Len(szPathArg) > 0)
                {
                    this.ClassesDAO.ContenuRepertoire01.RechContenuRepertoireNonTrieWithSubDir(
                        StruListerFichier, szPathArg, "", true);
                }
                iCompteur = 1;
                bNonTrouve = false;
                // The flag-driven loops walk folders from 1 to lNombreDirectories and, within
                // each, files from 1 to lNombreFiles; the counts are checked before entering, so
                // empty lists are never indexed.
                if (StruListerFichier.lNombreDirectories > 0)
                {
                    while (!bNonTrouve)
                    {
                        // parcourt des fichiers
                        j = 1;
                        bNonTrouveFile = false;
                        if (StruListerFichier.strListeFichierOneDir[iCompteur].lNombreFiles > 0)
                            {
                                while (!bNonTrouveFile)
                                {
                                    // Each file's last-write time is compared with the cutoff
                                    // through iCompDate, and the file is deleted only when the
                                    // result is positive.
                                    if (this.ClassesDAO.CopyLibrary.iCompDate(StruListerFichier.strListeFichierOneDir[iCompteur].strListeFichierOneFile[j].vLastWriteTime, vDate01) > 0)
                                    {
                                        // Each deletion has its own try, so one file that cannot
                                        // be removed is reported and the scan continues with the
                                        // next file.
                                        try
                                        {
                                            string szNomFileErr = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(StruListerFichier.strListeFichierOneDir[iCompteur].szPathDirectory) + StruListerFichier.strListeFichierOneDir[iCompteur].strListeFichierOneFile[j].szFileName;
                                            this.ClassesDAO.CopyLibraries.EnleverAttributFichierLectureSeule(szNomFileErr, EnumAffDialogException.Yes);
                                            FileSystem.Kill(szNomFileErr);
                                        }
                                        catch (Exception exp)
                                        {
                                            this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                                              exp, "SupprOneDirOldFilesTempsSiteNonFacturation", "");
                                        }
                                    }
                                    j = j + 1;
                                    // The loop stops once j passes the file count; for a folder
                                    // with 3 files, j takes the values 1, 2 and 3.
                                    if (j > (StruListerFichier.strListeFichierOneDir[iCompteur].lNombreFiles)) { bNonTrouveFile = true; }
                                }
                            }
                        iCompteur = iCompteur + 1;
                        // The loop stops once iCompteur passes the folder count.
                        if (iCompteur > (StruListerFichier.lNombreDirectories)) { bNonTrouve = true; }
                    }
                }
            }
            catch (Exception exp)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    exp, "SupprOneDirOldFilesTempsSiteNonFacturation", "", EnumWithArgLineCmde.No,
                    EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>Fonction qui supprime les fichiers time agés de plus de150 jours dans TEMPS_SITE</summary>
        /// <param name="strMouliArg">Descriptif des arguments des méthodes</param>
        ///
        public void LancerSupprimerOldFilesTempsSiteNonFacturation(ref ConstantsTypes.StruMouli strMouliArg)
        {
            try
            {
                // Old files are removed only in disconnected mode; otherwise the method does
                // nothing.
                if (strMouliArg.strArg.strArgConst.bModeDeconnecteFrm)
                {
                    // delete 150 jours site
                    string szPathFilesName = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.CoalaIni.szPathLocalBasesTempsSite());
                    // The TEMPS_SITE folder and the temps folder are scanned the same way and with
                    // the same cutoff; an unset path arrives as an empty string and is not listed.
                    SupprOneDirOldFilesTempsSiteNonFacturation(szPathFilesName);

                    // delete 150 jours temps_x
                    szPathFilesName = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.CoalaIni.szPathLocalBasesTemps());
                    SupprOneDirOldFilesTempsSiteNonFacturation(szPathFilesName);
                }
            }
            catch (Exception exp)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    exp, "LancerSupprimerOldFilesTempsSiteNonFacturation", "", EnumWithArgLineCmde.No,
                    EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
    }
}
