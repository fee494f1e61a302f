/*
 * Builds patches and copies files between version trees, one database record per file or class.
 * LancerCreationPatchWithClassesAppli reads path parameters, asks patch types for a number and
 * start date, and sets origin and destination roots and a record filter.
 * CreerPatchParcourirAllClassesAppli then walks the filtered rows, and each row is resolved,
 * checked and copied through CopierPatchOneClassesAppli and CopierOneFilePatchOneClassesAppli. All
 * steps share the strGestClass part of the StruGridGenerForm passed by ref: current paths, loop
 * counters, date results, bOk and the open .maj channel. Patch types finish in
 * FinCreationPatchWithClassesAppli, which writes description files, compresses the work folder and
 * removes it; problems become error rows, shown as a journal on request.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Temps;
using Microsoft.VisualBasic;
using static Microsoft.VisualBasic.FileSystem;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Others
{
    /// <summary>
    /// Holds no working state of its own beyond the helper objects. Every method receives the same
    /// StruGridGenerForm by ref and reads or updates its strGestClass fields, so call order
    /// matters. For example, RenvPathFileNameDestFromListerFichier reads the lCpteurDir and
    /// lCpteurFile counters set by the directory walk, and FinCreationPatchWithClassesAppli closes
    /// the .maj channel that the record loop opened.
    /// </summary>
    public class ClassesAppli02
    {
        /// <summary>
        /// Kept from the constructor and handed on to the dialog, data combo and journal objects
        /// created later, so they all work against the same arguments and helpers as this class.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// ClassesDAO is the single access point for every library called here: file and path
        /// helpers, date comparison, database error rows, ini paths, and the sibling ClassesAppli01
        /// that builds the record query.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        
        /// <summary>
        /// Built once from the same helpers and used only by
        /// EstampillerRepertoireDestWithClassesAppli to stamp a destination root.
        /// </summary>
        private StruEnvoiVersCool StruEnvoiVersCool { get; set; }

        /// <summary>
        /// Stores both helpers and builds the stamping helper from them. Nothing is read from disk
        /// or database until LancerCreationPatchWithClassesAppli runs.
        /// </summary>
        public ClassesAppli02 (ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            StruEnvoiVersCool = new StruEnvoiVersCool(myArgumentsDAO,myClassesDAO);
        }
                
        /// <summary>
        /// Builds the prefix of every error row about a record: the class file name, a space, the
        /// class code in parentheses, a full stop, a space and a CRLF. For name compta and code C1
        /// the result is "Fichier / classe compta (C1). " followed by CRLF. Callers append the rule
        /// text and then szFinMessErr. Both record fields pass through szNullVide before being
        /// concatenated.
        /// </summary>
        private string szRenvEnteteMessErreurClassesAppli(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szEnteteMessErreurArg = "Fichier / classe " + ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strGestClass.clsClaBase.vszClaNomClassFile) + Strings.Space(1) + "(" + ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strGestClass.clsClaBase.vszClaCodeClassFile) + ").";
            return szEnteteMessErreurArg + Strings.Space(1) + "\r\n";
        }
        
        /// <summary>
        /// Sets iResultDateHeure, the value CopierOneFilePatchOneClassesAppli reads to decide
        /// whether a copy may overwrite. That caller clears bTestDateRealise first, so on its path
        /// the outer test passes and the result is recomputed on each call. The caller reads a
        /// negative value as origin older than destination and zero as equal. The value 1 is the
        /// "copy" default, kept whenever no dates are compared.
        /// </summary>
        private void ComparerDatesFichierOrigDest(ref StruGridGenerForm strGridGenerFormArg)
        {
            //NE COMPARER QUE SI LE TEST DE LA DATE A ETE CONFIRME DANS TRAITEMENT
            if (strGridGenerFormArg.strGestClass.bTestDateRealise == false) {
                // Without date testing the result is forced to 1, so neither the overwrite guard
                // nor the modified-only filter can hold the file back.
                if (strGridGenerFormArg.strGestClass.bTesterDate == false) {
                    //PAS DE TEST DATE -> ON COPIE OBLIGATOIREMENT
                    strGridGenerFormArg.strGestClass.iResultDateHeure = 1;
                    return;
                } else {
                    // Setting 1 before reading the dates means a missing date on either side
                    // leaves the file copyable. Otherwise the shared field would keep the value
                    // computed for the previous file.
                    strGridGenerFormArg.strGestClass.iResultDateHeure = 1;
                    //EXCEPTION POUR LES FICHIERS PATCHES "_ESTAMP_" -> VERSION COALA DU PATCH
                    if (Strings.LCase(strGridGenerFormArg.strGestClass.szFileNameDestToCopy) != "_estamp_") {
                        // Both dates are read with the dialog option on. When either comes back
                        // null, the comparison below is skipped and the result stays 1.
                        strGridGenerFormArg.strGestClass.vDateOrig = ClassesDAO.Library.vRenvDateFileLastWriteTime(strGridGenerFormArg.strGestClass.szPathFileNameOrigToCopy, EnumAffDialogException.Yes);
                        strGridGenerFormArg.strGestClass.vDateDest = ClassesDAO.Library.vRenvDateFileLastWriteTime(strGridGenerFormArg.strGestClass.szPathFileNameDestToCopy, EnumAffDialogException.Yes);
                        if ((ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strGestClass.vDateDest) == false) && (ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strGestClass.vDateOrig) == false)) {
                            // Destination is the first argument and origin the second. The
                            // caller's message for a negative result says the origin date is
                            // earlier than the overwritten file, so a positive value means the
                            // origin is newer.
                            strGridGenerFormArg.strGestClass.iResultDateHeure = ClassesDAO.Library.iCompDateHeureNull(strGridGenerFormArg.strGestClass.vDateDest,strGridGenerFormArg.strGestClass.vDateOrig);
                        }
                    }
                }
            }
        }
                
        /// <summary>
        /// Deletes one file and records an error row reading "Suppression fichier : " followed by
        /// the path. In dry-run mode (bTraitementSansCopieFichiers) nothing is checked, logged or
        /// deleted. A path that does not exist produces no row. The row is written before the
        /// delete is attempted.
        /// </summary>
        private void DetruireFichierWithMessInErr(ref StruGridGenerForm strGridGenerFormArg, string szPathFileNameArg)
        {
            if (strGridGenerFormArg.strGestClass.bTraitementSansCopieFichiers == false) {
                // The existence test runs with the dialog option on; only an existing file leads
                // to a row and a delete.
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathFileNameArg, EnumAffDialogException.Yes) == true) {
                    string szMessage;
                    szMessage = "Suppression fichier : " + szPathFileNameArg;
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
                    ClassesDAO.CopyLibraries.DetruireFichier(szPathFileNameArg);
                }
            }
        }
            
        /// <summary>
        /// Reports whether a path contains the segment \.svn\ with a backslash on both sides. The
        /// match is binary, so case matters: C:\w\.svn\entries gives true, while C:\w\.SVN\entries
        /// and C:\w\.svn give false. CopierOneFilePatchOneClassesAppli skips any origin for which
        /// this returns true.
        /// </summary>
        private bool bTesterRepertoireSvn(string szPathOrFileArg)
        {
            if (Strings.InStr(szPathOrFileArg, @"\.svn\", CompareMethod.Binary) != 0) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Copies one file whose origin, destination, destination directory and destination name
        /// were already placed by the caller in szPathFileNameOrigToCopy, szPathFileNameDestToCopy,
        /// szPathRechDestToCopy and szFileNameDestToCopy. The local bAjouterFichierListe starts
        /// true, and the tar exclusion, overwrite guard, modified-only filter and .svn filter can
        /// each clear it. The file is copied, logged and re-dated only while the flag stays true.
        /// The overwrite guard writes its own error row and the tar exclusion logs its deletion.
        /// </summary>
        private void CopierOneFilePatchOneClassesAppli(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szMessage;
            bool bAjouterFichierListe;
            //ON NE PEUT EMPECHER LA COPIE, SI IMPOSSIBLE DE COPIER, CA ETAIT LE BOUQUET (sinon il faut supprimer selon les éléments que l'on a déjà copié et remplacer)
            string szPathFileNameErreurArg = "";

            bAjouterFichierListe = true;
            // Cleared on every call so that ComparerDatesFichierOrigDest computes the date result
            // for this file instead of reusing one from an earlier file.
            strGridGenerFormArg.strGestClass.bTestDateRealise = false;

            // With bExclureSupprimerFilesTar set, an origin whose extension is tar in any case is
            // deleted at the origin through DetruireFichierWithMessInErr and is not copied. The
            // overwrite guard below still runs and can still write its row for that file, but no
            // later stage copies it.
            if ((strGridGenerFormArg.strGestClass.bExclureSupprimerFilesTar == true) && (Strings.LCase(ClassesDAO.CopyLibrary.szExtraitExtensionFromFileName(strGridGenerFormArg.strGestClass.szPathFileNameOrigToCopy)) == "tar")) {
                bAjouterFichierListe = false;
                DetruireFichierWithMessInErr(ref strGridGenerFormArg, strGridGenerFormArg.strGestClass.szPathFileNameOrigToCopy);
            }
            
            // The overwrite guard is active only when overwriting newer files is not allowed and
            // dates are tested. It refuses to replace a destination that is newer than its origin,
            // with one tolerance for Coala classes.
            if ((strGridGenerFormArg.strGestClass.bEcraserFilesMoreRecently == false) && (strGridGenerFormArg.strGestClass.bTesterDate == true)) {
                ComparerDatesFichierOrigDest(ref strGridGenerFormArg);
                // A negative result means the origin is older than the destination it would
                // replace.
                if (strGridGenerFormArg.strGestClass.iResultDateHeure < 0) {
                    bool bOk;
                    // bOk turns true only through the tolerance below. Every other older origin is
                    // refused.
                    bOk = false;
                    //FICHIER .COALAC, ... PEUT ETRE REMPLACE PLUS TARD ON REESSAYE APRES...
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaClasseCoala) == true) {
                        //SI PAGES OU VARIABLE... DATES DIFFERENTES DE 0 OU 1 SECONDE -> NE PAS CONTROLER LA DATE, TESTER LA TAILLE
                        if (((Strings.UCase(strGridGenerFormArg.strGestClass.szFileNameDestToCopy) == Strings.UCase("pages")) || (Strings.UCase(strGridGenerFormArg.strGestClass.szFileNameDestToCopy) == Strings.UCase("variable")))) {
                            // The file is accepted when the origin is at most one second older and
                            // both files have the same length. Example: origin at 10:00:00 and
                            // destination at 10:00:01, both 2048 bytes, give a difference of 1 and
                            // equal lengths, so the copy goes on. A two-second gap, or 2048 bytes
                            // against 2050, refuses the file. Reaching this point needs both dates
                            // non-null, so both files existed when their dates were read.
                            if (ClassesDAO.Library.lDateDiff("s", strGridGenerFormArg.strGestClass.vDateOrig, strGridGenerFormArg.strGestClass.vDateDest) <= 1) {
                                //LOOP81 AMELIORATION CONTROLE DE LA DATE SI TAILLE DES FICHIERS ORIGINE ET DEST IDENTIQUES
                                System.IO.FileInfo myFi1;
                                System.IO.FileInfo myFi2;
                                myFi1 = new System.IO.FileInfo(strGridGenerFormArg.strGestClass.szPathFileNameOrigToCopy);
                                myFi2 = new System.IO.FileInfo(strGridGenerFormArg.strGestClass.szPathFileNameDestToCopy);
                                // The lengths are read from fresh FileInfo objects, so they
                                // reflect the files on disk at this moment, not the earlier date
                                // reads.
                                if (myFi1.Length == myFi2.Length) {
                                    bOk = true;
                                }
                            }
                        }
                    }
                    // A refused file gets one error row naming both paths with their millisecond
                    // timestamps and is not copied. The run then continues with the next file.
                    if (bOk == false) {
                        szMessage = "Date+heure fichier origine est inférieure à la date du fichier écrasé. ";
                        szMessage += strGridGenerFormArg.strGestClass.szPathFileNameOrigToCopy;
                        szMessage += Strings.Space(1) + ClassesDAO.Library.szRenvoieDateHeureWithMillisecondsPourExportCoala(strGridGenerFormArg.strGestClass.vDateOrig);
                        szMessage += "." + Strings.Space(1);
                        szMessage += strGridGenerFormArg.strGestClass.szPathFileNameDestToCopy;
                        szMessage += Strings.Space(1) + ClassesDAO.Library.szRenvoieDateHeureWithMillisecondsPourExportCoala(strGridGenerFormArg.strGestClass.vDateDest);
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
                        bAjouterFichierListe = false;
                    }
                }
            }
            // This is the modified-only filter. With bCopyOnlyFilesModifiedRecently and date
            // testing on, a file whose origin and destination dates compare as equal is skipped. A
            // file with a null date on either side keeps the result 1 and is still copied.
            if (bAjouterFichierListe == true) {
                if ((strGridGenerFormArg.strGestClass.bCopyOnlyFilesModifiedRecently == true) && (strGridGenerFormArg.strGestClass.bTesterDate == true)) {
                    //EXCEPTION POUR LES FICHIERS PATCHES "_ESTAMP_" -> VERSION COALA DU PATCH
                    if (Strings.LCase(strGridGenerFormArg.strGestClass.szFileNameDestToCopy) != "_estamp_") {
                        ComparerDatesFichierOrigDest(ref strGridGenerFormArg);
                        if (strGridGenerFormArg.strGestClass.iResultDateHeure == 0) {
                            bAjouterFichierListe = false;
                        }
                    } else {
                        // In this mode a file named _estamp_, in any case, is always dropped,
                        // since the date comparison is not run for it.
                        bAjouterFichierListe = false;
                    }
                }
            }
            if (bAjouterFichierListe == true) {
                // In dry-run mode the physical copy is skipped, but the file still counts as
                // copied for the log row below. It is not re-dated, because the re-dating step
                // repeats the dry-run test.
                if (strGridGenerFormArg.strGestClass.bTraitementSansCopieFichiers == false) {
                    // Any origin under a \.svn\ segment is dropped both from the copy and from the
                    // log row. In dry-run mode this test is not reached, so such paths can still
                    // appear in the log.
                    if (bTesterRepertoireSvn(strGridGenerFormArg.strGestClass.szPathFileNameOrigToCopy) == false) {
                        // The destination directory is created first, so a file listed from a new
                        // subdirectory can land where no directory existed yet. Any existing
                        // destination file is deleted before the copy, so the destination is
                        // absent when the copy starts.
                        ClassesDAO.CopyLibraries.CreerRepertoire(strGridGenerFormArg.strGestClass.szPathRechDestToCopy);
                        ClassesDAO.CopyLibraries.DetruireFichierWithTest(strGridGenerFormArg.strGestClass.szPathFileNameDestToCopy);
                        ClassesDAO.CopyLibraries.bCopyFileWithFSO(strGridGenerFormArg.strGestClass.szPathFileNameOrigToCopy, strGridGenerFormArg.strGestClass.szPathFileNameDestToCopy, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog, szPathFileNameErreurArg);
                    } else {
                        bAjouterFichierListe = false;
                    }
                }
                if (bAjouterFichierListe == true) {
                    // With bAfficherLesFichiersRepertoiresCopies set, each copied file also gets
                    // an informational row in the error table, with origin and destination
                    // separated by two spaces, a slash and two spaces.
                    if (strGridGenerFormArg.strGestClass.bAfficherLesFichiersRepertoiresCopies == true) {
                        szMessage = "Copie fichier : " + strGridGenerFormArg.strGestClass.szPathFileNameOrigToCopy + "  /  " + strGridGenerFormArg.strGestClass.szPathFileNameDestToCopy;
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
                    }
                }
            }
            if (bAjouterFichierListe == true) {
                // bSetLastWriteTime comes from the per-type SetDateHourNow class flags for the
                // four patch types and is false for the other listed types.
                // FinCreationPatchWithClassesAppli also forces it false for str_cls. When it is
                // set, the destination carries the run time instead of the origin's time.
                if (strGridGenerFormArg.strGestClass.bSetLastWriteTime == true) {
                    if (strGridGenerFormArg.strGestClass.bTraitementSansCopieFichiers == false) {
                        System.IO.File.SetLastWriteTime(strGridGenerFormArg.strGestClass.szPathFileNameDestToCopy, DateAndTime.Now);
                    }
                }
            }
        }
        
        /// <summary>
        /// Chooses between copying only this file and copying the whole class. A record that is
        /// neither a Coala class nor marked delete-before-copy flags only the current file.
        /// Otherwise bCopierAllFileOfClass is set, which stops both loops of the directory walk and
        /// makes CopierPatchOneClassesAppli recopy every listed file. As a result, one qualifying
        /// file of such a class brings the whole class along.
        /// </summary>
        private void TesterClasseCopierOneFileInOneDirectory(ref StruGridGenerForm strGridGenerFormArg)
        {
            if ((ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaClasseCoala) == false) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaSupprimerAvantCopie) == false)) {
                strGridGenerFormArg.strGestClass.bCopierOneFileInDirectory = true;
            } else {
                strGridGenerFormArg.strGestClass.bCopierAllFileOfClass = true;
            }
        }
        
        /// <summary>
        /// Computes the destination for the listed file at lCpteurDir and lCpteurFile. It stores
        /// the file path in szRenvPathFileNameDestFromListerFichier and its directory in
        /// szRenvPathDestFromListerFichier, which callers read right after the call. Without
        /// subdirectory search the file goes straight into szPathDestComplet. With it, the file's
        /// directory below szPathRech is recreated under szPathDestComplet.
        /// </summary>
        private void RenvPathFileNameDestFromListerFichier(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szPathTmp;
            string szPathDestinationArg;
            string szFileNameDestArg = strGridGenerFormArg.strGestClass.strListerFichier.strListeFichierOneDir[strGridGenerFormArg.strGestClass.lCpteurDir].strListeFichierOneFile[strGridGenerFormArg.strGestClass.lCpteurFile].szFileName;
            string szPathFileNameDestArg;
            //ON PRENDS LA PATH ORIG A LA PLACE DE LA DEFINITION DE LA PATH DEST (path de l'option de l'enreg des classes) OU POUR RECHERCHE SUB DIR -> PATH DEST + PATH RELATIVE TROUVEE
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaRechInSubDirectories) == false) {
                szPathFileNameDestArg = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathDestComplet) + szFileNameDestArg;
                szPathDestinationArg = strGridGenerFormArg.strGestClass.szPathDestComplet;
            } else {
                // The listed file's own directory is taken from its full path and passed through
                // szEnleverAntibarre, the same treatment applied to szPathRech on the next line,
                // so the two lengths can be compared.
                szPathTmp = ClassesDAO.Library.szEnleverAntibarre(ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(strGridGenerFormArg.strGestClass.strListerFichier.strListeFichierOneDir[strGridGenerFormArg.strGestClass.lCpteurDir].strListeFichierOneFile[strGridGenerFormArg.strGestClass.lCpteurFile].szPathFileName));
                // The relative part is the tail of the file's directory beyond the length of
                // szPathRech. Example, with both strings lacking a trailing backslash: directory
                // C:\a\src\sub (12 characters) and szPathRech C:\a\src (8 characters) give lArg 4.
                // Right then takes lArg minus one, 3 characters, which is sub, dropping the
                // separator, so the file goes to szPathDestComplet\sub.
                int lArg = Strings.Len(szPathTmp) - Strings.Len(ClassesDAO.Library.szEnleverAntibarre(strGridGenerFormArg.strGestClass.szPathRech));
                if (lArg > 0) {
                    string szMessageArg = Strings.Right(szPathTmp, lArg - 1);
                    szPathDestinationArg = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathDestComplet) + szMessageArg;
                    szPathFileNameDestArg = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathDestinationArg) + szFileNameDestArg;
                } else {
                    // A file sitting directly in szPathRech gives lArg 0 and goes to the
                    // destination root, like the no-subdirectory case.
                    szPathFileNameDestArg = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathDestComplet) + szFileNameDestArg;
                    szPathDestinationArg = strGridGenerFormArg.strGestClass.szPathDestComplet;
                }
            }
            strGridGenerFormArg.strGestClass.szRenvPathFileNameDestFromListerFichier = szPathFileNameDestArg;
            strGridGenerFormArg.strGestClass.szRenvPathDestFromListerFichier = szPathDestinationArg;
        }
        
        /// <summary>
        /// Used by copy and save types. It rebuilds the destination path of the current listed
        /// file, reads that destination's last write time, and compares it with the time recorded
        /// in the listing. The file is flagged through TesterClasseCopierOneFileInOneDirectory only
        /// when the listed origin time is later. An origin equal to or older than its destination
        /// stays unflagged.
        /// </summary>
        private void TesterDateCopierOneFileInOneDirectory(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Must run first, because the date read below uses the destination path this call
            // stores.
            RenvPathFileNameDestFromListerFichier(ref strGridGenerFormArg);
            DateTime? vDateFileDest;
            
            vDateFileDest = ClassesDAO.Library.vRenvDateFileLastWriteTime(strGridGenerFormArg.strGestClass.szRenvPathFileNameDestFromListerFichier,EnumAffDialogException.Yes);
            if (ClassesDAO.Library.iCompDateHeureNull(vDateFileDest, strGridGenerFormArg.strGestClass.strListerFichier.strListeFichierOneDir[strGridGenerFormArg.strGestClass.lCpteurDir].strListeFichierOneFile[strGridGenerFormArg.strGestClass.lCpteurFile].vLastWriteTime) > 0) {
                TesterClasseCopierOneFileInOneDirectory(ref strGridGenerFormArg);
            }
        }
        
        /// <summary>
        /// Decides whether the current listed file qualifies, setting bCopierOneFileInDirectory or
        /// bCopierAllFileOfClass through TesterClasseCopierOneFileInOneDirectory. Without date
        /// testing every file qualifies. With date testing, patch types compare the file against
        /// the patch start date vDateDebutFichierPatch, while copy and save types compare it
        /// against its own destination file.
        /// </summary>
        private void TesterCopierOneFileInOneDirectory(ref StruGridGenerForm strGridGenerFormArg)
        {
            if (strGridGenerFormArg.strGestClass.bTesterDate == false) {
                TesterClasseCopierOneFileInOneDirectory(ref strGridGenerFormArg);
            } else {
                bool bCheckDateAvantTest = false;
                // Types absent from this switch, CopyPathFileParcPatch among them, reach neither
                // comparison. With date testing on, their files are never flagged by this method.
                switch (strGridGenerFormArg.strGestClass.iTypeTraitement) {
                    case (int)TypeTraitement.PatchDev:
                        bCheckDateAvantTest = true;
                        break;
                    case (int)TypeTraitement.PatchPlusUn:
                        bCheckDateAvantTest = true;
                        break;
                    case (int)TypeTraitement.PatchClient:
                        bCheckDateAvantTest = true;
                        break;
                    case (int)TypeTraitement.PatchParc:
                        bCheckDateAvantTest = true;
                        break;
                    case (int)TypeTraitement.CopyClientDev:
                        TesterDateCopierOneFileInOneDirectory(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.CopyPlusUnDev:
                        TesterDateCopierOneFileInOneDirectory(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.CopyParcDev:
                        TesterDateCopierOneFileInOneDirectory(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.CopyClientParc:
                        TesterDateCopierOneFileInOneDirectory(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.CopyDevClient:
                        TesterDateCopierOneFileInOneDirectory(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.CopyParcClient:
                        TesterDateCopierOneFileInOneDirectory(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.CopyDevParc:
                        TesterDateCopierOneFileInOneDirectory(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.CopyDevPlusUn:
                        TesterDateCopierOneFileInOneDirectory(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.CopyPathFileClientPatch:
                        TesterDateCopierOneFileInOneDirectory(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.CopyPathFilePlusUnPatch:
                        TesterDateCopierOneFileInOneDirectory(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.SauverClientDev:
                        TesterDateCopierOneFileInOneDirectory(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.SauverPlusUnDev:
                        TesterDateCopierOneFileInOneDirectory(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.SauverParcDev:
                        TesterDateCopierOneFileInOneDirectory(ref strGridGenerFormArg);
                        break;
                    default:
                        break;
                }
                // For patch types a file qualifies only when its last write time is strictly later
                // than the start date entered in the patch dialog. The single-file branch of
                // CopierPatchOneClassesAppli differs: it also accepts an equal time.
                if (bCheckDateAvantTest == true) {
                    if (ClassesDAO.Library.iCompDateHeureNull(strGridGenerFormArg.strGestClass.vDateDebutFichierPatch, strGridGenerFormArg.strGestClass.strListerFichier.strListeFichierOneDir[strGridGenerFormArg.strGestClass.lCpteurDir].strListeFichierOneFile[strGridGenerFormArg.strGestClass.lCpteurFile].vLastWriteTime) > 0) {
                        TesterClasseCopierOneFileInOneDirectory(ref strGridGenerFormArg);
                    }
                }
            }
        }
        
        /// <summary>
        /// Walks the listing in strListerFichier, directories then files, with 1-based counters
        /// kept in strGestClass so RenvPathFileNameDestFromListerFichier can read the current
        /// entry. With bCopierFichierArg true every file is copied; with false, each file is tested
        /// first. Both loops stop once bCopierAllFileOfClass turns true, which only the test mode
        /// can cause, so the caller can then call again in copy-all mode.
        /// </summary>
        private void TesterCopierOneDirectoryPatchOneClassesAppli(ref StruGridGenerForm strGridGenerFormArg, bool bCopierFichierArg)
        {
            strGridGenerFormArg.strGestClass.lCpteurDir = 1;
            strGridGenerFormArg.strGestClass.bFinDir = false;
            // Resetting bCopierAllFileOfClass here lets a second call in copy-all mode start clear
            // and run to the end of the listing.
            strGridGenerFormArg.strGestClass.bCopierAllFileOfClass = false;
            // Example: two directories holding 3 and 0 files visit (1,1), (1,2) and (1,3), then
            // directory 2 without an inner pass, and stop when lCpteurDir reaches 3. An empty
            // listing skips the whole walk.
            if (strGridGenerFormArg.strGestClass.strListerFichier.lNombreDirectories > 0) {
                while ((strGridGenerFormArg.strGestClass.bFinDir == false) && (strGridGenerFormArg.strGestClass.bCopierAllFileOfClass == false)) {
                    strGridGenerFormArg.strGestClass.lCpteurFile = 1;
                    strGridGenerFormArg.strGestClass.bFinFile = false;
                    if (strGridGenerFormArg.strGestClass.strListerFichier.strListeFichierOneDir[strGridGenerFormArg.strGestClass.lCpteurDir].lNombreFiles > 0) {
                        while ((strGridGenerFormArg.strGestClass.bFinFile == false) && (strGridGenerFormArg.strGestClass.bCopierAllFileOfClass == false)) {
                            // Cleared for each file, so a flag set for the previous file does not
                            // carry over.
                            strGridGenerFormArg.strGestClass.bCopierOneFileInDirectory = false;
                            if (bCopierFichierArg == true) {
                                strGridGenerFormArg.strGestClass.bCopierOneFileInDirectory = true;
                            } else {
                                    TesterCopierOneFileInOneDirectory(ref strGridGenerFormArg);
                            }
                            if (strGridGenerFormArg.strGestClass.bCopierOneFileInDirectory == true) {
                                // The name is kept as the destination name.
                                // CopierOneFilePatchOneClassesAppli compares it against _estamp_,
                                // pages and variable.
                                string szFileNameArg = strGridGenerFormArg.strGestClass.strListerFichier.strListeFichierOneDir[strGridGenerFormArg.strGestClass.lCpteurDir].strListeFichierOneFile[strGridGenerFormArg.strGestClass.lCpteurFile].szFileName;
                                strGridGenerFormArg.strGestClass.szFileNameDestToCopy = szFileNameArg;
                                // The origin is the listed directory plus the file name. The
                                // destination comes from RenvPathFileNameDestFromListerFichier,
                                // and its directory is stored in szPathRechDestToCopy so the copy
                                // can create it.
                                strGridGenerFormArg.strGestClass.szPathFileNameOrigToCopy = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.strListerFichier.strListeFichierOneDir[strGridGenerFormArg.strGestClass.lCpteurDir].szPathDirectory) + szFileNameArg;
                                RenvPathFileNameDestFromListerFichier(ref strGridGenerFormArg);
                                strGridGenerFormArg.strGestClass.szPathFileNameDestToCopy = strGridGenerFormArg.strGestClass.szRenvPathFileNameDestFromListerFichier;
                                strGridGenerFormArg.strGestClass.szPathRechDestToCopy = strGridGenerFormArg.strGestClass.szRenvPathDestFromListerFichier;
                                CopierOneFilePatchOneClassesAppli(ref strGridGenerFormArg);
                            }
                            strGridGenerFormArg.strGestClass.lCpteurFile += 1;
                            // The counters run up to the listed counts inclusive, so entries are
                            // read at indices 1 through the count.
                            if (strGridGenerFormArg.strGestClass.lCpteurFile > strGridGenerFormArg.strGestClass.strListerFichier.strListeFichierOneDir[strGridGenerFormArg.strGestClass.lCpteurDir].lNombreFiles) {
                                strGridGenerFormArg.strGestClass.bFinFile = true;
                            }
                        }
                    }
                    strGridGenerFormArg.strGestClass.lCpteurDir += 1;
                    if (strGridGenerFormArg.strGestClass.lCpteurDir > strGridGenerFormArg.strGestClass.strListerFichier.lNombreDirectories) {
                        strGridGenerFormArg.strGestClass.bFinDir = true;                     
                    }
                }
            }
        }
        
        /// <summary>
        /// Deletes every file listed in strListerFichierDel through DetruireFichierWithMessInErr,
        /// so each deletion is logged and dry-run mode skips it. The walk uses local counters
        /// instead of lCpteurDir and lCpteurFile, which leaves the main walk's position untouched.
        /// </summary>
        private void DeleteOneDirectoryPatchOneClassesAppli(ref StruGridGenerForm strGridGenerFormArg)
        {
            int lCpteurDirTmp;
            int lCpteurFileTmp;
            bool bFinDirTmp;
            bool bFinFileTmp;
            lCpteurDirTmp = 1;
            bFinDirTmp = false;
            if (strGridGenerFormArg.strGestClass.strListerFichierDel.lNombreDirectories > 0) {
                while (bFinDirTmp == false) {
                    lCpteurFileTmp = 1;
                    bFinFileTmp = false;
                    if (strGridGenerFormArg.strGestClass.strListerFichierDel.strListeFichierOneDir[lCpteurDirTmp].lNombreFiles > 0) {
                        while (bFinFileTmp == false) {
                            String szFileNameArg = strGridGenerFormArg.strGestClass.strListerFichierDel.strListeFichierOneDir[lCpteurDirTmp].strListeFichierOneFile[lCpteurFileTmp].szFileName;
                            // The full path is the listed directory plus the file name, built the
                            // same way as the origin in the copy walk.
                            string szPathFileNameArg = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.strListerFichierDel.strListeFichierOneDir[lCpteurDirTmp].szPathDirectory) + szFileNameArg;
                            DetruireFichierWithMessInErr(ref strGridGenerFormArg, szPathFileNameArg);
                            lCpteurFileTmp += 1;
                            if (lCpteurFileTmp > strGridGenerFormArg.strGestClass.strListerFichierDel.strListeFichierOneDir[lCpteurDirTmp].lNombreFiles) {
                                bFinFileTmp = true;
                            }
                        }
                    }
                    lCpteurDirTmp += 1;
                    if (lCpteurDirTmp > strGridGenerFormArg.strGestClass.strListerFichierDel.lNombreDirectories) {
                        bFinDirTmp = true;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces strListerFichier with a fresh, initialised listing and fills it from
        /// szPathRechArg with the joker pattern, descending into subdirectories when
        /// bSubDirectoriesArg is set. The previous record's listing is discarded.
        /// </summary>
        private void RechContenuRepertoireClassesAppliForLister(ref StruGridGenerForm strGridGenerFormArg, string szPathRechArg, string szJokerArg, bool bSubDirectoriesArg)
        {
            strGridGenerFormArg.strGestClass.strListerFichier = new StruListerFichier();
            strGridGenerFormArg.strGestClass.strListerFichier.Initialize();
            ClassesDAO.ContenuRepertoire01.RechContenuRepertoireNonTrieWithSubDir(strGridGenerFormArg.strGestClass.strListerFichier, szPathRechArg, szJokerArg, bSubDirectoriesArg);
        }
        
        /// <summary>
        /// Lists the destination directory szPathDestComplet, without subdirectories, for files
        /// matching szJokerArg, then deletes them. The listing goes into strListerFichierDel, so
        /// strListerFichier stays intact for the copy pass that follows.
        /// </summary>
        private void DeleteFilesOnOneDirectoryPatchOneClassesAppli(ref StruGridGenerForm strGridGenerFormArg, string szJokerArg)
        {
            strGridGenerFormArg.strGestClass.strListerFichierDel = new StruListerFichier();
            strGridGenerFormArg.strGestClass.strListerFichierDel.Initialize();
            ClassesDAO.ContenuRepertoire01.RechContenuRepertoireNonTrieWithSubDir(strGridGenerFormArg.strGestClass.strListerFichierDel, strGridGenerFormArg.strGestClass.szPathDestComplet, szJokerArg, false);
            DeleteOneDirectoryPatchOneClassesAppli(ref strGridGenerFormArg);
        }
        
        /// <summary>
        /// Copies one compiled class file. The name is the class file name plus the extension
        /// chosen by the enum, looked up in szPathOrigCompletSrc and copied into
        /// szPathDestCompletSrc; for name compta and coalac the file is compta.coalac. A missing
        /// origin is skipped with no dialog and no error row. Otherwise
        /// CopierOneFilePatchOneClassesAppli applies its normal checks.
        /// </summary>
        private void RechAndCopyPathFileNameCoalacCoalaxCoalar(ref StruGridGenerForm strGridGenerFormArg, EnumTypeFileClassCoala enumTypeFileClassCoalaArg)
        {
            strGridGenerFormArg.strGestClass.szFileNameDestToCopy = strGridGenerFormArg.strGestClass.clsClaBase.vszClaNomClassFile;
            switch (enumTypeFileClassCoalaArg) {
                case EnumTypeFileClassCoala.coalac:
                    strGridGenerFormArg.strGestClass.szFileNameDestToCopy = strGridGenerFormArg.strGestClass.szFileNameDestToCopy + ".coalac";
                    break;
                case EnumTypeFileClassCoala.coalar:
                    strGridGenerFormArg.strGestClass.szFileNameDestToCopy = strGridGenerFormArg.strGestClass.szFileNameDestToCopy + ".coalar";
                    break;
                case EnumTypeFileClassCoala.coalax:
                    strGridGenerFormArg.strGestClass.szFileNameDestToCopy = strGridGenerFormArg.strGestClass.szFileNameDestToCopy + ".coalax";
                    break;
                case EnumTypeFileClassCoala.xml:
                    strGridGenerFormArg.strGestClass.szFileNameDestToCopy = strGridGenerFormArg.strGestClass.szFileNameDestToCopy + ".xml";
                    break;
            }
            // szPathDestCompletSrc and szPathOrigCompletSrc must already have been set by
            // TransfPathGlobalClassesToGlobalSrc.
            strGridGenerFormArg.strGestClass.szPathRechDestToCopy = strGridGenerFormArg.strGestClass.szPathDestCompletSrc;
            strGridGenerFormArg.strGestClass.szPathFileNameDestToCopy = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathDestCompletSrc) + strGridGenerFormArg.strGestClass.szFileNameDestToCopy;
            strGridGenerFormArg.strGestClass.szPathFileNameOrigToCopy = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathOrigCompletSrc) + strGridGenerFormArg.strGestClass.szFileNameDestToCopy;
            // The existence test runs with the dialog option off, so an extension the class does
            // not have is passed over without any message.
            if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strGridGenerFormArg.strGestClass.szPathFileNameOrigToCopy, EnumAffDialogException.No) == true) {
                CopierOneFilePatchOneClassesAppli(ref strGridGenerFormArg);
            }
        }
        
        /// <summary>
        /// Derives the src or src2 counterpart of the class directory. The first nine characters,
        /// the server-root part matched by bCompDebutCheminWithServeurOrServeurBis, are dropped.
        /// The first 14 characters of the rest are then replaced by global\src or global\src2.
        /// Example: a remainder of ABCDEFGHIJKLMN\mod becomes global\src\mod, and the result is
        /// appended to both the destination root and the origin root.
        /// </summary>
        private void TransfPathGlobalClassesToGlobalSrc(ref StruGridGenerForm strGridGenerFormArg, bool bSrc2Arg)
        {
            string szClaRepertoireClassFileTmp = Strings.Mid(strGridGenerFormArg.strGestClass.clsClaBase.vszClaRepertoireClassFile, 10);
            if (bSrc2Arg == false) {
                szClaRepertoireClassFileTmp = @"global\src" + Strings.Mid(szClaRepertoireClassFileTmp, 15);
            } else {
                szClaRepertoireClassFileTmp = @"global\src2" + Strings.Mid(szClaRepertoireClassFileTmp, 15);
            }
            strGridGenerFormArg.strGestClass.szPathDestCompletSrc = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathRacineDest) + szClaRepertoireClassFileTmp;
            strGridGenerFormArg.strGestClass.szPathOrigCompletSrc = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathRacineOrig) + szClaRepertoireClassFileTmp;
        }
        
        /// <summary>
        /// Copies the .coalac, .coalar and .coalax files of the class from the src2 tree, in that
        /// order. Each call overwrites the shared destination fields before its copy.
        /// </summary>
        private void CopyClassFilesCoalacCoalax(ref StruGridGenerForm strGridGenerFormArg)
        {
            TransfPathGlobalClassesToGlobalSrc(ref strGridGenerFormArg, true);
            RechAndCopyPathFileNameCoalacCoalaxCoalar(ref strGridGenerFormArg, EnumTypeFileClassCoala.coalac);
            RechAndCopyPathFileNameCoalacCoalaxCoalar(ref strGridGenerFormArg, EnumTypeFileClassCoala.coalar);
            RechAndCopyPathFileNameCoalacCoalaxCoalar(ref strGridGenerFormArg, EnumTypeFileClassCoala.coalax);
        }

        /// <summary>
        /// Copies the .xml file of the class from the src tree. The paths are recomputed first
        /// because src and src2 give different directories.
        /// </summary>
        private void CopyClassFilesCoalaXml(ref StruGridGenerForm strGridGenerFormArg)
        {
            TransfPathGlobalClassesToGlobalSrc(ref strGridGenerFormArg, false);
            RechAndCopyPathFileNameCoalacCoalaxCoalar(ref strGridGenerFormArg, EnumTypeFileClassCoala.xml);
        }

        /// <summary>
        /// Copies the files of one validated record. A record marked copy-to-another-file copies
        /// szPathOrigComplet to szPathDestComplet as one renamed file. An origin containing * is
        /// split into a directory and a pattern, then listed. A plain origin is copied as a single
        /// file if it is a file, listed if it is a directory, and reported as an error row
        /// otherwise. A listed origin gets a test pass, then a copy-all pass if the whole class
        /// qualified.
        /// </summary>
        private void CopierPatchOneClassesAppli(ref StruGridGenerForm strGridGenerFormArg)
        {
            bool bTestFSeulementExtensionCoalac;
            bool bRechercheFichierPath;
            bTestFSeulementExtensionCoalac = false;
            bRechercheFichierPath = false;
            // Cleared for each record, so an earlier record's directory or pattern cannot leak
            // into this one. An empty szJoker later marks a plain directory origin.
            strGridGenerFormArg.strGestClass.szPathRech = "";
            strGridGenerFormArg.strGestClass.szJoker = "";
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopyFileToAnotherFile) == true) {
                strGridGenerFormArg.strGestClass.szPathFileNameOrigToCopy = strGridGenerFormArg.strGestClass.szPathOrigComplet;
                strGridGenerFormArg.strGestClass.szPathFileNameDestToCopy = strGridGenerFormArg.strGestClass.szPathDestComplet;
                // Both the destination directory and the destination name are cut from
                // szPathDestComplet, which names a file rather than a directory for this kind of
                // record.
                strGridGenerFormArg.strGestClass.szPathRechDestToCopy = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(strGridGenerFormArg.strGestClass.szPathDestComplet);
                strGridGenerFormArg.strGestClass.szFileNameDestToCopy = ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(strGridGenerFormArg.strGestClass.szPathDestComplet);
                CopierOneFilePatchOneClassesAppli(ref strGridGenerFormArg);
            } else {
                if (Strings.InStr(strGridGenerFormArg.strGestClass.szPathOrigComplet, @"*", CompareMethod.Binary) > 0) {
                    // The file part of the origin becomes the pattern and the directory part
                    // becomes szPathRech. Listing is then done by the shared branch below.
                    strGridGenerFormArg.strGestClass.szJoker = ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(strGridGenerFormArg.strGestClass.szPathOrigComplet);
                    strGridGenerFormArg.strGestClass.szPathRech = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(strGridGenerFormArg.strGestClass.szPathOrigComplet);
                    bRechercheFichierPath = true;
                } else {
                    strGridGenerFormArg.strGestClass.szPathRech = strGridGenerFormArg.strGestClass.szPathOrigComplet;
                    if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strGridGenerFormArg.strGestClass.szPathRech, EnumAffDialogException.Yes) == true) {
                        // A single file is copied when dates are not tested, or when its last
                        // write time is at or after the patch start date. The comparison is >= 0,
                        // so an equal time counts. The file goes into szPathDestComplet under its
                        // own name.
                        DateTime? vDateTmp = ClassesDAO.Library.vRenvDateFileLastWriteTime(strGridGenerFormArg.strGestClass.szPathRech, EnumAffDialogException.Yes);
                        if ((strGridGenerFormArg.strGestClass.bTesterDate == false) || (ClassesDAO.Library.iCompDateHeureNull(strGridGenerFormArg.strGestClass.vDateDebutFichierPatch,vDateTmp) >= 0)) {
                            string szFileNameTmp = ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(strGridGenerFormArg.strGestClass.szPathOrigComplet);
                            strGridGenerFormArg.strGestClass.szFileNameDestToCopy = szFileNameTmp;
                            strGridGenerFormArg.strGestClass.szPathFileNameOrigToCopy = strGridGenerFormArg.strGestClass.szPathRech;
                            strGridGenerFormArg.strGestClass.szPathFileNameDestToCopy = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathDestComplet) + szFileNameTmp;
                            strGridGenerFormArg.strGestClass.szPathRechDestToCopy = strGridGenerFormArg.strGestClass.szPathDestComplet;
                            CopierOneFilePatchOneClassesAppli(ref strGridGenerFormArg);
                        }
                    } else if (ClassesDAO.Library.bTesteExisteRepertoire(strGridGenerFormArg.strGestClass.szPathRech, EnumAffDialogException.Yes) == true) {
                        bRechercheFichierPath = true;
                    } else {
                        // When the origin is neither a file nor a directory, one error row quotes
                        // the searched path and ends with szFinMessErr, and nothing is copied for
                        // the record.
                        string szMessageTmp;
                        szMessageTmp = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                        szMessageTmp += @"Le répertoire ou le fichier n'existe pas dans ";
                        szMessageTmp += new string(Strings.Chr(34), 1) + strGridGenerFormArg.strGestClass.szPathRech + new string(Strings.Chr(34), 1) + ".";
                        szMessageTmp += "." + strGridGenerFormArg.szFinMessErr;
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessageTmp);
                    }
                }
                if (bRechercheFichierPath == true) {
                    // The record's subdirectory flag decides whether the listing descends. This
                    // first pass only tests files, and copies those that qualify on their own.
                    RechContenuRepertoireClassesAppliForLister(ref strGridGenerFormArg, strGridGenerFormArg.strGestClass.szPathRech, strGridGenerFormArg.strGestClass.szJoker, ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaRechInSubDirectories));
                    TesterCopierOneDirectoryPatchOneClassesAppli(ref strGridGenerFormArg, false);
                    // The test pass has flagged the whole class. With delete-before-copy, the
                    // matching files in the destination directory itself are removed first, so
                    // files no longer present at the origin disappear there. Then every listed
                    // file is copied.
                    if (strGridGenerFormArg.strGestClass.bCopierAllFileOfClass == true) {
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaSupprimerAvantCopie) == true) {
                            DeleteFilesOnOneDirectoryPatchOneClassesAppli(ref strGridGenerFormArg, strGridGenerFormArg.strGestClass.szJoker);
                        }
                        //SUPPRIMER LES FICHIERS .tar SUR LE JOKER *.*
                        if (Strings.Len(strGridGenerFormArg.strGestClass.szJoker) == 0) {
                            // For a plain directory origin, the destination directory is set
                            // explicitly and the copy-all pass runs. Every *.tar file left in the
                            // destination directory is then deleted.
                            strGridGenerFormArg.strGestClass.szPathRechDestToCopy = strGridGenerFormArg.strGestClass.szPathDestComplet;
                            TesterCopierOneDirectoryPatchOneClassesAppli(ref strGridGenerFormArg, true);
                            DeleteFilesOnOneDirectoryPatchOneClassesAppli(ref strGridGenerFormArg, "*.tar");
                        } else {
                            // A pattern origin is recopied in full without the tar clean-up.
                            TesterCopierOneDirectoryPatchOneClassesAppli(ref strGridGenerFormArg, true);
                        }
                    }
                    // Coala classes under copy and save types also get their compiled class files
                    // when bClassesCoalaCopyFilesCoalacCoalarCoalaxXml is set. This happens only
                    // on the listing path, never for a single-file origin.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopyFileToAnotherFile) == false) {
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaClasseCoala) == true) {
                            // Only the copy and save types listed first set
                            // bTestFSeulementExtensionCoalac. Patch and path-file types leave it
                            // false, so they copy no compiled class files here.
                            switch (strGridGenerFormArg.strGestClass.iTypeTraitement) {
                                case (int)TypeTraitement.CopyClientDev:
                                    bTestFSeulementExtensionCoalac = true;
                                    break;
                                case (int)TypeTraitement.CopyPlusUnDev:
                                    bTestFSeulementExtensionCoalac = true;
                                    break;
                                case (int)TypeTraitement.CopyParcDev:
                                    bTestFSeulementExtensionCoalac = true;
                                    break;
                                case (int)TypeTraitement.CopyClientParc:
                                    bTestFSeulementExtensionCoalac = true;
                                    break;
                                case (int)TypeTraitement.CopyParcClient:
                                    bTestFSeulementExtensionCoalac = true;
                                    break;
                                case (int)TypeTraitement.CopyDevClient:
                                    bTestFSeulementExtensionCoalac = true;
                                    break;
                                case (int)TypeTraitement.CopyDevPlusUn:
                                    bTestFSeulementExtensionCoalac = true;
                                    break;
                                case (int)TypeTraitement.CopyDevParc:
                                    bTestFSeulementExtensionCoalac = true;
                                    break;
                                case (int)TypeTraitement.SauverClientDev:
                                    bTestFSeulementExtensionCoalac = true;
                                    break;
                                case (int)TypeTraitement.SauverPlusUnDev:
                                    bTestFSeulementExtensionCoalac = true;
                                    break;
                                case (int)TypeTraitement.SauverParcDev:
                                    bTestFSeulementExtensionCoalac = true;
                                    break;
                                case (int)TypeTraitement.PatchDev:
                                    break;
                                case (int)TypeTraitement.PatchPlusUn:
                                    break;
                                case (int)TypeTraitement.PatchClient:
                                    break;
                                case (int)TypeTraitement.PatchParc:
                                    break;
                                case (int)TypeTraitement.CopyPathFileClientPatch:
                                    break;
                                case (int)TypeTraitement.CopyPathFileParcPatch:
                                    break;
                                case (int)TypeTraitement.CopyPathFilePlusUnPatch:
                                    break;
                                default:
                                    break;
                            }
                            // The three src2 files are copied before the src xml file. Each goes
                            // through the single-file copy with its own guards.
                            if ((bTestFSeulementExtensionCoalac == true) && (strGridGenerFormArg.strGestClass.bClassesCoalaCopyFilesCoalacCoalarCoalaxXml == true)) {
                                CopyClassFilesCoalacCoalax(ref strGridGenerFormArg);
                                CopyClassFilesCoalaXml(ref strGridGenerFormArg);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the record's flags against a set of rules and stops at the first broken one. Each
        /// test runs only while bOk is true, so a record gets at most one row here, and bOk false
        /// keeps CreerPatchParcourirOneClassesAppli from copying it. Each row is the record header,
        /// the rule text and szFinMessErr. Example: a record flagged Version dev and Version
        /// client, plus copy-to-another-file under PatchDev, fails only the first test.
        /// </summary>
        private void TesterDatasClaPatchParcourirOneClassesAppli(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szMessage;
            // Copy-to-another-file records are refused for every type except the three save types.
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (strGridGenerFormArg.strGestClass.iTypeTraitement != (int)TypeTraitement.SauverClientDev) && (strGridGenerFormArg.strGestClass.iTypeTraitement != (int)TypeTraitement.SauverPlusUnDev) && (strGridGenerFormArg.strGestClass.iTypeTraitement != (int)TypeTraitement.SauverParcDev) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopyFileToAnotherFile) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Si le fichier/classe est coché 'Copier un fichier vers un autre fichier (nom différent)', ";
                szMessage += "il ne peut être pris en compte que dans les traitements ";
                szMessage += "'Sauver version plus un' ou 'Sauver version client'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            // A record cannot be both Version dev and Version client. The next test applies the
            // same rule to parc and client.
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionDev) == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionClient) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Le fichier/classe ne peut être typé 'Version dev' et 'Version client'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionParc) == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionClient) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Le fichier/classe ne peut être typé 'Version parc' et 'Version client'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            // The next four tests refuse a record that asks for both directions between the same
            // two versions: dev and client, dev and plus un, dev and parc, then parc and client.
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierDevVersVersionClient) == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierVersionClientVersDev) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Le fichier/classe ne peut être typé 'Copier version client vers dev' et ";
                szMessage += "'Copier dev vers version client'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierDevVersVersionPlusUn) == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierVersionPlusUnVersDev) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Le fichier/classe ne peut être typé 'Copier version plus un vers dev' et ";
                szMessage += "'Copier dev vers version plus un'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierDevVersVersionParc) == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierVersionParcVersDev) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Le fichier/classe ne peut être typé 'Copier version parc vers dev' et ";
                szMessage += "'Copier dev vers version parc'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierParcVersVersionClient) == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierVersionClientVersParc) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Le fichier/classe ne peut être typé 'Copier version client vers parc' et ";
                szMessage += "'Copier parc vers version client'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            // Over the next three tests, a Version dev record cannot also be copied into dev from
            // client, from plus un or from parc.
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionDev) == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierVersionClientVersDev) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Le fichier/classe ne peut être typé 'Copier version client vers dev' et ";
                szMessage += "'Version dev'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionDev) == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierVersionPlusUnVersDev) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Le fichier/classe ne peut être typé 'Copier version plus un vers dev' et ";
                szMessage += "'Version dev'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionDev) == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierVersionParcVersDev) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Le fichier/classe ne peut être typé 'Copier version parc vers dev' et ";
                szMessage += "'Version dev'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            // A Version parc record cannot be copied into parc from client.
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionParc) == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierVersionClientVersParc) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Le fichier/classe ne peut être typé 'Copier version client vers parc' et ";
                szMessage += "'Version parc'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            // The next three tests require the source version flag for a copy into dev: client to
            // dev needs Version client, plus un to dev needs Version plus un, and parc to dev
            // needs Version parc.
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionClient) == false) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierVersionClientVersDev) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Si le fichier/classe est typé 'Copier version client vers dev', il doit ";
                szMessage += "aussi être typé 'Version client'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionPlusUn) == false) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierVersionPlusUnVersDev) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Si le fichier/classe est typé 'Copier version plus un vers dev', il doit ";
                szMessage += "aussi être typé 'Version plus un'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionParc) == false) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierVersionParcVersDev) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Si le fichier/classe est typé 'Copier version parc vers dev', il doit ";
                szMessage += "aussi être typé 'Version parc'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            // Client to parc likewise needs Version client.
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionClient) == false) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierVersionClientVersParc) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Si le fichier/classe est typé 'Copier version client vers parc', il doit ";
                szMessage += "aussi être typé 'Version client'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            // The next two tests require the source flag for copies into client: dev to client
            // needs Version dev, and parc to client needs Version parc.
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionDev) == false) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierDevVersVersionClient) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Si le fichier/classe est typé 'Copier dev vers version client', il doit ";
                szMessage += "aussi être typé 'Version dev'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionParc) == false) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierParcVersVersionClient) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Si le fichier/classe est typé 'Copier parc vers version client', il doit ";
                szMessage += "aussi être typé 'Version parc'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            // The last four tests refuse a record already flagged as the target version: dev or
            // parc to client with Version client, dev to plus un with Version plus un, and dev to
            // parc with Version parc.
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionClient) == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierDevVersVersionClient) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Le fichier/classe ne peut être typé 'Copier dev vers version client' et ";
                szMessage += "'Version client'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionClient) == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierParcVersVersionClient) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Le fichier/classe ne peut être typé 'Copier parc vers version client' et ";
                szMessage += "'Version client'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionPlusUn) == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierDevVersVersionPlusUn) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Le fichier/classe ne peut être typé 'Copier dev vers version plus un' et ";
                szMessage += "'Version plus un'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaVersionParc) == true) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierDevVersVersionParc) == true)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Le fichier/classe ne peut être typé 'Copier dev vers version parc' et ";
                szMessage += "'Version parc'.";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
        }
        
        /// <summary>
        /// Tells whether the first nine characters of szPathArg equal one of the three server
        /// roots, using exact, case-sensitive string equality. Callers then drop those nine
        /// characters with Mid(..., 10) and graft the rest onto a local root. A path shorter than
        /// nine characters is compared whole, and a root longer than nine characters can never
        /// match.
        /// </summary>
        public bool bCompDebutCheminWithServeurOrServeurBis(string szPathArg, ref StruGridGenerForm strGridGenerFormArg)
        {
            if (((Strings.Mid(szPathArg, 1, 9) == strGridGenerFormArg.strGestClass.szRacineServeurPrim) || (Strings.Mid(szPathArg, 1, 9) == strGridGenerFormArg.strGestClass.szRacineServeurBis) || (Strings.Mid(szPathArg, 1, 9) == strGridGenerFormArg.strGestClass.szRacineServeurTer))) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Sets the destination from the record's class directory. Under a server root, the part
        /// after the nine-character prefix is appended to szPathRacineDest and bRacineServeurDest
        /// becomes true. Otherwise the directory is used as it stands and the flag is false, which
        /// CreerPatchParcourirOneClassesAppli treats as an error except for save types and matching
        /// path-file copies.
        /// </summary>
        private void SearchPathDestinationWithClaRepertoireClassFile(ref StruGridGenerForm strGridGenerFormArg)
        {
            if (bCompDebutCheminWithServeurOrServeurBis(strGridGenerFormArg.strGestClass.clsClaBase.vszClaRepertoireClassFile, ref strGridGenerFormArg) == true) {
                strGridGenerFormArg.strGestClass.bRacineServeurDest = true;
                strGridGenerFormArg.strGestClass.szPathDestComplet = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathRacineDest) + Strings.Mid(strGridGenerFormArg.strGestClass.clsClaBase.vszClaRepertoireClassFile, 10);
            } else {
                strGridGenerFormArg.strGestClass.bRacineServeurDest = false;
                strGridGenerFormArg.strGestClass.szPathDestComplet = strGridGenerFormArg.strGestClass.clsClaBase.vszClaRepertoireClassFile;
            }
        }

        /// <summary>
        /// True only for the three save types. It lets CreerPatchParcourirOneClassesAppli accept a
        /// destination outside the server roots for them.
        /// </summary>
        private bool bCurrentTraitementIsSauverVersion(ref StruGridGenerForm strGridGenerFormArg)
        {
            bool isSauverVersion = false;

            if (strGridGenerFormArg.strGestClass.iTypeTraitement == (int)TypeTraitement.SauverClientDev ||
                strGridGenerFormArg.strGestClass.iTypeTraitement == (int)TypeTraitement.SauverPlusUnDev ||
                strGridGenerFormArg.strGestClass.iTypeTraitement == (int)TypeTraitement.SauverParcDev)
            {
                isSauverVersion = true;
            }
            return isSauverVersion;
        }

        /// <summary>
        /// True when the processing type and the record's path-file flag go together:
        /// CopyPathFileClientPatch with viClaCopierPathFileVersPlusUn, CopyPathFileParcPatch with
        /// viClaCopierPathFileVersParc, and CopyPathFilePlusUnPatch with
        /// viClaCopierPathFileVersClient. &amp;&amp; binds tighter than ||, so the three pairs are
        /// tested independently. Such records may use a destination outside the server roots.
        /// </summary>
        private bool bCurrentEnregOfClaIsCopyFileAndTraitIsCopyFile(ref StruGridGenerForm strGridGenerFormArg) { 

            bool isCopyFileFromTraitement = false;

            if ((strGridGenerFormArg.strGestClass.iTypeTraitement == (int)TypeTraitement.CopyPathFileClientPatch && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierPathFileVersPlusUn)) 
                || strGridGenerFormArg.strGestClass.iTypeTraitement == (int)TypeTraitement.CopyPathFileParcPatch && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierPathFileVersParc) 
                || strGridGenerFormArg.strGestClass.iTypeTraitement == (int)TypeTraitement.CopyPathFilePlusUnPatch && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopierPathFileVersClient))
            {
                isCopyFileFromTraitement = true;
            }
            return isCopyFileFromTraitement;
        }

        /// <summary>
        /// Appends the record's szPathForFileMaj as one line to a temporary .maj file. The first
        /// call of a run opens it in the local temporary directory as szNoPatch.maj, deleting any
        /// leftover first. The channel number and an open flag are kept in strGestClass, so later
        /// records write to the same file. Empty paths and dry-run mode write nothing, and any
        /// exception goes to the error dialog helper.
        /// </summary>
        private void AjouteFileNameXmlTPInFileMaj(ref StruGridGenerForm strGridGenerFormArg)
        {
            try {
                if (ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strGestClass.szPathForFileMaj) != "") {
                    if (strGridGenerFormArg.strGestClass.bTraitementSansCopieFichiers == false) {
                        if ((strGridGenerFormArg.strGestClass.bOpenedFileMajGenere == false)) {
                            // The temporary directory is created before opening, since FileOpen in
                            // Output mode needs the directory to exist.
                            ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()));
                            strGridGenerFormArg.strGestClass.szPathFileNameMajTmp = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()) + strGridGenerFormArg.strGestClass.szNoPatch + ".maj";
                            ClassesDAO.CopyLibraries.DetruireFichier(strGridGenerFormArg.strGestClass.szPathFileNameMajTmp);
                            strGridGenerFormArg.strGestClass.bOpenedFileMajGenere = true;
                            // FreeFile gives the next unused VB file number. It stays taken until
                            // CloseFileNameXmlTPInFileMaj closes it.
                            strGridGenerFormArg.strGestClass.iNumFileFileGenereMaj = Microsoft.VisualBasic.FileSystem.FreeFile();
                            FileOpen(strGridGenerFormArg.strGestClass.iNumFileFileGenereMaj, strGridGenerFormArg.strGestClass.szPathFileNameMajTmp, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
                        }
                        // This test holds on the first call right after opening, and on every
                        // later call while the channel stays open.
                        if ((strGridGenerFormArg.strGestClass.bOpenedFileMajGenere == true)) {
                            PrintLine(strGridGenerFormArg.strGestClass.iNumFileFileGenereMaj, strGridGenerFormArg.strGestClass.szPathForFileMaj);
                        }
                    }
                }
            } catch (Exception e) {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "AjouteFileNameXmlTPInFileMaj", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        
        /// <summary>
        /// Closes the .maj channel if it was opened and clears the flag, so a later run opens a
        /// fresh file. A run that wrote no line leaves nothing to close.
        /// </summary>
        private void CloseFileNameXmlTPInFileMaj(ref StruGridGenerForm strGridGenerFormArg)
        {
            try {
                if (strGridGenerFormArg.strGestClass.bOpenedFileMajGenere == true) {
                    FileClose(strGridGenerFormArg.strGestClass.iNumFileFileGenereMaj);
                    strGridGenerFormArg.strGestClass.bOpenedFileMajGenere = false;
                }
            } catch (Exception e) {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "CloseFileNameXmlTPInFileMaj", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        
        /// <summary>
        /// Publishes the temporary .maj file to szPathFileNameMaj and deletes the temporary copy.
        /// It must follow CloseFileNameXmlTPInFileMaj, so the written lines have left the VB
        /// channel. When no record wrote a line, the temporary file was never created and nothing
        /// is copied.
        /// </summary>
        private void CopyFileNameXmlTPInFileMaj(ref StruGridGenerForm strGridGenerFormArg)
        {
            try {
                string szPathFileNameErreurArg = "";
                if (ClassesDAO.Library.bTesteExisteFichierTaille(strGridGenerFormArg.strGestClass.szPathFileNameMajTmp, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog) == true) {
                    ClassesDAO.CopyLibraries.bCopyFileWithFSO(strGridGenerFormArg.strGestClass.szPathFileNameMajTmp, strGridGenerFormArg.strGestClass.szPathFileNameMaj, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog, szPathFileNameErreurArg);
                    ClassesDAO.CopyLibraries.DetruireFichier(strGridGenerFormArg.strGestClass.szPathFileNameMajTmp);
                }
            } catch (Exception e) {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "CopyFileNameXmlTPInFileMaj", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Adds the record to the .maj list only for the four patch types. Every copy, save and
        /// path-file type, and any unlisted type, leaves it out.
        /// </summary>
        private void GenererFileMajWithClasses(ref StruGridGenerForm strGridGenerFormArg)
        {
            bool bTestGenFileMAJ;
            bTestGenFileMAJ = false;
            switch (strGridGenerFormArg.strGestClass.iTypeTraitement) {
                case (int)TypeTraitement.PatchDev:
                    bTestGenFileMAJ = true;
                    break;
                case (int)TypeTraitement.PatchPlusUn:
                    bTestGenFileMAJ = true;
                    break;
                case (int)TypeTraitement.PatchClient:
                    bTestGenFileMAJ = true;
                    break;
                case (int)TypeTraitement.PatchParc:
                    bTestGenFileMAJ = true;
                    break;
                case (int)TypeTraitement.CopyClientDev:
                    bTestGenFileMAJ = false;
                    break;
                case (int)TypeTraitement.CopyPlusUnDev:
                    bTestGenFileMAJ = false;
                    break;
                case (int)TypeTraitement.CopyParcDev:
                    bTestGenFileMAJ = false;
                    break;
                case (int)TypeTraitement.CopyClientParc:
                    bTestGenFileMAJ = false;
                    break;
                case (int)TypeTraitement.CopyDevClient:
                    bTestGenFileMAJ = false;
                    break;
                case (int)TypeTraitement.CopyParcClient:
                    bTestGenFileMAJ = false;
                    break;
                case (int)TypeTraitement.CopyDevPlusUn:
                    bTestGenFileMAJ = false;
                    break;
                case (int)TypeTraitement.CopyPathFileClientPatch:
                    bTestGenFileMAJ = false;
                    break;
                case (int)TypeTraitement.CopyPathFilePlusUnPatch:
                    bTestGenFileMAJ = false;
                    break;
                case (int)TypeTraitement.SauverClientDev:
                    bTestGenFileMAJ = false;
                    break;
                case (int)TypeTraitement.SauverPlusUnDev:
                    bTestGenFileMAJ = false;
                    break;
                case (int)TypeTraitement.SauverParcDev:
                    bTestGenFileMAJ = false;
                    break;
                default:
                    break;
            }
            if (bTestGenFileMAJ == true) {
                AjouteFileNameXmlTPInFileMaj(ref strGridGenerFormArg);
            }
        }
        
        /// <summary>
        /// Resolves, checks and processes one record already loaded into clsClaBase. It resets bOk
        /// and the three paths, then sets date testing and re-dating from the type and class flags.
        /// Origin and destination are found through the save branch, the non-Coala branch or the
        /// Coala branch, and success is marked in bTemApresPath. Each failed check writes one row
        /// and clears bOk. Only a record still valid after
        /// TesterDatasClaPatchParcourirOneClassesAppli is copied and listed in the .maj file.
        /// </summary>
        private void CreerPatchParcourirOneClassesAppli(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szMessage;
            bool bTemApresPath;
            strGridGenerFormArg.strGestClass.bOk = true;
            bTemApresPath = false;

            // Cleared so that a path from the previous record cannot survive when no branch below
            // sets it. The empty-string check further down relies on this.
            strGridGenerFormArg.strGestClass.szPathDestComplet = "";
            strGridGenerFormArg.strGestClass.szPathOrigComplet = "";
            strGridGenerFormArg.strGestClass.szPathForFileMaj = "";
            // Patch types, dev-to-version copies and path-file copies take their date-test switch
            // from a per-type SansTestDate class flag. The other copy types and the save types
            // always test dates. Only patch types can set bSetLastWriteTime. A type missing from
            // this switch keeps the values left by the previous record.
            switch (strGridGenerFormArg.strGestClass.iTypeTraitement) {
                case (int)TypeTraitement.PatchDev:
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaPatchDevSansTestDate) == true) {
                        strGridGenerFormArg.strGestClass.bTesterDate = false;
                    } else {
                        strGridGenerFormArg.strGestClass.bTesterDate = true;
                    }
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaPatchDevSetDateHourNow);
                    break;
                case (int)TypeTraitement.PatchPlusUn:
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaPatchPlusUnSansTestDate) == true) {
                        strGridGenerFormArg.strGestClass.bTesterDate = false;
                    } else {
                        strGridGenerFormArg.strGestClass.bTesterDate = true;
                    }
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaPatchPlusUnSetDateHourNow);
                    break;
                case (int)TypeTraitement.PatchClient:
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaPatchClientSansTestDate) == true) {
                        strGridGenerFormArg.strGestClass.bTesterDate = false;
                    } else {
                        strGridGenerFormArg.strGestClass.bTesterDate = true;
                    }
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaPatchClientSetDateHourNow);
                    break;
                case (int)TypeTraitement.PatchParc:
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaPatchParcSansTestDate) == true) {
                        strGridGenerFormArg.strGestClass.bTesterDate = false;
                    } else {
                        strGridGenerFormArg.strGestClass.bTesterDate = true;
                    }
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaPatchParcSetDateHourNow);
                    break;
                case (int)TypeTraitement.CopyClientDev:
                    strGridGenerFormArg.strGestClass.bTesterDate = true;
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = false;
                    break;
                case (int)TypeTraitement.CopyPlusUnDev:
                    strGridGenerFormArg.strGestClass.bTesterDate = true;
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = false;
                    break;
                case (int)TypeTraitement.CopyParcDev:
                    strGridGenerFormArg.strGestClass.bTesterDate = true;
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = false;
                    break;
                case (int)TypeTraitement.CopyClientParc:
                    strGridGenerFormArg.strGestClass.bTesterDate = true;
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = false;
                    break;
                case (int)TypeTraitement.CopyDevClient:
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopyDevVersVersionClientSansTestDate) == true) {
                        strGridGenerFormArg.strGestClass.bTesterDate = false;
                    } else {
                        strGridGenerFormArg.strGestClass.bTesterDate = true;
                    }
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = false;
                    break;
                case (int)TypeTraitement.CopyDevPlusUn:
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopyDevVersVersionPlusUnSansTestDate) == true) {
                        strGridGenerFormArg.strGestClass.bTesterDate = false;
                    } else {
                        strGridGenerFormArg.strGestClass.bTesterDate = true;
                    }
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = false;
                    break;
                case (int)TypeTraitement.CopyDevParc:
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopyDevVersVersionParcSansTestDate) == true) {
                        strGridGenerFormArg.strGestClass.bTesterDate = false;
                    } else {
                        strGridGenerFormArg.strGestClass.bTesterDate = true;
                    }
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = false;
                    break;
                case (int)TypeTraitement.CopyParcClient:
                    strGridGenerFormArg.strGestClass.bTesterDate = true;
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = false;
                    break;
                // CopyPathFileClientPatch reads the PlusUn flag and CopyPathFilePlusUnPatch the
                // Client flag, the same pairing used in
                // bCurrentEnregOfClaIsCopyFileAndTraitIsCopyFile.
                case (int)TypeTraitement.CopyPathFileClientPatch:
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopyPathFileVersVersionPlusUnSansTestDate) == true) {
                        strGridGenerFormArg.strGestClass.bTesterDate = false;
                    } else {
                        strGridGenerFormArg.strGestClass.bTesterDate = true;
                    }
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = false;
                    break;
                case (int)TypeTraitement.CopyPathFileParcPatch:
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopyPathFileVersVersionParcSansTestDate) == true) {
                        strGridGenerFormArg.strGestClass.bTesterDate = false;
                    } else {
                        strGridGenerFormArg.strGestClass.bTesterDate = true;
                    }
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = false;
                    break;
                case (int)TypeTraitement.CopyPathFilePlusUnPatch:
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaCopyPathFileVersVersionClientSansTestDate) == true) {
                        strGridGenerFormArg.strGestClass.bTesterDate = false;
                    } else {
                        strGridGenerFormArg.strGestClass.bTesterDate = true;
                    }
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = false;
                    break;
                case (int)TypeTraitement.SauverClientDev:
                    strGridGenerFormArg.strGestClass.bTesterDate = true;
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = false;
                    break;
                case (int)TypeTraitement.SauverPlusUnDev:
                    strGridGenerFormArg.strGestClass.bTesterDate = true;
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = false;
                    break;
                case (int)TypeTraitement.SauverParcDev:
                    strGridGenerFormArg.strGestClass.bTesterDate = true;
                    strGridGenerFormArg.strGestClass.bSetLastWriteTime = false;
                    break;
                default:
                    break;
            }

            // This is the save branch, entered when the record carries any of the three Sauver
            // flags. The origin comes from the class code. Under a server root it is rebuilt on
            // szPathRacineOrig and the remainder becomes the .maj path. Otherwise the code is used
            // as it stands and szPathForFileMaj stays empty, so no .maj line is written for the
            // record.
            if ((ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaSauverVersionPlusUn) == true) || (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaSauverVersionParc) == true) || (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaSauverVersionClient) == true)) {
                if (bCompDebutCheminWithServeurOrServeurBis(strGridGenerFormArg.strGestClass.clsClaBase.vszClaCodeClassFile, ref strGridGenerFormArg) == true) {
                    strGridGenerFormArg.strGestClass.bRacineServeurOrig = true;
                    strGridGenerFormArg.strGestClass.szPathOrigComplet = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathRacineOrig) + Strings.Mid(strGridGenerFormArg.strGestClass.clsClaBase.vszClaCodeClassFile, 10);
                    strGridGenerFormArg.strGestClass.szPathForFileMaj = Strings.Mid(strGridGenerFormArg.strGestClass.clsClaBase.vszClaCodeClassFile, 10);
                } else {
                    strGridGenerFormArg.strGestClass.bRacineServeurOrig = false;
                    strGridGenerFormArg.strGestClass.szPathOrigComplet = strGridGenerFormArg.strGestClass.clsClaBase.vszClaCodeClassFile;
                }
                // Patch types take the destination from the class directory. Save types and two of
                // the path-file types take it from vszClaDestinationSauvegarde. Every other type
                // leaves bTemApresPath false and falls through to the branches below, which
                // recompute origin and destination.
                switch (strGridGenerFormArg.strGestClass.iTypeTraitement) {
                    case (int)TypeTraitement.PatchDev:
                        bTemApresPath = true;
                        SearchPathDestinationWithClaRepertoireClassFile(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.PatchPlusUn:
                        bTemApresPath = true;
                        //ON UTILISE LA MEME PATH QUE POUR LE DEV
                        SearchPathDestinationWithClaRepertoireClassFile(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.PatchClient:
                        bTemApresPath = true;
                        //ON UTILISE LA MEME PATH QUE POUR LE DEV
                        SearchPathDestinationWithClaRepertoireClassFile(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.PatchParc:
                        bTemApresPath = true;
                        //ON UTILISE LA MEME PATH QUE POUR LE DEV
                        SearchPathDestinationWithClaRepertoireClassFile(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.SauverParcDev:
                    case (int)TypeTraitement.SauverClientDev:
                    case (int)TypeTraitement.SauverPlusUnDev:
                    case (int)TypeTraitement.CopyPathFileClientPatch:
                    case (int)TypeTraitement.CopyPathFilePlusUnPatch:
                        bTemApresPath = true;
                        // The save destination follows the same root rule as the class directory:
                        // under a server root it is rebuilt on szPathRacineDest, otherwise it is
                        // used as it stands.
                        if (bCompDebutCheminWithServeurOrServeurBis(strGridGenerFormArg.strGestClass.clsClaBase.vszClaDestinationSauvegarde, ref strGridGenerFormArg) == true) {
                            strGridGenerFormArg.strGestClass.bRacineServeurDest = true;
                            strGridGenerFormArg.strGestClass.szPathDestComplet = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathRacineDest) + Strings.Mid(strGridGenerFormArg.strGestClass.clsClaBase.vszClaDestinationSauvegarde, 10);
                        } else {
                            strGridGenerFormArg.strGestClass.bRacineServeurDest = false;
                            strGridGenerFormArg.strGestClass.szPathDestComplet = strGridGenerFormArg.strGestClass.clsClaBase.vszClaDestinationSauvegarde;
                        }
                        break;
                }
            }
            // This is the non-Coala branch. The origin comes from the class code: under a server
            // root it is rebuilt on szPathRacineOrig and the remainder also serves as the .maj
            // path. Otherwise the full code is both origin and .maj path. The destination comes
            // from the class directory.
            if (bTemApresPath == false) {
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaClasseCoala) == false) {
                    bTemApresPath = true;
                    if (bCompDebutCheminWithServeurOrServeurBis(strGridGenerFormArg.strGestClass.clsClaBase.vszClaCodeClassFile, ref strGridGenerFormArg) == true) {
                        strGridGenerFormArg.strGestClass.bRacineServeurOrig = true;
                        strGridGenerFormArg.strGestClass.szPathForFileMaj = Strings.Mid(strGridGenerFormArg.strGestClass.clsClaBase.vszClaCodeClassFile, 10);
                        strGridGenerFormArg.strGestClass.szPathOrigComplet = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathRacineOrig) + strGridGenerFormArg.strGestClass.szPathForFileMaj;
                    } else {
                        strGridGenerFormArg.strGestClass.bRacineServeurOrig = false;
                        strGridGenerFormArg.strGestClass.szPathOrigComplet = strGridGenerFormArg.strGestClass.clsClaBase.vszClaCodeClassFile;
                        strGridGenerFormArg.strGestClass.szPathForFileMaj = strGridGenerFormArg.strGestClass.szPathOrigComplet;
                    }
                    SearchPathDestinationWithClaRepertoireClassFile(ref strGridGenerFormArg);
                }
            }
            // This is the Coala branch, and the class directory must lie under a server root. Its
            // remainder R and the class code C give a destination of szPathRacineDest plus R plus
            // C, an origin of szPathRacineOrig plus R plus C, and a .maj path of R plus C, with
            // szRajouteAntiBarre joining each part. A directory outside the roots is refused with
            // a row listing the three accepted roots.
            if ((bTemApresPath == false) && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGridGenerFormArg.strGestClass.clsClaBase.viClaClasseCoala) == true)) {
                if (bCompDebutCheminWithServeurOrServeurBis(strGridGenerFormArg.strGestClass.clsClaBase.vszClaRepertoireClassFile, ref strGridGenerFormArg) == true) {
                    bTemApresPath = true;
                    strGridGenerFormArg.strGestClass.bRacineServeurOrig = true;
                    strGridGenerFormArg.strGestClass.bRacineServeurDest = true;
                    strGridGenerFormArg.strGestClass.szPathForFileMaj = Strings.Mid(strGridGenerFormArg.strGestClass.clsClaBase.vszClaRepertoireClassFile, 10);
                    strGridGenerFormArg.strGestClass.szPathDestComplet = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathRacineDest) + ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathForFileMaj) + strGridGenerFormArg.strGestClass.clsClaBase.vszClaCodeClassFile;
                    strGridGenerFormArg.strGestClass.szPathOrigComplet = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathRacineOrig) + ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathForFileMaj) + strGridGenerFormArg.strGestClass.clsClaBase.vszClaCodeClassFile;
                    // szPathForFileMaj is overwritten last because the two lines above still need
                    // the bare remainder R.
                    strGridGenerFormArg.strGestClass.szPathForFileMaj = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathForFileMaj) + strGridGenerFormArg.strGestClass.clsClaBase.vszClaCodeClassFile;
                } else {
                    strGridGenerFormArg.strGestClass.bRacineServeurDest = false;
                    strGridGenerFormArg.strGestClass.bOk = false;
                    szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                    szMessage += "C'est une classe Sage Production Experts";
                    szMessage += ". Le répertoire ne commence pas par ";
                    szMessage += new string(Strings.Chr(34), 1) + strGridGenerFormArg.strGestClass.szRacineServeurPrim + new string(Strings.Chr(34), 1) + " ou ";
                    szMessage += new string(Strings.Chr(34), 1) + strGridGenerFormArg.strGestClass.szRacineServeurBis + new string(Strings.Chr(34), 1) + " ou ";
                    szMessage += new string(Strings.Chr(34), 1) + strGridGenerFormArg.strGestClass.szRacineServeurTer + new string(Strings.Chr(34), 1);
                    szMessage += "." + strGridGenerFormArg.szFinMessErr;
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
                }
            }
            // A destination outside the server roots is refused unless the record is a matching
            // path-file copy or the type is a save type.
            if (strGridGenerFormArg.strGestClass.bOk == true) {
                if ((bTemApresPath == true) && (strGridGenerFormArg.strGestClass.bRacineServeurDest == false)) {
                    if (bCurrentEnregOfClaIsCopyFileAndTraitIsCopyFile(ref strGridGenerFormArg) == false && bCurrentTraitementIsSauverVersion(ref strGridGenerFormArg) == false) {
                        strGridGenerFormArg.strGestClass.bOk = false;
                        szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                        szMessage += "Le répertoire ne commence pas par ";
                        szMessage += new string(Strings.Chr(34), 1) + strGridGenerFormArg.strGestClass.szRacineServeurPrim + new string(Strings.Chr(34), 1) + " ou ";
                        szMessage += new string(Strings.Chr(34), 1) + strGridGenerFormArg.strGestClass.szRacineServeurBis + new string(Strings.Chr(34), 1) + " ou ";
                        szMessage += new string(Strings.Chr(34), 1) + strGridGenerFormArg.strGestClass.szRacineServeurTer + new string(Strings.Chr(34), 1);
                        szMessage += "." + strGridGenerFormArg.szFinMessErr;
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
                    }
                }
            }
            // These are the final guards: an unresolved path pair, or an empty origin or
            // destination string, stops the record with one row.
            if ((strGridGenerFormArg.strGestClass.bOk == true) && (bTemApresPath == false)) {
                strGridGenerFormArg.strGestClass.bOk = false;
                szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                szMessage += "Impossible de trouver le répertoire origine / destination. ";
                szMessage += "." + strGridGenerFormArg.szFinMessErr;
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
            }
            if (strGridGenerFormArg.strGestClass.bOk == true) {
                // An empty string can come from a field taken as it stands, for example a blank
                // vszClaDestinationSauvegarde for a save type.
                if ((Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strGestClass.szPathDestComplet)) == 0) || (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strGestClass.szPathOrigComplet)) == 0)) {
                    strGridGenerFormArg.strGestClass.bOk = false;
                    szMessage = szRenvEnteteMessErreurClassesAppli(ref strGridGenerFormArg);
                    szMessage += "Impossible de trouver le répertoire origine / destination (chaine vide). ";
                    szMessage += "." + strGridGenerFormArg.szFinMessErr;
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szMessage);
                }
            }
            // The rule checks are called even after a failure, but each is skipped while bOk is
            // false, so validation adds at most one row per record.
            TesterDatasClaPatchParcourirOneClassesAppli(ref strGridGenerFormArg);
            if (strGridGenerFormArg.strGestClass.bOk == true) {
                CopierPatchOneClassesAppli(ref strGridGenerFormArg);
                // The .maj line is added after the copy, whether or not any file was actually
                // copied.
                GenererFileMajWithClasses(ref strGridGenerFormArg);
            }
        }
        
        /// <summary>
        /// Loads every record matching clsClaFiltre from the ClassesAppli table over one
        /// SqlConnection and processes the records one by one. clsClaBase is refilled from each
        /// row, so per-record fields are overwritten as the loop advances. The destination root is
        /// created up front unless in dry-run mode, and the connection is closed after the last
        /// row.
        /// </summary>
        private void CreerPatchParcourirAllClassesAppli(ref StruGridGenerForm strGridGenerFormArg)
        {
            ClsForDataCombo clsForDataComboTmp = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            bool bFin;

            SqlConnection cnn = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref cnn, (int)EnumBaseOpened.BaseGI);

            if (strGridGenerFormArg.strGestClass.bTraitementSansCopieFichiers == false) {
                ClassesDAO.CopyLibraries.CreerRepertoire(strGridGenerFormArg.strGestClass.szPathRacineDest);
            }
            // The query text comes from ClassesAppli01, which applies the filter fields set by
            // LancerCreationPatchWithClassesAppli.
            clsForDataComboTmp.LoadDatas(cnn, ClassesDAO.ClassesAppli01.szRenvQryClassesAppliWithFiltre(ref strGridGenerFormArg), "ClassesAppli");

            if (clsForDataComboTmp.lRecordCount() > 0) {
                clsForDataComboTmp.MoveFirst();
                bFin = false;
                // MoveFirst, then EOF and MoveNext, drive the loop. With zero rows the loop is
                // skipped entirely.
                while (bFin == false) {
                    if (clsForDataComboTmp.EOF() == false) {
                        strGridGenerFormArg.strGestClass.clsClaBase.RensStruTableClassesAppliADONet(clsForDataComboTmp);
                        // The progress label shows the class code of the record about to be
                        // processed.
                        ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, strGridGenerFormArg.strGestClass.clsClaBase.vszClaCodeClassFile);
                        CreerPatchParcourirOneClassesAppli(ref strGridGenerFormArg);
                        clsForDataComboTmp.MoveNext();
                    } else {
                        bFin = true;
                    }
                }
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(cnn);
        }
        
        /// <summary>
        /// Writes one text file in the destination root, creating or truncating it through VB
        /// Output mode. Print writes the text with no line terminator. Empty content leaves an
        /// empty file, so a blank description still produces desc.txt.
        /// </summary>
        private void CreerFileTextFinCreationPatchWithClassesAppli(ref StruGridGenerForm strGridGenerFormArg, string szFileNameArg, string szContenuArg)
        {
            string szPathFileNameArg = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathRacineDest) + szFileNameArg;
            int iNumFileArg = Microsoft.VisualBasic.FileSystem.FreeFile();
            FileOpen(iNumFileArg, szPathFileNameArg, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
            if (Strings.Len(szContenuArg) > 0) {
                Microsoft.VisualBasic.FileSystem.Print(iNumFileArg, szContenuArg);
            }
            FileClose(iNumFileArg);
        } 
                
        /// <summary>
        /// Shows the step on the progress label, then hands the destination root to
        /// StruEnvoiVersCool.EstampillerRepertoire.
        /// </summary>
        private void EstampillerRepertoireDestWithClassesAppli(ref StruGridGenerForm strGridGenerFormArg)
        {
            ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Estampiller " + strGridGenerFormArg.strGestClass.szPathRacineDest);
            StruEnvoiVersCool.EstampillerRepertoire(strGridGenerFormArg.strArg, strGridGenerFormArg.strGestClass.szPathRacineDest);
        }

        /// <summary>
        /// Deletes the whole destination root if it exists. For patch types it runs before the
        /// record loop, so no file from an earlier build of the same patch number remains, and
        /// again after the archive has been copied out.
        /// </summary>
        private void SupprimerRepertoireDestWithClassesAppli(ref StruGridGenerForm strGridGenerFormArg)
        {
            ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Suppression de " + strGridGenerFormArg.strGestClass.szPathRacineDest);
            if (ClassesDAO.Library.bTesteExisteRepertoire(strGridGenerFormArg.strGestClass.szPathRacineDest, EnumAffDialogException.No) == true) {
                ClassesDAO.Library.bDeleteDirectoryWithFSO(strGridGenerFormArg.strGestClass.szPathRacineDest, EnumEndPrgException.Yes, EnumAffDialogException.No);
            }
        }
        
        /// <summary>
        /// Runs the archiver through a temporary batch file in the local temporary directory. The
        /// batch switches to that directory's drive with its first two characters (for D:\tmp, the
        /// line D:), changes into the rest (\tmp, quoted), then runs szJobToDo quoted with
        /// szArguments. The batch is kept when GetCoalaEnDevFrm is true.
        /// </summary>
        private void CreateFileCompressedForPatch(ref StruGridGenerForm strGridGenerFormArg)
        {
            Process myProcess = new Process();
            ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()));
            string szPathTempoBatArg = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()) + ClassesDAO.CopyLibraries.szRenvFileTempoBat("CompressSub");
            ClassesDAO.CopyLibraries.DetruireFichier(szPathTempoBatArg);
            int iNumFileTmp;
            string szCommandeBatExeTmp = ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(strGridGenerFormArg.strGestClass.szJobToDo) + Strings.Space(1) + strGridGenerFormArg.strGestClass.szArguments;
            //SAUVER EN BAT
            iNumFileTmp = Microsoft.VisualBasic.FileSystem.FreeFile();
            FileOpen(iNumFileTmp, szPathTempoBatArg, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
            // Running from the temporary directory matters because the arguments name the patch
            // folder by szNoPatch alone, and for patch types the work folder is that directory
            // plus szNoPatch.
            PrintLine(iNumFileTmp, Strings.Mid(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal(), 1, 2));
            PrintLine(iNumFileTmp, "CD " + ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(Strings.Mid(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal(), 3)));
            PrintLine(iNumFileTmp, szCommandeBatExeTmp);
            FileClose(iNumFileTmp);
            ClassesDAO.CopyLibraries.ShellProcessus(szPathTempoBatArg, "", true);
            if (strGridGenerFormArg.strArg.GetCoalaEnDevFrm() == false) {
                ClassesDAO.CopyLibraries.DetruireFichier(szPathTempoBatArg);
            }
        }
        
        /// <summary>
        /// Finishes a patch build in a fixed order. It removes one file under
        /// global\classes\site\coala\source, writes five description files, optionally adds
        /// str_cls, stamps the folder and publishes the .maj list. It then clears old archives,
        /// compresses the work folder, copies the archive to szPathPatch and deletes the work
        /// folder. The archive is built from the work folder, so the stamp and text files must come
        /// before compression and the folder removal must come last.
        /// </summary>
        private void FinCreationPatchWithClassesAppli(ref StruGridGenerForm strGridGenerFormArg)
        { 
            ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Fichiers de description du patch");


            string szPathTmp;
            string szArgumentsTmp;
            string szMessageTmp = "";

            szPathTmp = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathRacineDest) + @"global\classes\site\coala\source";
            // The path goes to the single-file delete helper, so it is removed and logged only if
            // a file of that name exists.
            DetruireFichierWithMessInErr(ref strGridGenerFormArg, szPathTmp);
            CreerFileTextFinCreationPatchWithClassesAppli(ref strGridGenerFormArg, "desc.txt", strGridGenerFormArg.strGestClass.szDescriptif);
            CreerFileTextFinCreationPatchWithClassesAppli(ref strGridGenerFormArg, "prerequis.txt", strGridGenerFormArg.strGestClass.szPreRequis);
            CreerFileTextFinCreationPatchWithClassesAppli(ref strGridGenerFormArg, "version.txt", strGridGenerFormArg.strGestClass.szVersionCoala);
            // date.txt and heure.txt take the current date and time in the export formats of the
            // date library.
            CreerFileTextFinCreationPatchWithClassesAppli(ref strGridGenerFormArg, "date.txt", ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour()));
            CreerFileTextFinCreationPatchWithClassesAppli(ref strGridGenerFormArg, "heure.txt", ClassesDAO.Library.szRenvoieHeurePourExport(ClassesDAO.CopyLibrary.vHeureCourante()));
            // With bAvecFichierStrCls chosen in the dialog, str_cls.dim is fetched from a fixed
            // network location into global\str_cls in the patch, without extension.
            // bSetLastWriteTime is forced false so the copy keeps its own time. bTesterDate and
            // the other guard flags still hold the values left by the last record processed.
            if (strGridGenerFormArg.strGestClass.bAvecFichierStrCls == true) {
                szPathTmp = @"\\buildhost.example\dev\coala\coaladev\global\str_cls.dim";
                strGridGenerFormArg.strGestClass.szPathFileNameOrigToCopy = szPathTmp;
                strGridGenerFormArg.strGestClass.szFileNameDestToCopy = "str_cls";
                szPathTmp = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathRacineDest) + @"global\" + strGridGenerFormArg.strGestClass.szFileNameDestToCopy;
                strGridGenerFormArg.strGestClass.szPathFileNameDestToCopy = szPathTmp;
                strGridGenerFormArg.strGestClass.szPathRechDestToCopy = strGridGenerFormArg.strGestClass.szPathRacineDest;
                strGridGenerFormArg.strGestClass.bSetLastWriteTime = false;
                CopierOneFilePatchOneClassesAppli(ref strGridGenerFormArg);
            }
            EstampillerRepertoireDestWithClassesAppli(ref strGridGenerFormArg);

            // The channel is closed before the copy so every line written during the record loop
            // is on disk. The target .maj in szPathPatch is deleted first, so the published list
            // comes from this run only.
            CloseFileNameXmlTPInFileMaj(ref strGridGenerFormArg);
            strGridGenerFormArg.strGestClass.szPathFileNameMaj = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathPatch) + strGridGenerFormArg.strGestClass.szNoPatch + ".maj";
            ClassesDAO.CopyLibraries.DetruireFichier(strGridGenerFormArg.strGestClass.szPathFileNameMaj);
            CopyFileNameXmlTPInFileMaj(ref strGridGenerFormArg);
          
            // Both archive names are removed in the patch folder and in the local temporary
            // directory, so neither name holds an archive from an earlier run when compression
            // starts.
            strGridGenerFormArg.strGestClass.szPathFileNameZip = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathPatch) + strGridGenerFormArg.strGestClass.szNoPatch + ".zip";
            ClassesDAO.CopyLibraries.DetruireFichier(strGridGenerFormArg.strGestClass.szPathFileNameZip);
            strGridGenerFormArg.strGestClass.szPathFileName7z = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathPatch) + strGridGenerFormArg.strGestClass.szNoPatch + ".7z";
            ClassesDAO.CopyLibraries.DetruireFichier(strGridGenerFormArg.strGestClass.szPathFileName7z);
            strGridGenerFormArg.strGestClass.szPathFileNameZipTmp = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()) + strGridGenerFormArg.strGestClass.szNoPatch + ".zip";
            ClassesDAO.CopyLibraries.DetruireFichier(strGridGenerFormArg.strGestClass.szPathFileNameZipTmp);
            strGridGenerFormArg.strGestClass.szPathFileName7zTmp = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()) + strGridGenerFormArg.strGestClass.szNoPatch + ".7z";
            ClassesDAO.CopyLibraries.DetruireFichier(strGridGenerFormArg.strGestClass.szPathFileName7zTmp);
            ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Creer le fichier compressé");

            // In 7z format, szJobToDo is 7za.exe in szPathDevBin, and the arguments name the
            // temporary archive, then the folder szNoPatch. Example: szNoPatch P100 gives the
            // fixed switches, then the quoted temporary P100.7z path, then "P100".
            if (strGridGenerFormArg.strGestClass.bFormat7z == true) {
                strGridGenerFormArg.strGestClass.szJobToDo = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathDevBin) + "7za.exe";
                szArgumentsTmp = " a -r -t7z -mx=8 -ms=on ";
                szArgumentsTmp += ClassesDAO.Library.szEntourerChaineWithGuillemets(strGridGenerFormArg.strGestClass.szPathFileName7zTmp);
                szArgumentsTmp += Strings.Space(1);
                szArgumentsTmp += ClassesDAO.Library.szEntourerChaineWithGuillemets(strGridGenerFormArg.strGestClass.szNoPatch);
                strGridGenerFormArg.strGestClass.szArguments = szArgumentsTmp;
            } else {
                // In zip format, pkzip25.exe in szPathDevBin must exist. If it does not, a message
                // dialog is shown and szArguments is not updated. Otherwise the arguments name the
                // temporary zip and the pattern szNoPatch\*.*, which for P100 is the quoted
                // P100\*.*.
                strGridGenerFormArg.strGestClass.szJobToDo = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathDevBin) + "pkzip25.exe";
                if (ClassesDAO.Library.bTesteExisteFichierTaille(strGridGenerFormArg.strGestClass.szJobToDo, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog) == false) {
                    szMessageTmp = "Impossible de générer le fichier compressé. ";
                    szMessageTmp += "Le fichier ";
                    szMessageTmp += ClassesDAO.Library.szEntourerChaineWithApostrophes(strGridGenerFormArg.strGestClass.szJobToDo);
                    szMessageTmp += " n'existe pas.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageTmp, "Sage Gestion Cabinet Experts");
                } else {
                    szArgumentsTmp = " -rec -add -dir=current ";
                    szArgumentsTmp += ClassesDAO.Library.szEntourerChaineWithGuillemets(strGridGenerFormArg.strGestClass.szPathFileNameZipTmp);
                    szArgumentsTmp += Strings.Space(1);
                    szArgumentsTmp += ClassesDAO.Library.szEntourerChaineWithGuillemets(ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szNoPatch) + "*.*");
                    strGridGenerFormArg.strGestClass.szArguments = szArgumentsTmp;
                }
            }
            CreateFileCompressedForPatch(ref strGridGenerFormArg);

            ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Copier le fichier compressé");
            // Only the archive of the chosen format is copied to szPathPatch. Both temporary names
            // are then deleted, whichever one was built.
            if (strGridGenerFormArg.strGestClass.bFormat7z == true) {
                ClassesDAO.CopyLibraries.bCopyFileWithFSO(strGridGenerFormArg.strGestClass.szPathFileName7zTmp, strGridGenerFormArg.strGestClass.szPathFileName7z, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog, szMessageTmp);
            } else {
                ClassesDAO.CopyLibraries.bCopyFileWithFSO(strGridGenerFormArg.strGestClass.szPathFileNameZipTmp, strGridGenerFormArg.strGestClass.szPathFileNameZip, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog, szMessageTmp);
            }
            ClassesDAO.CopyLibraries.DetruireFichier(strGridGenerFormArg.strGestClass.szPathFileNameZipTmp);
            ClassesDAO.CopyLibraries.DetruireFichier(strGridGenerFormArg.strGestClass.szPathFileName7zTmp);

            // The work folder is removed last, after the archive copy.
            SupprimerRepertoireDestWithClassesAppli(ref strGridGenerFormArg);

        }
        
        /// <summary>
        /// Reads eight path parameters from TableParametreGI into strGestClass: the dev, parc, plus
        /// un and client version roots, the three save roots and szPathForRadRef. One
        /// TableParametreGI object is reused: each lookup sets its code, calls
        /// bRechEnregTableParametreGI and copies vszJalterioValeurChaine.
        /// LancerCreationPatchWithClassesAppli calls it while the ADO base is open through strArg,
        /// whatever the processing type.
        /// </summary>
        public void RechercherPathAllVersionsCoala(ref StruGridGenerForm strGridGenerFormArg)
        {
            //LOOP193 ON EST OBLIGE DE RECHERCHER LES PATHS INDEPENDEMMENT DE LA DEMANDE DE L'UTILISATEUR
            Tables.TableParametreGI tTmp = new Tables.TableParametreGI();
            
            tTmp.vszJalterioCodeParametre = "Classes.CLA_PATH_VERSION_DEV";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strGridGenerFormArg.strArg, tTmp);
            strGridGenerFormArg.strGestClass.szPathVersionDev = tTmp.vszJalterioValeurChaine;
            tTmp.vszJalterioCodeParametre = "Classes.CLA_PATH_VERSION_PARC";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strGridGenerFormArg.strArg, tTmp);
            strGridGenerFormArg.strGestClass.szPathVersionParc = tTmp.vszJalterioValeurChaine;
            tTmp.vszJalterioCodeParametre = "Classes.CLA_PATH_VERSION_PLUSUN";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strGridGenerFormArg.strArg, tTmp);
            strGridGenerFormArg.strGestClass.szPathVersionPlusUn = tTmp.vszJalterioValeurChaine;
            tTmp.vszJalterioCodeParametre = "Classes.CLA_PATH_VERSION_CLIENT";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strGridGenerFormArg.strArg, tTmp);
            strGridGenerFormArg.strGestClass.szPathVersionClient = tTmp.vszJalterioValeurChaine;
            tTmp.vszJalterioCodeParametre = "Classes.CLA_PATH_SAUVER_PARC";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strGridGenerFormArg.strArg, tTmp);
            strGridGenerFormArg.strGestClass.szPathSauverParc = tTmp.vszJalterioValeurChaine;
            tTmp.vszJalterioCodeParametre = "Classes.CLA_PATH_SAUVER_PLUSUN";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strGridGenerFormArg.strArg, tTmp);
            strGridGenerFormArg.strGestClass.szPathSauverPlusUn = tTmp.vszJalterioValeurChaine;
            tTmp.vszJalterioCodeParametre = "Classes.CLA_PATH_SAUVER_CLIENT";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strGridGenerFormArg.strArg, tTmp);
            strGridGenerFormArg.strGestClass.szPathSauverClient = tTmp.vszJalterioValeurChaine;

            //RECUPERATION DU CHEMIN D'ACCES SAGE PRODUCTION
            tTmp.vszJalterioCodeParametre = "Classes.CLA_PATH_RAD_REF";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strGridGenerFormArg.strArg, tTmp);
            strGridGenerFormArg.strGestClass.szPathForRadRef = tTmp.vszJalterioValeurChaine;
        }
        
        /// <summary>
        /// Public entry for every processing type in iTypeTraitement. It opens the ADO base,
        /// optionally empties this application's error table, reads the patch and version paths and
        /// closes the base; patch types then ask for the patch number and start date through a
        /// dialog. After reopening the base it sets origin and destination roots and one filter
        /// flag per type, then runs the record loop. Patch types add the packaging step and save
        /// types run two passes, then stamp.
        /// </summary>
        public void LancerCreationPatchWithClassesAppli(ref StruGridGenerForm strGridGenerFormArg, bool bSupprTableErrArg, bool bAffTableTjoArg)
        {
            bool bOk;
            bool bCasSpecTraitement;
            FrmSaisNoPatchDate01 FrmSaisNoPatchDateTmp = new FrmSaisNoPatchDate01(ArgumentsDAO, ClassesDAO);
            Tables.TableParametreGI tTmp = new Tables.TableParametreGI();
            String szPathVersion = "";

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.Yes);
            // With bSupprTableErrArg set, the error rows for szCodeAppliForErreur are removed
            // first, so the journal shows only this run.
            if (bSupprTableErrArg == true) {
                ClassesDAO.SupprTablesTemp01.SupprTableErreur(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur);
            }
            // The filter is cleared so that only the flag set in the per-type switch below
            // restricts the query.
            strGridGenerFormArg.strGestClass.clsClaFiltre.RazStruTableClassesAppli();

            
            //RECUPERATION DU CHEMIN D'ACCES DE PATCH
            switch (strGridGenerFormArg.strGestClass.iTypeTraitement) {
                case (int)TypeTraitement.PatchDev:
                    tTmp.vszJalterioCodeParametre = "Classes.CLA_PATH_PATCH_DEV";
                    ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strGridGenerFormArg.strArg, tTmp);
                    strGridGenerFormArg.strGestClass.szPathPatch = tTmp.vszJalterioValeurChaine;
                    break;
                case (int)TypeTraitement.PatchPlusUn:
                    tTmp.vszJalterioCodeParametre = "Classes.CLA_PATH_PATCH_PLUSUN";
                    ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strGridGenerFormArg.strArg, tTmp);
                    strGridGenerFormArg.strGestClass.szPathPatch = tTmp.vszJalterioValeurChaine;
                    break;
                case (int)TypeTraitement.PatchClient:
                    tTmp.vszJalterioCodeParametre = "Classes.CLA_PATH_PATCH_CLIENT";
                    ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strGridGenerFormArg.strArg, tTmp);
                    strGridGenerFormArg.strGestClass.szPathPatch = tTmp.vszJalterioValeurChaine;
                    break;
                case (int)TypeTraitement.PatchParc:
                    tTmp.vszJalterioCodeParametre = "Classes.CLA_PATH_PATCH_PARC";
                    ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strGridGenerFormArg.strArg, tTmp);
                    strGridGenerFormArg.strGestClass.szPathPatch = tTmp.vszJalterioValeurChaine;
                    break;
            }
            // Version roots are read for every type, since the copy and save cases and
            // szPathDevBin all depend on them.
            RechercherPathAllVersionsCoala(ref strGridGenerFormArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);

            strGridGenerFormArg.szFinMessErr = " Fichier/classe non pris en compte";

            //SAUVE LA PATH DE DEV POUR LE CODE Zip
            strGridGenerFormArg.strGestClass.szPathDevBin = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathVersionDev) + "bin";
            
            // bOk starts true, so non-patch types skip the dialog and go straight on. Only the
            // four patch types set the origin version path that the dialog receives.
            bOk = true;
            bCasSpecTraitement = false;
            switch (strGridGenerFormArg.strGestClass.iTypeTraitement) {
                case (int)TypeTraitement.PatchDev:
                    bCasSpecTraitement = true;
                    szPathVersion = strGridGenerFormArg.strGestClass.szPathVersionDev;
                    break;
                case (int)TypeTraitement.PatchPlusUn:
                    bCasSpecTraitement = true;
                    szPathVersion = strGridGenerFormArg.strGestClass.szPathVersionPlusUn;
                    break;
                case (int)TypeTraitement.PatchClient:
                    bCasSpecTraitement = true;
                    szPathVersion = strGridGenerFormArg.strGestClass.szPathVersionClient;
                    break;
                case (int)TypeTraitement.PatchParc:
                    bCasSpecTraitement = true;
                    szPathVersion = strGridGenerFormArg.strGestClass.szPathVersionParc;
                    break;
                case (int)TypeTraitement.CopyClientDev:
                    bCasSpecTraitement = false;
                    break;
                case (int)TypeTraitement.CopyPlusUnDev:
                    bCasSpecTraitement = false;
                    break;
                case (int)TypeTraitement.CopyParcDev:
                    bCasSpecTraitement = false;
                    break;
                case (int)TypeTraitement.CopyDevClient:
                    bCasSpecTraitement = false;
                    break;
                case (int)TypeTraitement.CopyDevPlusUn:
                    bCasSpecTraitement = false;
                    break;
                case (int)TypeTraitement.CopyDevParc:
                    bCasSpecTraitement = false;
                    break;
                case (int)TypeTraitement.CopyClientParc:
                    bCasSpecTraitement = false;
                    break;
                case (int)TypeTraitement.CopyParcClient:
                    bCasSpecTraitement = false;
                    break;
                case (int)TypeTraitement.SauverParcDev:
                    bCasSpecTraitement = false;
                    break;
                case (int)TypeTraitement.SauverClientDev:
                    bCasSpecTraitement = false;
                    break;
                case (int)TypeTraitement.SauverPlusUnDev:
                    bCasSpecTraitement = false;
                    break;
                case (int)TypeTraitement.CopyPathFileClientPatch:
                    bCasSpecTraitement = false;
                    break;
                case (int)TypeTraitement.CopyPathFileParcPatch:
                    bCasSpecTraitement = false;
                    break;
                case (int)TypeTraitement.CopyPathFilePlusUnPatch:
                    bCasSpecTraitement = false;
                    break;
                default:
                    break;
            }
            // The dialog receives the origin version path and the patch folder. On validation, its
            // results fill szNoPatch, the start date, the version text, description,
            // prerequisites, the str_cls choice and the archive format. A cancelled dialog leaves
            // bOk false and no record is processed, though the journal and close steps still run.
            if (bCasSpecTraitement == true) {
                FrmSaisNoPatchDateTmp.gszPathPatchOrigVpdFrm = szPathVersion;
                FrmSaisNoPatchDateTmp.gszPathPatchDestVpdFrm = strGridGenerFormArg.strGestClass.szPathPatch;
                FrmSaisNoPatchDateTmp.ShowDialog();
                bOk = FrmSaisNoPatchDateTmp.gbValiderResFrm;
                if (bOk == true) {
                    strGridGenerFormArg.strGestClass.szNoPatch = FrmSaisNoPatchDateTmp.gszNumeroPatchResFrm;
                    strGridGenerFormArg.strGestClass.vDateDebutFichierPatch = FrmSaisNoPatchDateTmp.gvDateDebutFichierResFrm;
                    strGridGenerFormArg.strGestClass.szVersionCoala = FrmSaisNoPatchDateTmp.gszVersionCoalaResFrm;
                    strGridGenerFormArg.strGestClass.szDescriptif = FrmSaisNoPatchDateTmp.gszDescriptifResFrm;
                    strGridGenerFormArg.strGestClass.szPreRequis = FrmSaisNoPatchDateTmp.gszPreRequisResFrm;
                    strGridGenerFormArg.strGestClass.bAvecFichierStrCls = FrmSaisNoPatchDateTmp.gbAvecFichierStrClsResFrm;
                    strGridGenerFormArg.strGestClass.bFormat7z = FrmSaisNoPatchDateTmp.gbFormat7zResFrm;
                }

            } else {
                // Non-patch types clear szNoPatch and set the start date to null.
                strGridGenerFormArg.strGestClass.szNoPatch = "";
                strGridGenerFormArg.strGestClass.vDateDebutFichierPatch = null;
            }
            // The base is reopened for the record loop and stays open until the end of the method.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.Yes);
            if (bOk == true) {
                // Types without a case in this switch, among them CopyPathFileParcPatch, process
                // no records.
                switch (strGridGenerFormArg.strGestClass.iTypeTraitement) {
                    // Patch types build into a work folder named szNoPatch in the local temporary
                    // directory, with the matching version root as origin, and filter on that
                    // type's InclureDansPatch flag. In dry-run mode the folder is neither cleared
                    // before nor packaged after, but records are still checked and logged.
                    case (int)TypeTraitement.PatchDev:
                        //FILTRAGE SUR TABLE CLASSE dans ClassesAppli01

                        strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionDev;
                        strGridGenerFormArg.strGestClass.szPathRacineDest = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()) + strGridGenerFormArg.strGestClass.szNoPatch;
                            //CHARGER SQL
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaInclureDansPatchDev=ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                        if (strGridGenerFormArg.strGestClass.bTraitementSansCopieFichiers == false) {
                            SupprimerRepertoireDestWithClassesAppli(ref strGridGenerFormArg);
                        }
                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);
                        if (strGridGenerFormArg.strGestClass.bTraitementSansCopieFichiers == false) {
                            FinCreationPatchWithClassesAppli(ref strGridGenerFormArg);
                        }

                        break;
                    case (int)TypeTraitement.PatchPlusUn:
                        //FILTRAGE SUR TABLE CLASSE dans ClassesAppli01

                        strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionPlusUn;
                        strGridGenerFormArg.strGestClass.szPathRacineDest = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()) + strGridGenerFormArg.strGestClass.szNoPatch;
                            //CHARGER SQL
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaInclureDansPatchPlusUn = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                        if (strGridGenerFormArg.strGestClass.bTraitementSansCopieFichiers == false) {
                            SupprimerRepertoireDestWithClassesAppli(ref strGridGenerFormArg);
                        }
                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);
                        if (strGridGenerFormArg.strGestClass.bTraitementSansCopieFichiers == false) {
                            FinCreationPatchWithClassesAppli(ref strGridGenerFormArg);
                        }
                        break;
                    case (int)TypeTraitement.PatchClient:
                        //FILTRAGE SUR TABLE CLASSE dans ClassesAppli01

                        strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionClient;
                        strGridGenerFormArg.strGestClass.szPathRacineDest = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()) + strGridGenerFormArg.strGestClass.szNoPatch;
                            //CHARGER SQL
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaInclureDansPatchClient = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                        if (strGridGenerFormArg.strGestClass.bTraitementSansCopieFichiers == false) {
                            SupprimerRepertoireDestWithClassesAppli(ref strGridGenerFormArg);
                        }
                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);
                        if (strGridGenerFormArg.strGestClass.bTraitementSansCopieFichiers == false) {
                            FinCreationPatchWithClassesAppli(ref strGridGenerFormArg);
                        }
                        break;
                    case (int)TypeTraitement.PatchParc:
                        //FILTRAGE SUR TABLE CLASSE dans ClassesAppli01

                        strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionParc;
                        strGridGenerFormArg.strGestClass.szPathRacineDest = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()) + strGridGenerFormArg.strGestClass.szNoPatch;
                            //CHARGER SQL
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaInclureDansPatchParc = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                        if (strGridGenerFormArg.strGestClass.bTraitementSansCopieFichiers == false) {
                            SupprimerRepertoireDestWithClassesAppli(ref strGridGenerFormArg);
                        }
                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);
                        if (strGridGenerFormArg.strGestClass.bTraitementSansCopieFichiers == false) {
                            FinCreationPatchWithClassesAppli(ref strGridGenerFormArg);
                        }
                        break;
                    // Copy types copy from one version root straight into another, filtered on the
                    // record's matching Copier flag, with no packaging step.
                    case (int)TypeTraitement.CopyClientDev:
                        //FILTRAGE SUR TABLE CLASSE dans ClassesAppli01

                        strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionClient;
                        strGridGenerFormArg.strGestClass.szPathRacineDest = strGridGenerFormArg.strGestClass.szPathVersionDev;
                            //CHARGER SQL
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierVersionClientVersDev = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.CopyPlusUnDev:
                        //FILTRAGE SUR TABLE CLASSE dans ClassesAppli01

                        strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionPlusUn;
                        strGridGenerFormArg.strGestClass.szPathRacineDest = strGridGenerFormArg.strGestClass.szPathVersionDev;
                            //CHARGER SQL
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierVersionPlusUnVersDev = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.CopyParcDev:
                        //FILTRAGE SUR TABLE CLASSE dans ClassesAppli01

                        strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionParc;
                        strGridGenerFormArg.strGestClass.szPathRacineDest = strGridGenerFormArg.strGestClass.szPathVersionDev;
                            //CHARGER SQL
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierVersionParcVersDev = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.CopyClientParc:
                        //FILTRAGE SUR TABLE CLASSE dans ClassesAppli01

                        strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionClient;
                        strGridGenerFormArg.strGestClass.szPathRacineDest = strGridGenerFormArg.strGestClass.szPathVersionParc;
                            //CHARGER SQL
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierVersionClientVersParc = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);

                        break;
                    case (int)TypeTraitement.CopyDevClient:
                        //FILTRAGE SUR TABLE CLASSE dans ClassesAppli01

                        strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionDev;
                        strGridGenerFormArg.strGestClass.szPathRacineDest = strGridGenerFormArg.strGestClass.szPathVersionClient;
                            //CHARGER SQL
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierDevVersVersionClient = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.CopyParcClient:
                        //FILTRAGE SUR TABLE CLASSE dans ClassesAppli01

                        strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionParc;
                        strGridGenerFormArg.strGestClass.szPathRacineDest = strGridGenerFormArg.strGestClass.szPathVersionClient;
                            //CHARGER SQL
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierParcVersVersionClient = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);

                        break;
                    case (int)TypeTraitement.CopyDevPlusUn:
                        //FILTRAGE SUR TABLE CLASSE dans ClassesAppli01

                        strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionDev;
                        strGridGenerFormArg.strGestClass.szPathRacineDest = strGridGenerFormArg.strGestClass.szPathVersionPlusUn;
                            //CHARGER SQL
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierDevVersVersionPlusUn = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.CopyDevParc:
                        //FILTRAGE SUR TABLE CLASSE dans ClassesAppli01

                        strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionDev;
                        strGridGenerFormArg.strGestClass.szPathRacineDest = strGridGenerFormArg.strGestClass.szPathVersionParc;
                            //CHARGER SQL
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierDevVersVersionParc = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);
                        break;
                    // Path-file types have an empty origin root. The destination root is a version
                    // root and the filter is the record's CopierPathFile flag:
                    // CopyPathFileClientPatch writes into the plus un root, and
                    // CopyPathFilePlusUnPatch into the client root.
                    case (int)TypeTraitement.CopyPathFileClientPatch:
                        //FILTRAGE SUR TABLE CLASSE dans ClassesAppli01

                        //PAS D'ORIGINE SINON SUR LES CLASSES FICHIERS EXISTANT ON REPORTE LA DEST
                        strGridGenerFormArg.strGestClass.szPathRacineOrig = "";
                        strGridGenerFormArg.strGestClass.szPathRacineDest = strGridGenerFormArg.strGestClass.szPathVersionPlusUn;
                            //CHARGER SQL
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierPathFileVersPlusUn = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);
                        break;
                    case (int)TypeTraitement.CopyPathFilePlusUnPatch:
                        //FILTRAGE SUR TABLE CLASSE dans ClassesAppli01

                        //PAS D'ORIGINE SINON SUR LES CLASSES FICHIERS EXISTANT ON REPORTE LA DEST
                        strGridGenerFormArg.strGestClass.szPathRacineOrig = "";
                        strGridGenerFormArg.strGestClass.szPathRacineDest = strGridGenerFormArg.strGestClass.szPathVersionClient;
                            //CHARGER SQL
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaCopierPathFileVersClient = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);
                        break;
                    // Save types run two passes over the same roots: first the records with the
                    // type's Sauver flag, then, after the filter is cleared, the records flagged
                    // as that version. The save folder is stamped afterwards unless in dry-run
                    // mode. SauverClientDev reads the plus un root into the plus un save root,
                    // SauverPlusUnDev uses the parc roots and SauverParcDev the client roots.
                    case (int)TypeTraitement.SauverClientDev:
                        //FILTRAGE SUR TABLE CLASSE dans ClassesAppli01

                        strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionPlusUn;
                        strGridGenerFormArg.strGestClass.szPathRacineDest = strGridGenerFormArg.strGestClass.szPathSauverPlusUn;
                            //CHARGER SQL
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaSauverVersionPlusUn = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);

                        //LOOP235 ON SAUV AUSSI LES CLASSES DEV 
                        strGridGenerFormArg.strGestClass.clsClaFiltre.RazStruTableClassesAppli();
                        // Clearing the filter before the second pass drops the Sauver flag, so the
                        // second query selects on the version flag alone.
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaVersionPlusUn = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);


                        if (strGridGenerFormArg.strGestClass.bTraitementSansCopieFichiers == false) {
                            EstampillerRepertoireDestWithClassesAppli(ref strGridGenerFormArg);
                        }

                        break;
                    case (int)TypeTraitement.SauverPlusUnDev:
                        //FILTRAGE SUR TABLE CLASSE dans ClassesAppli01

                        strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionParc;
                        strGridGenerFormArg.strGestClass.szPathRacineDest = strGridGenerFormArg.strGestClass.szPathSauverParc;
                            //CHARGER SQL
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaSauverVersionParc = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);

                        //LOOP235 ON SAUV AUSSI LES CLASSES DEV 
                        strGridGenerFormArg.strGestClass.clsClaFiltre.RazStruTableClassesAppli();
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaVersionParc = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);

                        if (strGridGenerFormArg.strGestClass.bTraitementSansCopieFichiers == false) {
                            EstampillerRepertoireDestWithClassesAppli(ref strGridGenerFormArg);
                        }

                        break;
                    case (int)TypeTraitement.SauverParcDev:
                        //FILTRAGE SUR TABLE CLASSE dans ClassesAppli01

                        strGridGenerFormArg.strGestClass.szPathRacineOrig = strGridGenerFormArg.strGestClass.szPathVersionClient;
                        strGridGenerFormArg.strGestClass.szPathRacineDest = strGridGenerFormArg.strGestClass.szPathSauverClient;
                            //CHARGER SQL
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaSauverVersionClient = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);

                        //LOOP235 ON SAUV AUSSI LES CLASSES DEV 
                        strGridGenerFormArg.strGestClass.clsClaFiltre.RazStruTableClassesAppli();
                        strGridGenerFormArg.strGestClass.clsClaFiltre.viClaVersionClient = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        CreerPatchParcourirAllClassesAppli(ref strGridGenerFormArg);

                        if (strGridGenerFormArg.strGestClass.bTraitementSansCopieFichiers == false) {
                            EstampillerRepertoireDestWithClassesAppli(ref strGridGenerFormArg);
                        }

                        break;
                }
            }
            // With bAffTableTjoArg set, the error rows of this run are moved to the journal and
            // shown as a report.
            if (bAffTableTjoArg == true) {
                ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Préparation du journal des traitements");
                TempJournal01 clsTempJournalTmp = new TempJournal01(ArgumentsDAO, ClassesDAO);
                clsTempJournalTmp.TransfertErrVersTjoAndAfficheReport(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, false, true);
            }
            // The base is closed and the progress label returned to its initial state for every
            // type, including after a cancelled dialog.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }
    }
}
