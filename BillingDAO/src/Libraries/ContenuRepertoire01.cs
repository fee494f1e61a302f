/*
 * Writes a test result string to a text file and builds file listings of directories. The result
 * writers call down a chain. A boolean becomes text, the file name comes from
 * strArgArg.strArgTrait, and LancerEcrireResultStringInFileNameResultTestWithArgAndPath deletes
 * and rewrites the target file with VB file-number I/O. The listing methods do one of three
 * things: append bare names to a StruListFiles, fill a 1-based per-directory tree in a
 * StruListerFichier (optionally recursive), or keep names ordered by last write time.
 * EcrireChronoVALBEDOR uses ArgumentsDAO.lRetVal as a running timer baseline shared between calls.
 * Most methods catch their exceptions and report them through AfficherDialogBoxErrorWithException
 * instead of rethrowing.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using FileIO = Microsoft.VisualBasic.FileIO;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
#pragma warning disable CA1707
#pragma warning disable IDE1006
namespace BillingDAO.Libraries
{
    /// <summary>
    /// Holds the two objects passed to the constructor. The methods reach the libraries, the
    /// settings, the progress display and the timer baseline only through them.
    /// </summary>
    public class ContenuRepertoire01 
    {
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }

        public ContenuRepertoire01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Writes the outcome of IsConnectedToInternet to the result file named in strArgArg, going
        /// through the boolean-to-text writer.
        /// </summary>
        public void LanceTestConnectionInternet(StruArg strArgArg)
        {
            LanceEcrireResultTrueFalseInFileNameResultTest(strArgArg, this.ClassesDAO.Library.IsConnectedToInternet());
        }

        /// <summary>
        /// Logs the ticks elapsed since ArgumentsDAO.lRetVal under the given function name, then
        /// makes now the new baseline, so consecutive calls time consecutive segments. Example:
        /// lRetVal 1000 and TickCount 1250 log " 250", since Conversion.Str puts a leading space
        /// before non-negative numbers.
        /// </summary>
        public void EcrireChronoVALBEDOR(string szFunctionNameArg)
        {
            int lChroGetTickCount;

            lChroGetTickCount = Environment.TickCount;

            this.ClassesDAO.CopyLibraries.logErreur("Diff TickCount - " + szFunctionNameArg, Conversion.Str(lChroGetTickCount - this.ArgumentsDAO.lRetVal), null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
            // TickCount is read again after logging rather than reusing lChroGetTickCount, so the
            // time spent writing the log is left out of the next segment.
            this.ArgumentsDAO.lRetVal = Environment.TickCount;
        }

        /// <summary>
        /// Makes sure the temporary-files directory from CoalaIni exists, then writes the result
        /// into the named file there.
        /// </summary>
        public void LancerEcrireResultStringInFileNameResultTestWithArg(StruArg strArgArg, string szFileNameResultArg, string szResultArg)
        {
            string szFileNameCompletPath;
            try
            {
                this.ClassesDAO.CopyLibraries.CreerRepertoire(this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()));
                LancerEcrireResultStringInFileNameResultTestWithArgAndPath(strArgArg, this.ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles(), szFileNameResultArg, szResultArg);
            }
            catch (Exception ex)
            {
                // No path is known at this level, so the dialog receives an empty one.
                szFileNameCompletPath = "";
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerEcrireResultStringInFileNameResultTestWithArg", szFileNameCompletPath, EnumWithArgLineCmde.Yes);
            }
        }

        /// <summary>
        /// Writes szResultArg into szPathArg joined with szFileNameResultArg, replacing any earlier
        /// file so the result is never appended to old content. PrintLine adds its own line end
        /// after the text, so "X" gives the file "X\r\n\r\n": the result followed by an empty line.
        /// </summary>
        public void LancerEcrireResultStringInFileNameResultTestWithArgAndPath(StruArg strArgArg, string szPathArg, string szFileNameResultArg, string szResultArg)
        {
            int lFiFile;
            // Starts empty so the error dialog has a value to show even when the failure happens
            // before the path is built.
            string szFileNameCompletPath=String.Empty;

            try
            {
                this.ClassesDAO.CopyLibraries.CreerRepertoire(szPathArg);
                szFileNameCompletPath = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathArg);
                szFileNameCompletPath += szFileNameResultArg;
                this.ClassesDAO.CopyLibraries.DetruireFichierWithTest(szFileNameCompletPath);
                // FreeFile hands out the next unused VB file number, which FileOpen, PrintLine and
                // FileClose must all share.
                lFiFile = FileSystem.FreeFile();
                FileSystem.FileOpen(lFiFile, szFileNameCompletPath, OpenMode.Output);
                FileSystem.PrintLine(lFiFile, szResultArg + "\r\n");
                FileSystem.FileClose(lFiFile);
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerEcrireResultStringInFileNameResultTestWithArgAndPath", szFileNameCompletPath, EnumWithArgLineCmde.Yes);
            }
        }

        /// <summary>
        /// Takes the file name from strArgTrait.vszFileNameResultTestFrm, passed through
        /// szNullVide, and writes into the temporary-files directory.
        /// </summary>
        public void LancerEcrireResultStringInFileNameResultTest(StruArg strArgArg, string szResultArg)
        {
            try
            {
                LancerEcrireResultStringInFileNameResultTestWithArg(strArgArg, this.ClassesDAO.CopyLibrary.szNullVide(strArgArg.strArgTrait.vszFileNameResultTestFrm), szResultArg);
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerEcrireResultStringInFileNameResultTest", "", EnumWithArgLineCmde.Yes);
            }

        }

        /// <summary>
        /// Turns the boolean into the text returned by szRenvUpperTrueFalseWithBoolean and writes
        /// it to the result file named in strArgArg.
        /// </summary>
        public void LanceEcrireResultTrueFalseInFileNameResultTest(StruArg strArgArg, bool bResultArg)
        {
            try
            {
                string szResult = this.ClassesDAO.Library.szRenvUpperTrueFalseWithBoolean(bResultArg);
                LancerEcrireResultStringInFileNameResultTest(strArgArg, szResult);
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LanceEcrireResultTrueFalseInFileNameResultTest", "", EnumWithArgLineCmde.Yes);
            }
        }

        /// <summary>
        /// Lists every file of the directory using the pattern "*.*".
        /// </summary>
        public void RechContenuRepertoireNonTrie(string szPathArg, StruListFiles strListFilesArg)
        {
            RechContenuRepertoireNonTrieWithJoker(szPathArg, strListFilesArg, "*.*");
        }

        /// <summary>
        /// Appends the bare names (no path) of the directory's top-level files that match
        /// szJokerArg to szTabNameFile, adding one to lNbreFiles per name. Nothing is cleared
        /// first, so repeated calls accumulate. A missing directory leaves the list as it was,
        /// without any error.
        /// </summary>
        public void RechContenuRepertoireNonTrieWithJoker(string szPathArg, StruListFiles strListFilesArg, string szJokerArg)
        {
            try
            {
                // pas de sommaire pour le répertoire, on appelle les fichiers avec le driver

                if (FileIO.FileSystem.DirectoryExists(szPathArg))
                {
                    string[] MyFilesAsRetour = Directory.GetFiles(szPathArg, szJokerArg, SearchOption.TopDirectoryOnly);
                    foreach (string strFileName in MyFilesAsRetour)
                    {
                        FileInfo MyfileInfo = new FileInfo(strFileName);
                        strListFilesArg.lNbreFiles += 1;
                        strListFilesArg.szTabNameFile.Add(MyfileInfo.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RechContenuRepertoireNonTrie", szPathArg, EnumWithArgLineCmde.Yes);
            }

        }

        /// <summary>
        /// Adds one entry per visited directory that has at least one matching file, each entry
        /// holding the name, full path and three dates of every file. Directories without matching
        /// files get no entry, but their subdirectories are still searched when bSubDirectoriesArg
        /// is true. lNombreDirectories and each lNombreFiles must equal the index of the last item
        /// in their list. Example: a first directory with two files gives strListeFichierOneDir
        /// [null, dir] and dir.strListeFichierOneFile [null, f1, f2], with counts 1 and 2.
        /// </summary>
        public void RechContenuRepertoireNonTrieWithSubDir(StruListerFichier strListerFichierArg, string szPathArg, string szJokerArg, bool bSubDirectoriesArg)
        {
            string szJoker;
            string[] MyFilesAsRetour;
            bool bFirstDir;
            int i, a;
            string szName, szFileName;
            StruListeFichierOneFile StrListeFichierOneFile;

            try
            {
                // pas de sommaire pour le répertoire, on appelle les fichiers avec le driver

                if (FileIO.FileSystem.DirectoryExists(szPathArg))
                {
                    // An empty pattern falls back to "*.*". The recursion passes on the original
                    // szJokerArg, so each level applies the same fallback.
                    if (Strings.Len(szJokerArg) == 0)
                    {
                        szJoker = "*.*";
                    }
                    else
                    {
                        szJoker = szJokerArg;
                    }
                    MyFilesAsRetour = Directory.GetFiles(szPathArg, szJoker, SearchOption.TopDirectoryOnly);
                    bFirstDir = true;
                    foreach (string strFileName in MyFilesAsRetour)
                    {
                        FileInfo MyfileInfo = new FileInfo(strFileName);
                        // The directory entry is created only on the first file, which is why
                        // directories without matching files leave no entry.
                        if (bFirstDir)
                        {
                            strListerFichierArg.lNombreDirectories += 1;
                            a = strListerFichierArg.lNombreDirectories;
                            StruListeFichierOneDir strListeFichierOneDir = new StruListeFichierOneDir();
                            strListeFichierOneDir.szPathDirectory = szPathArg;
                            // Both lists are read from index 1 (VB arrays): index 0 is left empty.
                            if (strListerFichierArg.strListeFichierOneDir.Count == 0) strListerFichierArg.strListeFichierOneDir.Add(null);
                            strListeFichierOneDir.Initialize();
                            // The placeholder keeps file index 0 empty so lNombreFiles can be used
                            // directly as the index of the newly added file.
                            strListeFichierOneDir.strListeFichierOneFile.Add(null);
                            strListerFichierArg.strListeFichierOneDir.Add(strListeFichierOneDir);
                            bFirstDir = false;
                        }
                        else
                        {
                            // Subdirectories are only visited after this loop, so
                            // lNombreDirectories cannot change while files are being added, and a
                            // still points at this directory's entry.
                            a = strListerFichierArg.lNombreDirectories;
                        }
                        strListerFichierArg.strListeFichierOneDir[a].lNombreFiles += 1;
                        // i equals the new file's position because of the null at index 0: the
                        // first file gets lNombreFiles 1 and sits at index 1.
                        i = strListerFichierArg.strListeFichierOneDir[a].lNombreFiles;
                        StrListeFichierOneFile = new StruListeFichierOneFile();
                        strListerFichierArg.strListeFichierOneDir[a].strListeFichierOneFile.Add(StrListeFichierOneFile);
                        szName = MyfileInfo.Name;
                        szFileName = MyfileInfo.FullName;
                        strListerFichierArg.strListeFichierOneDir[a].strListeFichierOneFile[i].szFileName = szName;
                        strListerFichierArg.strListeFichierOneDir[a].strListeFichierOneFile[i].szPathFileName = szFileName;
                        // Each of the three dates comes from a library call that is told to show a
                        // dialog on exception.
                        strListerFichierArg.strListeFichierOneDir[a].strListeFichierOneFile[i].vCreationTime = this.ClassesDAO.Library.vRenvDateFileCreationTime(szFileName, EnumAffDialogException.Yes);
                        strListerFichierArg.strListeFichierOneDir[a].strListeFichierOneFile[i].vLastWriteTime = this.ClassesDAO.Library.vRenvDateFileLastWriteTime(szFileName, EnumAffDialogException.Yes);
                        strListerFichierArg.strListeFichierOneDir[a].strListeFichierOneFile[i].vLastAccessTime = this.ClassesDAO.Library.vRenvDateFileLastAccessTime(szFileName, EnumAffDialogException.Yes);
                    }
                    if (bSubDirectoriesArg)
                    {
                        // récup des sous répertoires
                        MyFilesAsRetour = Directory.GetDirectories(szPathArg, "*", SearchOption.TopDirectoryOnly);
                        foreach (string szFileName1 in MyFilesAsRetour)
                        {
                            DirectoryInfo MyDirInfo = new DirectoryInfo(szFileName1);
                            // The recursion happens after the current directory's files are
                            // stored, so directories are numbered in pre-order: the parent first,
                            // then each subtree in the order GetDirectories returns.
                            RechContenuRepertoireNonTrieWithSubDir(strListerFichierArg, MyDirInfo.FullName, szJokerArg, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message identifies the failing level by its path and pattern.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RechContenuRepertoireNonTrieWithSubDir", szPathArg + "/" + szJokerArg, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes);
            }
        }

        /// <summary>
        /// Fills strListFilesArg with the names of the directory's top-level files, ordered by
        /// ascending last write time, and reports progress through AffCompteurInFrmMain01 using
        /// szMessArg. bTabTempoDate is a parallel list holding each name's date, and the two are
        /// swapped together so index i of both refers to the same file. The dates start at index 0,
        /// so they line up with szTabNameFile only if that list is empty on entry.
        /// </summary>
        public void RechContenuRepertoireTrieDateModification(string szPathArg, StruListFiles strListFilesArg, string szMessArg)
        {
            string a;
            DateTime bTempo;
            int i, t;
            bool bRestePermut;
            string szMess;
            List<DateTime> bTabTempoDate = new List<DateTime>();

            try
            {
                // t counts swaps across the whole call and drives the progress display.
                t = 0;
                // On remet le compteur à zéro (utile à l'appelant)
                strListFilesArg.lNbreFiles = 0;
                if (FileIO.FileSystem.DirectoryExists(this.ClassesDAO.CopyLibrary.szNullVide(szPathArg)))
                {
                    DirectoryInfo MyDirInfo = new DirectoryInfo(szPathArg);
                    foreach (FileInfo fil_loopVariable in MyDirInfo.GetFiles())
                    {
                        var file = fil_loopVariable;
                        // pas de sommaire pour le répertoire, on appelle les fichiers avec le driver
                        strListFilesArg.lNbreFiles += 1;
                        strListFilesArg.szTabNameFile.Add(file.Name);
                        bTabTempoDate.Add(file.LastWriteTime);
                        // classement par date de modification croissante
                        do
                        {
                            // After each file is appended, bubble passes repeat until one makes no
                            // swap, so the new file moves left into place and the list is sorted
                            // again before the next file is read. Example: dates [09:00, 11:00]
                            // plus a new 10:00 become [09:00, 10:00, 11:00] after one swap, and a
                            // second pass confirms it.
                            bRestePermut = false;
                            // The lNbreFiles > 1 test skips sorting while there is a single file,
                            // and the check on i + 1 below stops the last index from reading past
                            // the end of the dates.
                            for (i = 0; i < strListFilesArg.lNbreFiles && strListFilesArg.lNbreFiles > 1; i++)
                            {
                                // The strict comparison leaves files with equal dates in their
                                // reading order.
                                if (i + 1 < bTabTempoDate.Count && bTabTempoDate[i] > bTabTempoDate[i + 1])
                                {
                                    // on permute
                                    a = strListFilesArg.szTabNameFile[i];
                                    bTempo = bTabTempoDate[i];
                                    strListFilesArg.szTabNameFile[i] = strListFilesArg.szTabNameFile[i + 1];
                                    bTabTempoDate[i] = bTabTempoDate[i + 1];
                                    strListFilesArg.szTabNameFile[i + 1] = a;
                                    bTabTempoDate[i + 1] = bTempo;
                                    bRestePermut = true;
                                    t++;
                                    // On every 101st swap the display shows the message and the
                                    // name of the file being placed, then the count restarts.
                                    if (t > 100)
                                    {
                                        t = 0;
                                        szMess = szMessArg + "\r\n" + file.Name;
                                        this.ArgumentsDAO.AffCompteurInFrmMain01(szMess);
                                    }
                                }
                            }
                        }
                        while (bRestePermut);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RechContenuRepertoireTrieDateModification", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes);
            }
        }

        /// <summary>
        /// Writes the boolean result to the full path in strArgTrait.vszPathFileNameResultTestFrm,
        /// splitting it into directory and file name so the shared writer can rebuild it. Nothing
        /// is written when that value is empty after szNullVide.
        /// </summary>
        public void LanceEcrireResultTrueFalseInPathFileNameResultTest(ref StruArg strArgArg, bool bResultArg)
        {
            try
            {
                if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strArgArg.strArgTrait.vszPathFileNameResultTestFrm)) > 0)
                {
                    string szResult;
                    string szFirstPath = this.ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(this.ClassesDAO.CopyLibrary.szNullVide(strArgArg.strArgTrait.vszPathFileNameResultTestFrm));
                    // on crée le répertoire sinon ça sert à rien
                    this.ClassesDAO.CopyLibraries.CreerRepertoire(szFirstPath);
                    string szFileName = this.ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(this.ClassesDAO.CopyLibrary.szNullVide(strArgArg.strArgTrait.vszPathFileNameResultTestFrm));
                    szResult = this.ClassesDAO.Library.szRenvUpperTrueFalseWithBoolean(bResultArg);
                    LancerEcrireResultStringInFileNameResultTestWithArgAndPath(strArgArg, szFirstPath, szFileName, szResult);
                }
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LanceEcrireResultTrueFalseInPathFileNameResultTest");

            }
        }

        /// <summary>
        /// Asks for a file name through szSaveFileWithWindowOpenFile and writes the returned text
        /// to the result file. The filter label is the configured szNomFiltreDonnerNomFichierFrm
        /// when it is not blank. Otherwise it is chosen from the configured extension,
        /// case-insensitively, and stays empty for an extension other than ".pdf" or ".xlsx". The
        /// default name and the root folder also come from the same filter settings.
        /// </summary>
        public void LancerDonnerNomFichier(ref StruMouli strMouliArg)
        {
            string szResult;
            string szFilter = string.Empty;
            try
            {
                AppliFiltrePrcp01 ZeAppliFiltrePrcp01 = new AppliFiltrePrcp01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
                if (!String.IsNullOrWhiteSpace(ZeAppliFiltrePrcp01.GetStruFiltrePrcp01(ref this.ArgumentsDAO.strFiltrePrcp01).strFiltreAutre.szNomFiltreDonnerNomFichierFrm))
                    szFilter = ZeAppliFiltrePrcp01.GetStruFiltrePrcp01(ref this.ArgumentsDAO.strFiltrePrcp01).strFiltreAutre.szNomFiltreDonnerNomFichierFrm;
                else
                {
                    switch (ZeAppliFiltrePrcp01.GetStruFiltrePrcp01(ref this.ArgumentsDAO.strFiltrePrcp01).strFiltreAutre.szExtensionPdfDonnerNomFichierFrm .ToLower())
                    {
                        case ".pdf":
                            szFilter = "Fichiers Adobe PDF";
                            break;
                        case ".xlsx":
                            szFilter = "Fichier Microsoft Office Excel";
                            break;
                    }
                }
                // Strings.Mid from position 2 for 3 characters drops the leading dot, so ".pdf" is
                // passed as "pdf".
                szResult = this.ClassesDAO.Library.szSaveFileWithWindowOpenFile(szFilter, 0, "", ZeAppliFiltrePrcp01.GetStruFiltrePrcp01(ref this.ArgumentsDAO.strFiltrePrcp01).strFiltreAutre.szFichierPDFDonnerNomFichierFrm , ZeAppliFiltrePrcp01.GetStruFiltrePrcp01(ref this.ArgumentsDAO.strFiltrePrcp01).strFiltreAutre.szRacinePDFDonnerNomFichierFrm, Strings.Mid(ZeAppliFiltrePrcp01.GetStruFiltrePrcp01(ref this.ArgumentsDAO.strFiltrePrcp01).strFiltreAutre.szExtensionPdfDonnerNomFichierFrm, 2, 3));
                // Goes through the chain that writes into the temporary-files directory under
                // strArg's result file name.
                LancerEcrireResultStringInFileNameResultTest(strMouliArg.strArg, szResult);
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerDonnerNomFichier", "", default(EnumWithArgLineCmde), default(EnumEndPrgException), default(EnumAffDialogException), EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Writes the names of the files in strArgTrait.vszPathRepertoireContenuFrm, oldest
        /// modification first and one per line, into the result file named in
        /// strArgTrait.vszFileNameResultTestFrm inside the temporary-files directory. The file is
        /// opened before the listing runs, so an empty or missing directory still produces an empty
        /// file.
        /// </summary>
        public void LanceRechContenuRepertoireTrieDateModification(ref StruMouli strMouliArg)
        {
            int lFiFile;
            string szPathFileName;
            StruListFiles strListFiles = new StruListFiles();

            try
            {
                // on initialise la SRUCTEXTE avant de faire de la merde
                strListFiles.Initialize();

                lFiFile = -1;

                // on crée le fichier de retour dans le répertoire des fichiers temporaires
                szPathFileName = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
                szPathFileName += this.ClassesDAO.CopyLibrary.szNullVide(strMouliArg.strArg.strArgTrait.vszFileNameResultTestFrm);

                this.ClassesDAO.CopyLibraries.CreerRepertoire(this.ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
                // An earlier result file is removed before opening, so the new list replaces it.
                if (this.ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathFileName, EnumAffDialogException.Yes))
                {
                    FileSystem.Kill(szPathFileName);
                }

                lFiFile = FileSystem.FreeFile();
                FileSystem.FileOpen(lFiFile, szPathFileName, OpenMode.Output);

                // An empty message makes the progress display show only a line break and the file
                // name.
                RechContenuRepertoireTrieDateModification(this.ClassesDAO.CopyLibrary.szNullVide(strMouliArg.strArg.strArgTrait.vszPathRepertoireContenuFrm), strListFiles, "");

                // on écrit c dans le fichier
                for (int i = 0, loopTo = strListFiles.lNbreFiles - 1; i <= loopTo; i++)
                {
                    // Names are stored from index 0, so the loop runs from 0 to lNbreFiles - 1.
                    FileSystem.PrintLine(lFiFile, strListFiles.szTabNameFile[i] );
                }
                FileSystem.FileClose(lFiFile) ;
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LanceRechContenuRepertoireTrieDateModification");
            }
        }

    }
}
