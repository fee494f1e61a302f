/*
 * Clears out a directory tree on disk using settings fixed at construction: whether subfolders are
 * processed, how emptied folders are removed, an age limit in days for files, folder paths to
 * skip, whether the base folder goes too, and whether errors show a dialog. Delete is the entry
 * point: it walks the first-level folders of PathDirectory, then the base folder's own files, and
 * finally the base folder itself if requested. bSupprimeRepertoireRecursif descends into folders
 * and removes them; in DeleteFileByFile mode it calls SupprimerFichiersRepertoireWithDate. That
 * method deletes files older than the cutoff and passes each non-excluded subfolder back to the
 * first method. Most failures are caught and passed to AfficherDialogBoxErrorWithException rather
 * than thrown.
 */
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;
using System;
using System.Collections.Generic;
using System.IO;

namespace BillingDAO.Libraries
{
    /// <summary>
    /// Nouveau 12/08/2023 : permet de supprimer un répertoire particulier en supprimant les fichiers contenus dans ce répertoire et les fichiers des sous-répertoires.
    /// Il est aussi possible de les supprimer le répertoire particulier
    /// </summary>
    public class DeleteDirectory
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private string PathDirectory { get; set; }
        /// <summary>
        /// Sets how bSupprimeRepertoireRecursif removes a folder it reaches. FileSystemRmDir
        /// removes it only if it is already empty. DeleteFileByFile first runs the dated file
        /// deletion on it, then removes it if that left it empty.
        /// </summary>
        private EnumDeleteDirectory EnumDeleteDirectory { get; set; }
        /// <summary>
        /// Must be Yes for any recursion into subfolders; SupprimerFichiersRepertoireWithDate also
        /// requires its own argument to be Yes before it walks subfolders.
        /// </summary>
        private EnumDeleteSubDirectory EnumDeleteSubDirectory { get; set; }
        /// <summary>
        /// Age limit in days. Files last written earlier than this many days before vDateJour() are
        /// deleted; zero or a negative value moves the cutoff to one day after vDateJour() instead.
        /// </summary>
        private int NbreJoursDelai { get; set; }
        /// <summary>
        /// Passed to the error reporter to decide whether a dialog appears; the read-only clearing
        /// calls always pass No instead.
        /// </summary>
        private EnumAffDialogException EnumAffDialogException { get; set; }
        private EnumDeleteBaseDirectory EnumDeleteBaseDirectory { get; set; }
        /// <summary>
        /// Folder paths that SupprimerFichiersRepertoireWithDate does not hand on for deletion,
        /// compared case-insensitively after szRajouteAntiBarre; null or an empty list means
        /// nothing is skipped.
        /// </summary>
        private List<string> ListSubFolderAEviter { get; set; }
        /// <summary>
        /// Only stores the settings and touches nothing on disk. Every method uses ClassesDAO
        /// helpers, including inside its catch blocks.
        /// </summary>
        public DeleteDirectory(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO, string pathDirectory, EnumDeleteDirectory enumDeleteDirectory, List<string> listSubFolderAEviter, EnumDeleteSubDirectory enumDeleteSubDirectory, int nbreJoursDelai, EnumAffDialogException enumAffDialogException, EnumDeleteBaseDirectory enumDeleteBaseDirectory)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            
            PathDirectory = pathDirectory;
            EnumDeleteDirectory = enumDeleteDirectory;
            ListSubFolderAEviter = listSubFolderAEviter;
            EnumDeleteSubDirectory = enumDeleteSubDirectory;
            NbreJoursDelai = nbreJoursDelai;
            EnumAffDialogException = enumAffDialogException;
            EnumDeleteBaseDirectory = enumDeleteBaseDirectory;
        }

        /// <summary>
        /// Supprimer un repertoire et ses sous-répertoires
        /// </summary>
        public bool bSupprimeRepertoireRecursif(string szPathArg)
        {
            string szChemin; string szCheminSource;
            // Grows by one slot per subfolder found; nLen counts the filled slots and bounds the
            // loop below.
            string[] tabRepertoire = new string[] { };
            int nLen; int i;
            bool bRet = true;

            nLen = 0;
            try
            {
                // When the path does not exist, nLen stays 0 and no entries are processed, but the
                // removal step further down is still attempted.
                if (Microsoft.VisualBasic.FileIO.FileSystem.DirectoryExists(ClassesDAO.CopyLibrary.szNullVide(szPathArg)))
                {
                    DirectoryInfo oInfoRepertoire = new DirectoryInfo(szPathArg);
                    nLen = 0;
                    // Only subdirectories are listed here, so the attribute test below gives each
                    // entry a trailing backslash.
                    foreach (DirectoryInfo di in oInfoRepertoire.GetDirectories())
                    {
                        szChemin = di.Name;

                        //****RecuperePathFichierRepertoire :
                        if (szChemin != "." && szChemin != "..")
                        {
                            //****RedimTableaWhile tabRepertoire , nLen :
                            Array.Resize(ref tabRepertoire, tabRepertoire.Length + 1);

                            // The trailing backslash is how the loop below tells folders, which
                            // are recursed into, from other entries, which are deleted.
                            if ((Microsoft.VisualBasic.FileSystem.GetAttr(Path.Combine(szPathArg, szChemin)) & Microsoft.VisualBasic.FileAttribute.Directory) == Microsoft.VisualBasic.FileAttribute.Directory)
                            {
                                tabRepertoire[nLen] = Path.Combine(szPathArg, szChemin) + "\\";
                            }
                            else
                            {
                                tabRepertoire[nLen] = Path.Combine(szPathArg, szChemin);
                            }

                            nLen = nLen + 1;
                        }
                    }
                }

                //***Efface les fichier + Appel Recusif 
                for (i = 0; i < nLen; i++)
                {
                    // Entries ending in a backslash are folders. Recursion happens only when
                    // EnumDeleteSubDirectory is Yes, and its bool result is not checked.
                    if (Microsoft.VisualBasic.Strings.Right(tabRepertoire[i], 1) == "\\")
                    {
                        if (EnumDeleteSubDirectory == EnumDeleteSubDirectory.Yes)
                        {
                            bSupprimeRepertoireRecursif(tabRepertoire[i]);
                        }
                    }
                    else
                    {
                        // Other entries have their read-only attribute cleared before Kill. Any
                        // failure is ignored so the remaining entries are still processed.
                        try
                        {
                            szCheminSource = tabRepertoire[i];

                            ClassesDAO.CopyLibraries.EnleverAttributFichierLectureSeule(szCheminSource, EnumAffDialogException.No);

                            Microsoft.VisualBasic.FileSystem.Kill(szCheminSource);
                        }
                        catch
                        {
                        }
                    }
                }

                // A drive root such as C:\ ends in ':\' and is never removed. Any other path goes
                // on to removal, including the recursive ones passed with a trailing backslash.
                if (Microsoft.VisualBasic.Strings.Right(szPathArg, 2) != ":\\")
                {
                    try
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(szPathArg);

                        // Any other EnumDeleteDirectory value leaves the folder in place. Errors
                        // in this block are swallowed, so the method still returns true.
                        switch (EnumDeleteDirectory)
                        {
                            case EnumDeleteDirectory.FileSystemRmDir:
                                // The folder is removed only when nothing is left inside, so a
                                // folder still holding a file that could not be deleted survives.
                                if (directoryInfo.Exists && directoryInfo.GetDirectories().Length == 0 && directoryInfo.GetFiles().Length == 0)
                                {
                                    Microsoft.VisualBasic.FileSystem.RmDir(szPathArg);
                                }
                                break;

                            case EnumDeleteDirectory.DeleteFileByFile:
                                // With Yes, this deletes files older than the cutoff and sends
                                // each non-excluded subfolder back into this method; newer files
                                // keep the folder from being deleted just after.
                                SupprimerFichiersRepertoireWithDate(szPathArg, EnumDeleteSubDirectory.Yes);
                                if (directoryInfo.Exists && directoryInfo.GetDirectories().Length == 0 && directoryInfo.GetFiles().Length == 0)
                                {
                                    Directory.Delete(szPathArg);
                                }
                                break;
                        }


                    }
                    catch
                    {
                    }
                }

            }
            catch (System.Exception ex)
            {
                // Only an error outside the inner try blocks, such as one from the folder listing,
                // makes the result false; it is reported with the path rather than thrown.
                bRet = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bSupprimeRepertoireRecursif", szPathArg, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException, EnumFileNameLog.LocalBaseErreursLog);
            }

            return bRet;
        }

        /// <summary>
        /// Supprimer les fichiers d'un répertoire par rapport à une date. Utilisation d'une listes pour le repertoires à éviter
        /// </summary>
        public void SupprimerFichiersRepertoireWithDate(string szPathArg, EnumDeleteSubDirectory enumDeleteSubDirectoryArg)
        {
            DateTime? dtDateModif; DateTime? dtDateDelai;
            string szSource; string szRepertoire; string szFichierSourceComplet; string szSubChemin;
            List<string> ListAntiBarreSubFolderAEviter = new List<string>();

            try
            {
                // Builds a normalized copy of the exclusion list, dropping blank entries, so each
                // item is in the same form as szSubChemin when compared below.
                if (ListSubFolderAEviter != null && ListSubFolderAEviter.Count > 0)
                {
                    foreach (var item in ListSubFolderAEviter)
                    {
                        if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(item)) > 0)
                        {
                            ListAntiBarreSubFolderAEviter.Add(ClassesDAO.CopyLibrary.szRajouteAntiBarre(item));
                        }
                    }
                }


                // DateAdd with the "y" interval counts days. With NbreJoursDelai 30, the cutoff is
                // 30 days before vDateJour(), so a file last written 31 days earlier is deleted
                // and one written 10 days earlier is kept.
                if (NbreJoursDelai > 0)
                {
                    dtDateDelai = Microsoft.VisualBasic.DateAndTime.DateAdd("y", NbreJoursDelai * -1, ClassesDAO.CopyLibrary.vDateJour());
                }
                else
                {
                    // With no positive limit, the cutoff is one day after vDateJour(), so every
                    // file last written before then is deleted.
                    dtDateDelai = Microsoft.VisualBasic.DateAndTime.DateAdd("y", 1, ClassesDAO.CopyLibrary.vDateJour());
                }

                bool bExclu;

                if (Microsoft.VisualBasic.FileIO.FileSystem.DirectoryExists(ClassesDAO.CopyLibrary.szNullVide(szPathArg)))
                {
                    DirectoryInfo oInfoRepertoire = new DirectoryInfo(szPathArg);
                    // Only files directly in this folder are handled here; subfolders are handled
                    // in the block below.
                    foreach (FileInfo fichier in oInfoRepertoire.GetFiles())
                    {
                        szSource = fichier.Name;
                        dtDateModif = fichier.LastWriteTime;

                        if (dtDateModif < dtDateDelai)
                        {
                            try
                            {
                                // Each file has its own try, so a failing file is reported and the
                                // loop moves on to the next one.
                                szFichierSourceComplet = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathArg) + szSource;
                                ClassesDAO.CopyLibraries.EnleverAttributFichierLectureSeule(szFichierSourceComplet, EnumAffDialogException.No);
                                ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szFichierSourceComplet, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException, EnumFileNameLog.LocalBaseErreursLog);
                            }
                            catch (System.Exception ex)
                            {
                                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SupprimerFichiersRepertoireWithDate", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException, EnumFileNameLog.LocalBaseErreursLog);
                            }
                        }
                    }

                    // Suppression des sous-répertoires
                    if (EnumDeleteSubDirectory == EnumDeleteSubDirectory.Yes && enumDeleteSubDirectoryArg == EnumDeleteSubDirectory.Yes)
                    {
                        // Both the field and the argument must be Yes. Delete passes No for the
                        // base folder because it has already processed that folder's first-level
                        // subfolders itself.
                        foreach (DirectoryInfo folder in oInfoRepertoire.GetDirectories())
                        {
                            // bExclu starts true, meaning the folder will be processed. It becomes
                            // false when the full path matches an excluded entry, even one written
                            // in a different letter case.
                            bExclu = true;
                            szRepertoire = folder.Name;
                            // Built with the same szRajouteAntiBarre calls as the excluded items,
                            // so the uppercase string comparison lines up.
                            szSubChemin = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathArg) + szRepertoire);

                            // vérifier si le dossier listé fait partie des dossiers à éviter
                            if (ListSubFolderAEviter != null && ListSubFolderAEviter.Count > 0)
                            {
                                foreach (var item in ListAntiBarreSubFolderAEviter)
                                {
                                    if (Microsoft.VisualBasic.Strings.UCase(szSubChemin) == Microsoft.VisualBasic.Strings.UCase(item))
                                    {
                                        bExclu = false;
                                    }
                                }
                            }

                            if (bExclu)
                            {
                                // Hands the folder to bSupprimeRepertoireRecursif, which in
                                // DeleteFileByFile mode calls back into this method for that
                                // folder.
                                bSupprimeRepertoireRecursif(szSubChemin);
                            }
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SupprimerFichiersRepertoireWithDate", szPathArg, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Méthode : permet de supprimer les fichiers, sous-répertoires dans un répertoire donnée.
        /// </summary>
        public void Delete()
        {
            try
            {
                // Nothing happens when PathDirectory does not exist.
                if (Microsoft.VisualBasic.FileIO.FileSystem.DirectoryExists(ClassesDAO.CopyLibrary.szNullVide(PathDirectory)))
                {
                    DirectoryInfo oInfoRepertoire = new DirectoryInfo(PathDirectory);

                    foreach (DirectoryInfo folder in oInfoRepertoire.GetDirectories())
                    {
                        string szSrcComplet; string repertoire;
                        repertoire = folder.Name;
                        szSrcComplet = ClassesDAO.CopyLibrary.szRajouteAntiBarre(PathDirectory) + repertoire;

                        // Each first-level folder is first passed to bSupprimeRepertoireRecursif
                        // when subfolders are enabled. Its remaining old files, and its subfolders
                        // if the field allows, then go through the dated deletion; if the first
                        // step removed the folder, the second finds no directory and does nothing.
                        if (EnumDeleteSubDirectory == EnumDeleteSubDirectory.Yes)
                        {
                            bSupprimeRepertoireRecursif(szSrcComplet);
                        }

                        SupprimerFichiersRepertoireWithDate(szSrcComplet, EnumDeleteSubDirectory.Yes);

                    }

                    //' Supprime les fichiers contenus dans le répertoire pasé en référence
                    SupprimerFichiersRepertoireWithDate(PathDirectory, EnumDeleteSubDirectory.No);

                    //' Supprime ou non le répertoire pasé en référence
                    if (EnumDeleteBaseDirectory == EnumDeleteBaseDirectory.Yes)
                    {
                        // Checked after the steps above, so the base folder is removed only when
                        // they emptied it; any kept newer file leaves it in place.
                        DirectoryInfo directoryInfo = new DirectoryInfo(PathDirectory);
                        if (directoryInfo.Exists && directoryInfo.GetDirectories().Length == 0 && directoryInfo.GetFiles().Length == 0)
                        {
                            Directory.Delete(PathDirectory);
                        }
                    }

                }
            }
            catch (System.Exception ex)
            {
                // Errors from the whole sequence are reported under the name Delete and not
                // rethrown, so callers get no sign of success or failure.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "Delete", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException, EnumFileNameLog.LocalBaseErreursLog);
            }
        }


    }

}
