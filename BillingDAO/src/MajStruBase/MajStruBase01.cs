/*
 * Brings a SQL Server database up to the structure described by script files named
 * maj.base.<appli>.<version>.<patch>.txt, and creates, restores, drops, starts or stops it around
 * that work. bLancerMajStructureBaseSqlServer fills a local StruCreateDatabase from the caller's
 * arguments, may take two lock files, then creates the database or runs
 * bRealiserMajStructureBaseSqlServer. That method calls bMajStructureBaseOneAppli for each
 * application code in a fixed order, comparing the numbers in the Version table with those in the
 * file names and running the files still needed. Flags in the shared StruCreateDatabase carry
 * decisions from step to step, and a false result makes the following guarded steps skip.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.Billing.Model;
using CalneLia.BillingCore;
using CalneLia.BillingCore.Database;
using CalneLia.Core;
using CalneLia.Core.Model.Common;
using System.Threading.Tasks;

namespace BillingDAO.MajStruBase
{
    //
    //  filrouge    : controleslicencecoala
    //  methode     :
    //  crée        : 23/09/2012
    //  modifié     :
    //  description : Mise à jour de la structure de la base de données.
    //
    // ReSharper disable once InconsistentNaming
    public class MajStruBase01
    {

        //
        //  filrouge    : controleslicencecoala
        //  methode     :
        //  crée        : 25/09/2006
        //  modifié     :
        //  description : class des propriétés.
        //
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// ClassesDAO supplies every helper the methods call: file copies, logging, database access
        /// and the sibling MajStruBase classes. ArgumentsDAO above supplies the main form display
        /// and the shared argument data. Only the constructor sets either of them.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }



        //************************************************************
        //              CONSTRUCTEUR
        //************************************************************

        //
        //  filrouge    : controleslicencecoala
        //  methode     : Main_Initialisation
        //  crée        : 24/09/2012
        //  modifié     :
        //  description : Constructeur de DLL.
        //
        public MajStruBase01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Nothing else is initialised here. Every method dereferences both objects, so a null
            // argument only fails later, at first use.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Returns true when either the form flag bMajStructureBaseForcerFrm or the processing flag
        /// bForcerMajBaseOneFile is set. bMajStructureBaseOneAppli then treats the stored version
        /// as -1 and reruns every version found in the files.
        /// bRealiserMajStructureBaseSqlServerViewes sets the second flag to force the view scripts.
        /// </summary>
        private bool bTesterMajStructureBaseForcer(ref StruCreateDatabase strCreateDatabaseArg)
        {
            bool vbTesterMajStructureBaseForcer;

            vbTesterMajStructureBaseForcer = false;

            //--> mis en place pour la première mise à jour
            if (strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBaseForcerFrm) vbTesterMajStructureBaseForcer = true;

            //--> mis en place pour la suite
            else if (strCreateDatabaseArg.strArg.strTrait.bForcerMajBaseOneFile) vbTesterMajStructureBaseForcer = true;

            return vbTesterMajStructureBaseForcer;
        }

        /// <summary>
        /// Splits a script file name into its parts. iTypeInfoArg 1 gives the application code, 2
        /// the six-character version and 3 the six-character patch. Any other value, or a name
        /// whose length does not fit the fixed layout, gives an empty string, which callers test
        /// for before IsNumeric and conversion.
        /// </summary>
        private string szExtraitInfoFromFileNameStruBase(string szFileNameArg, int iTypeInfoArg)
        {
            string vszExtraitInfoFromFileNameStruBase = "";

            string vszFileNameStru;
            string vszAppli;
            string vszMajBase;

            int vlInStrTiret;

            string vszMajStruBase;

            //--> Nom fichier :  maj.base.appli.version.patch.txt => par exemple => maj.base.LIB.000002.000000.txt

            vszFileNameStru = Strings.Mid(szFileNameArg, 10);
            // Position 10 skips the nine characters of the maj.base. prefix, which callers have
            // already matched at position 1. The first dot after it ends the application code. For
            // maj.base.LIB.000002.000000.txt the remainder is LIB.000002.000000.txt and the dot is
            // at 4.
            vlInStrTiret = Strings.InStr(vszFileNameStru, ".", CompareMethod.Binary);

            // A name of nine characters or fewer leaves an empty remainder, so the result stays
            // empty.
            if (Strings.Len(vszFileNameStru) > 0)
            {
                // The application code is everything before the first dot. The length test below
                // then demands exactly 18 characters after it (.vvvvvv.pppppp.txt).
                // LIB.000002.000000.txt passes with 21 = 18 + 3, while a seven-digit version or an
                // extra extension gives an empty result.
                vszAppli = Strings.Mid(vszFileNameStru, 1, vlInStrTiret - 1);
                //        Len("appli" + ".000002.000000.txt") => 18

                if (Strings.Len(vszFileNameStru) == 18 + Strings.Len(vszAppli))
                {
                    // The version starts just after the dot and the patch seven characters later,
                    // past six digits and one dot. With the dot at 4 these are Mid(5, 6) = 000002
                    // and Mid(12, 6) = 000000.
                    vszMajBase = Strings.Mid(vszFileNameStru, vlInStrTiret + 1, 6);
                    vszMajStruBase = Strings.Mid(vszFileNameStru, vlInStrTiret + 1 + 6 + 1, 6);

                    switch (iTypeInfoArg)
                    {
                        case 1:
                            vszExtraitInfoFromFileNameStruBase = vszAppli;
                            break;
                        case 2:
                            vszExtraitInfoFromFileNameStruBase = vszMajBase;
                            break;
                        case 3:
                            vszExtraitInfoFromFileNameStruBase = vszMajStruBase;
                            break;
                    }
                }
            }

            return vszExtraitInfoFromFileNameStruBase;
        }

        /// <summary>
        /// Lists the .txt files of the global bases folder and returns the highest version number
        /// among the maj.base. files whose application code matches szNomAppliArg, ignoring case.
        /// Returns 0 when nothing matches, when no version part is numeric, or when the listing
        /// throws, because the error is only logged. Example: LIB files 000001.000003 and
        /// 000002.000001 give 2.
        /// </summary>
        private int lRechNoDernVersionStruAppliInFile(ref StruCreateDatabase strCreateDatabaseArg, string szNomAppliArg)
        {
            string vszPathGlobalBases2000 = string.Empty;

            int vlRechNoDernVersionStruAppliInFile;

            int vlNoDernVersion;
            int vlNoVersion = 0;

            string vszFileName;

            StruListFiles vtklistFilesLoc = new StruListFiles();

            try
            {
                vtklistFilesLoc.Initialize();

                vszPathGlobalBases2000 = ClassesDAO.CoalaIni.szPathGlobalBases2000();
                ClassesDAO.ContenuRepertoire01.RechContenuRepertoireNonTrieWithJoker(vszPathGlobalBases2000, vtklistFilesLoc, "*.txt");

                for (int ii = 0; ii < vtklistFilesLoc.lNbreFiles; ii++)
                {
                    vszFileName = vtklistFilesLoc.szTabNameFile[ii];

                    // InStr == 1 demands the prefix at the very start, and this test is
                    // case-sensitive. The application code comparison goes through UCase on both
                    // sides, so lib matches LIB.
                    if ((Strings.InStr(vszFileName, "maj.base.", CompareMethod.Binary) == 1) && (Strings.UCase(szExtraitInfoFromFileNameStruBase(vszFileName, 1)) == Strings.UCase(szNomAppliArg)))
                    {
                        var vszInfo = szExtraitInfoFromFileNameStruBase(vszFileName, 2);
                        // An empty or non-numeric version part is skipped instead of converted, so
                        // a malformed name is ignored rather than raising.
                        if (Strings.Len(vszInfo) > 0 && Information.IsNumeric(vszInfo))
                        {
                            vlNoDernVersion = Convert.ToInt32(vszInfo);
                            if (vlNoDernVersion > vlNoVersion)
                            {
                                vlNoVersion = vlNoDernVersion;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    Ex, "lRechNoDernVersionStruAppliInFile", vszPathGlobalBases2000 + " / " + szNomAppliArg, 
                    EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }

            vlRechNoDernVersionStruAppliInFile = vlNoVersion;

            return vlRechNoDernVersionStruAppliInFile;
        }

        /// <summary>
        /// Same scan as lRechNoDernVersionStruAppliInFile, but limited to files whose version part
        /// equals szNomVersionArg as text. Returns the highest patch number among them, or 0 when
        /// none matches or the listing fails. Callers build the version with szCompleteJMASMH(…, 6)
        /// so that it has the same six-character form as in the file names.
        /// </summary>
        private int lRechNoInterneStruAppliInFile(ref StruCreateDatabase strCreateDatabaseArg, string szNomAppliArg, string szNomVersionArg)
        {
            string vszPathGlobalBases2000 = string.Empty;

            int vlRechNoInterneStruAppliInFile;

            int vlNoInterne;
            int vlNoInterneDernVersion = 0;

            string vszFileName;
            string vszVersion;
            string vszPatch;

            try
            {
                StruListFiles vtklistFilesLoc = new StruListFiles();

                vtklistFilesLoc.Initialize();

                vszPathGlobalBases2000 = ClassesDAO.CoalaIni.szPathGlobalBases2000();
                ClassesDAO.ContenuRepertoire01.RechContenuRepertoireNonTrieWithJoker(vszPathGlobalBases2000, vtklistFilesLoc, "*.txt");

                for (int ii = 0; ii < vtklistFilesLoc.lNbreFiles; ii++)
                {
                    vszFileName = vtklistFilesLoc.szTabNameFile[ii];

                    if ((Strings.InStr(vszFileName, "maj.base.", CompareMethod.Binary) == 1) && (Strings.UCase(szExtraitInfoFromFileNameStruBase(vszFileName, 1)) == Strings.UCase(szNomAppliArg)))
                    {
                        //--> Nom fichier :  maj.base.appli.version.patch.txt => par exemple => maj.base.LIB.000002.000000.txt

                        vszVersion = szExtraitInfoFromFileNameStruBase(vszFileName, 2);
                        vszPatch = szExtraitInfoFromFileNameStruBase(vszFileName, 3);
                        // Example: with LIB.000002.000000 and LIB.000002.000001 on disk,
                        // szNomVersionArg 000002 gives 1. A lone patch 000000 gives 0, the same
                        // value as no file at all for that version.
                        if ((vszVersion == szNomVersionArg) && (Strings.Len(vszPatch) > 0) && Information.IsNumeric(vszPatch))
                        {
                            vlNoInterne = Convert.ToInt32(vszPatch);

                            if (vlNoInterne > vlNoInterneDernVersion)
                            {
                                vlNoInterneDernVersion = vlNoInterne;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    Ex, "lRechNoInterneStruAppliInFile", vszPathGlobalBases2000 + " / " + szNomAppliArg + " / " + szNomVersionArg,
                    EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }

            vlRechNoInterneStruAppliInFile = vlNoInterneDernVersion;

            return vlRechNoInterneStruAppliInFile;
        }

        /// <summary>
        /// Reads the Version row for this application code. Returns vrsNoVersionPatchInterne when
        /// bInterneArg is true, otherwise vrsNoVersionPatchFileSql, with null turned into 0 by
        /// lNullZero. Returns 0 without a query when the table has no vrsNomApplication column, and
        /// also when no row matches or an error occurs. The GI connection is closed in finally on
        /// every path.
        /// </summary>
        private int lRechNoDernVersionStruAppliInBase(ref StruCreateDatabase strCreateDatabaseArg, string szNomAppliArg, bool bInterneArg)
        {
            int vlRechNoDernVersionStruAppliInBase;

            string vszSQL = string.Empty;

            int vlNoVersion;

            var vtRstDatasLoc = new ADODB.RecordsetClass();

            try
            {
                vlNoVersion = 0;

                // On a base without vrsNomApplication, 0 comes back. bMajStructureBaseOneAppli
                // then treats every version from 1 upward in the files as missing.
                if (ClassesDAO.LibraryBdd.bRechFieldInSqlServerDatabaseGI(ref strCreateDatabaseArg.strArg, "Version", "vrsNomApplication"))
                {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg,
                        3, EnumBaseOpened.BaseGI,
                        EnumAffDialogException.No, EnumEndPrgException.No);

                    // The application code is embedded as a SQL string literal through
                    // szRenvChaineSQL, like every string value sent in SQL by this class.
                    vszSQL = "SELECT * FROM Version Where vrsNomApplication = " + ClassesDAO.Library.szRenvChaineSQL(szNomAppliArg, false);

                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(vtRstDatasLoc, vszSQL, strCreateDatabaseArg.strArg);

                    if (vtRstDatasLoc.RecordCount > 0)
                    {
                        if (bInterneArg)
                        {
                            vlNoVersion = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(vtRstDatasLoc, "vrsNoVersionPatchInterne"));
                        }
                        else
                        {
                            vlNoVersion = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(vtRstDatasLoc, "vrsNoVersionPatchFileSql"));
                        }
                    }

                    ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(vtRstDatasLoc);
                }
            }
            catch (Exception Ex)
            {
                vlNoVersion = 0;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "lRechNoDernVersionStruAppliInBase", vszSQL, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                //-->  On ferme BaseGi
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }

            vlRechNoDernVersionStruAppliInBase = vlNoVersion;

            return vlRechNoDernVersionStruAppliInBase;
        }

        /// <summary>
        /// Opens the script and sets bGererTransactionFile when its first line contains
        /// TRANSACTION_FILE=TRUE, with exact case. The flag is reset to false first, so the
        /// previous file's value never carries over. The return value is false only when opening or
        /// reading throws.
        /// </summary>
        private bool bRechIfMajStruBaseOneFileGererTransactionFile(ref StruCreateDatabase strCreateDatabaseArg, ref string szPathFileNameSqlArg)
        {
            // --> Dans un fichier MajStruBase, il faut mettre
            // --> TRANSACTION_FILE=TRUE pour la totalité des instructions du fichier soit en une seule transaction = totalité ou rien!

            int vlFileLoc;

            bool bGererTransactionFile;
            bool bFileOpenLoc;
            bool vbRechIfMajStruBaseOneFileGererTransactionFile;

            try
            {
                //--> On initialise
                strCreateDatabaseArg.bGererTransactionFile = false;

                bFileOpenLoc = false;
                vbRechIfMajStruBaseOneFileGererTransactionFile = true;

                //--> On ouvre le fichier
                vlFileLoc = FileSystem.FreeFile();
                // FreeFile gives an unused VB file number. The file is opened read-only and only
                // its first line is read, so the marker is ignored on any later line.
                FileSystem.FileOpen(vlFileLoc, szPathFileNameSqlArg, OpenMode.Input, OpenAccess.Read, OpenShare.Default, -1);
                bFileOpenLoc = true;

                //--> On lit la première ligne
                bGererTransactionFile = Strings.InStr(FileSystem.LineInput(vlFileLoc), "TRANSACTION_FILE=TRUE", CompareMethod.Binary) != 0;

                //--> S'il gère les transactions avec TRANSACTION_FILE=TRUE
                if (bGererTransactionFile)
                {
                    strCreateDatabaseArg.bGererTransactionFile = true;
                }

                //--> On ferme le fichier
                if (bFileOpenLoc)
                {
                    FileSystem.FileClose(vlFileLoc);
                    bFileOpenLoc = false;
                }
            }
            catch (Exception Ex)
            {
                vbRechIfMajStruBaseOneFileGererTransactionFile = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "RechIfMajStruBaseOneFileGererTransactionFile", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }

            return vbRechIfMajStruBaseOneFileGererTransactionFile;
        }

        /// <summary>
        /// Prepares the server before one script runs. For a single-transaction file it records the
        /// auto-shrink state, turns auto-shrink off if on, reads the log size, truncates the GI
        /// log, reads the size again and enlarges the initial log file. For every file it then
        /// makes sure the engine version and the sqlcmd path are known. Each step runs only while
        /// the previous ones returned true.
        /// </summary>
        private bool bGererOneFileTransactionFileBeforeMajStruBase(ref StruCreateDatabase strCreateDatabaseArg, ref string szPathFileNameSqlArg)
        {
            // --> Dans un fichier MajStruBase, il faut mettre
            // --> TRANSACTION_FILE=TRUE pour la totalité des instructions du fichier soit en une seule transaction = totalité ou rien!

            bool vbGererOneFileTransactionFileBeforeMajStruBase;

            try
            {
                vbGererOneFileTransactionFileBeforeMajStruBase = true;

                // The initial true is replaced here, so a file whose first line cannot be read
                // runs none of the later steps.
                vbGererOneFileTransactionFileBeforeMajStruBase = bRechIfMajStruBaseOneFileGererTransactionFile(ref strCreateDatabaseArg, ref szPathFileNameSqlArg);
                
                //--> S'il gère les transactions avec TRANSACTION_FILE=TRUE
                if (vbGererOneFileTransactionFileBeforeMajStruBase && strCreateDatabaseArg.bGererTransactionFile)
                {
                    //--> On recherche si auto Shrink Of SqlServer
                    vbGererOneFileTransactionFileBeforeMajStruBase = ClassesDAO.MajStruBase06.bTesterSqlServerIsAutoShrink(ref strCreateDatabaseArg);
                    // Kept in a per-file field because bTesterSqlServerIsAutoShrink also writes
                    // bBaseInAutoShrink for the whole-base check.
                    // bGererOneFileTransactionFileAfterMajStruBase needs the value seen before
                    // this file turned auto-shrink off.
                    strCreateDatabaseArg.bBaseInAutoShrinkOneFile = strCreateDatabaseArg.bBaseInAutoShrink;
                }

                //--> S'il gère les transactions avec TRANSACTION_FILE=TRUE
                if (vbGererOneFileTransactionFileBeforeMajStruBase && strCreateDatabaseArg.bGererTransactionFile && strCreateDatabaseArg.bBaseInAutoShrinkOneFile)
                {
                    //--> On arrête l'AutoShrik Of SqlServer
                    vbGererOneFileTransactionFileBeforeMajStruBase = ClassesDAO.MajStruBase06.bModifierOptionAutoShrinkOnBaseSql(ref strCreateDatabaseArg, false);
                }

                //--> S'il gère les transactions avec TRANSACTION_FILE=TRUE
                if (vbGererOneFileTransactionFileBeforeMajStruBase && strCreateDatabaseArg.bGererTransactionFile)
                {
                    //--> On recherche la taille initiale du fichier gi_log_ldf
                    vbGererOneFileTransactionFileBeforeMajStruBase = ClassesDAO.MajStruBase06.bRechTailleMaxLogTransactionSQL(ref strCreateDatabaseArg);
                }

                //--> S'il gère les transactions avec TRANSACTION_FILE=TRUE
                if (vbGererOneFileTransactionFileBeforeMajStruBase && strCreateDatabaseArg.bGererTransactionFile)
                {
                    //--> On tronque Gi_Log.Ldf
                    vbGererOneFileTransactionFileBeforeMajStruBase = ClassesDAO.MajStruBase06.bLancerTruncateFileGiLogOfSqlServerWithoutDialogBox(ref strCreateDatabaseArg, false, false);
                }

                //--> S'il gère les transactions avec TRANSACTION_FILE=TRUE
                if (vbGererOneFileTransactionFileBeforeMajStruBase && strCreateDatabaseArg.bGererTransactionFile)
                {
                    //--> On recherche la taille du fichier gi_log_ldf après troncage
                    vbGererOneFileTransactionFileBeforeMajStruBase = ClassesDAO.MajStruBase06.bRechTailleInitialeLogTransactionSQL(ref strCreateDatabaseArg);
                }

                //--> S'il gère les transactions avec TRANSACTION_FILE=TRUE
                if (vbGererOneFileTransactionFileBeforeMajStruBase && strCreateDatabaseArg.bGererTransactionFile)
                {
                    //--> On augmente la taille du fichier GI.Log.Ldf
                    vbGererOneFileTransactionFileBeforeMajStruBase = ClassesDAO.MajStruBase06.bModifierTailleInitialeFileLogSqlServer(ref strCreateDatabaseArg);
                }

                // The engine version is looked up only while it is 0, meaning unknown. A lookup
                // that still yields 0 fails the step, because the sqlcmd path below is chosen from
                // that version. Once the fallback in bMajStructureBaseSqlServerOneFile sets it to
                // 2000, this lookup is skipped.
                if (vbGererOneFileTransactionFileBeforeMajStruBase && strCreateDatabaseArg.lNoVersionSqlServer == 0)
                {
                    ClassesDAO.LibraryBdd.RenvNoVersionBaseSqlServerADODB(ref strCreateDatabaseArg);
                    strCreateDatabaseArg.lNoVersionSqlServer = strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer;
                    if (strCreateDatabaseArg.lNoVersionSqlServer == 0)
                    {
                        vbGererOneFileTransactionFileBeforeMajStruBase = false;
                    }
                }

                //--> On recherche le chemin complet du fichier Sqlcmd.exe si pas déjà fait
                var vszPathFileNameForSqlCmdExeDejaRenseigne = ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.szPathFileNameForSqlCmdExe);
                // The sqlcmd path is resolved only while empty, so later files reuse the path
                // found for the first one. The sqlcmd fallback clears it to force a new lookup for
                // the forced version.
                if (vbGererOneFileTransactionFileBeforeMajStruBase && vszPathFileNameForSqlCmdExeDejaRenseigne == "")
                {
                    var vPcCoalaOdbc = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
                    strCreateDatabaseArg.szPathFileNameForSqlCmdExe = vPcCoalaOdbc.szRenvPathFileNameForSqlCmdExe(strCreateDatabaseArg.lNoVersionSqlServer, false);
                }
            }
            catch (Exception Ex)
            {
                vbGererOneFileTransactionFileBeforeMajStruBase = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bGererOneFileTransactionFileBeforeMajStruBase", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }

            return vbGererOneFileTransactionFileBeforeMajStruBase;
        }

        /// <summary>
        /// Restores the server after one script runs. It always waits first: the 5-second helper
        /// for a single-transaction file or an Express base without auto-shrink, otherwise the
        /// 3-second helper. For a single-transaction file it then truncates the log and switches
        /// auto-shrink back on if the before-step switched it off.
        /// </summary>
        private bool bGererOneFileTransactionFileAfterMajStruBase(ref StruCreateDatabase strCreateDatabaseArg)
        {
            // --> Dans un fichier MajStruBase, il faut mettre
            // --> TRANSACTION_FILE=TRUE pour la totalité des instructions du fichier soit en une seule transaction = totalité ou rien!

            bool vbGererOneFileTransactionFileAfterMajStruBase;

            try
            {
                vbGererOneFileTransactionFileAfterMajStruBase = true;

                bool bWaitForCloseAllConnectionsFirstLoc = true;
                bool bWait12SecondsAfterForStruBase = false;

                if (strCreateDatabaseArg.bGererTransactionFile || ((!strCreateDatabaseArg.bBaseInAutoShrinkOneBase) && strCreateDatabaseArg.bBaseInExpressEditionOneBase))
                {
                    bWaitForCloseAllConnectionsFirstLoc = false;
                    ClassesDAO.MajStruBase06.Wait5SecondsAfterForStruBase(ref strCreateDatabaseArg);
                }
                else
                {
                    bWait12SecondsAfterForStruBase = true;
                    ClassesDAO.MajStruBase06.Wait3SecondsAfterForStruBase(ref strCreateDatabaseArg);
                }

                //--> S'il gère les transactions avec TRANSACTION_FILE=TRUE
                if (strCreateDatabaseArg.bGererTransactionFile)
                {
                    if (strCreateDatabaseArg.bBaseInAutoShrinkOneFile)
                    {
                        // The stored maximum log size is set to 1 here instead of being reread
                        // with bRechTailleMaxLogTransactionSQL, as the other branch does, before
                        // the truncation runs.
                        strCreateDatabaseArg.vlTailleMaxLogTransactionSQL = 1;
                        //--> On tronque Gi_Log.Ldf
                        vbGererOneFileTransactionFileAfterMajStruBase = ClassesDAO.MajStruBase06.bLancerTruncateFileGiLogOfSqlServerWithoutDialogBox(ref strCreateDatabaseArg, bWaitForCloseAllConnectionsFirstLoc, bWait12SecondsAfterForStruBase);
                    }
                    else
                    {
                        //--> On recherche la taille du fichier gi_log_ldf
                        if (vbGererOneFileTransactionFileAfterMajStruBase)
                        {
                            vbGererOneFileTransactionFileAfterMajStruBase = ClassesDAO.MajStruBase06.bRechTailleMaxLogTransactionSQL(ref strCreateDatabaseArg);
                        }

                        //--> On tronque Gi_Log.Ldf
                        if (vbGererOneFileTransactionFileAfterMajStruBase)
                        {
                            vbGererOneFileTransactionFileAfterMajStruBase = ClassesDAO.MajStruBase06.bLancerTruncateFileGiLogOfSqlServerWithoutDialogBox(ref strCreateDatabaseArg, bWaitForCloseAllConnectionsFirstLoc, bWait12SecondsAfterForStruBase);
                        }
                    }
                    //--> S'il gère les transactions avec TRANSACTION_FILE=TRUE
                    if (vbGererOneFileTransactionFileAfterMajStruBase && strCreateDatabaseArg.bBaseInAutoShrinkOneFile)
                    {
                        //--> On réactive l'AutoShrik Of SqlServer
                        vbGererOneFileTransactionFileAfterMajStruBase = ClassesDAO.MajStruBase06.bModifierOptionAutoShrinkOnBaseSql(ref strCreateDatabaseArg, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                vbGererOneFileTransactionFileAfterMajStruBase = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bGererOneFileTransactionFileAfterMajStruBase", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }

            return vbGererOneFileTransactionFileAfterMajStruBase;
        }

        /// <summary>
        /// Builds the sqlcmd command line for one script: -U user, -P password only when non-empty,
        /// -S server, -d database, -i input script and -o output file. Each value goes through
        /// szRenvCommandeBatExeWithGuillemets. The password is read decrypted from StruPwd. The -o
        /// file is the one bMajStructureBaseSqlServerOneFile later tests for content.
        /// </summary>
        private string szRenvArgumentsForOsqlExe(ref StruCreateDatabase strCreateDatabaseArg, string szPathFileNameTempSqlArg, string szPathFileNameErrArg)
        {
            string vszRenvArgumentsForOsqlExe;

            string vszArguments;

            string vszBase;
            string vszPassWordSvr;
            string vszServeurSvr;
            string vszUserIdSvr;

            //--> on recherche les identifiants de connexion

            vszPassWordSvr = ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordDecrypte());

            vszServeurSvr = ClassesDAO.CopyLibrary.szNullVide(
                strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);

            vszUserIdSvr = ClassesDAO.CopyLibrary.szNullVide(
                strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm);

            vszBase = ClassesDAO.CopyLibrary.szNullVide(
                strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);

            vszArguments = "";

            // if use sqlauth
            // user id
            vszArguments += " -U " + ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(vszUserIdSvr);
            //--> password optional, sqlcmd will prompt if not provided
            if (vszPassWordSvr != "") vszArguments += " -P " + ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(vszPassWordSvr);

            //--> server name
            vszArguments += " -S " + ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(vszServeurSvr);
            //--> database name
            vszArguments += " -d " + ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(vszBase);
            //--> sql file to be executed
            vszArguments += " -i " + ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameTempSqlArg);

            //--> output sql file result to be executed
            vszArguments += " -o " + ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameErrArg);

            vszRenvArgumentsForOsqlExe = vszArguments;

            return vszRenvArgumentsForOsqlExe;
        }

        /// <summary>
        /// Runs one script, szFileNameSqlWithoutExtensionArg plus .Txt, from the global bases
        /// folder. It checks the file, shows progress, runs the before-step and copies the file
        /// locally. It then runs the copy with ClsSqlCmd and, when ClsSqlCmd does not execute the
        /// whole file, through sqlcmd, with one retry at engine version 2000. On success it runs
        /// the after-step, sets bMajBaseOneFile, logs, and passes a non-empty sqlcmd output on. The
        /// first failing step returns false.
        /// </summary>
        private bool bMajStructureBaseSqlServerOneFile(ref StruCreateDatabase strCreateDatabaseArg, ref string szFileNameSqlWithoutExtensionArg)
        {
            var vszPathFileName = string.Empty;

            bool vbMajStructureBaseSqlServerOneFile;

            try
            {
                vbMajStructureBaseSqlServerOneFile = true;

                string vszProcess = "";

                string vszInfo = "";

                string vszFileNametxt;
                string vszFileNametxtTemp;
                string vszFileNamesql;

                string vszPathFileNametxtTemp;
                string vszPathFileNamesql;

                string szResultat = "";

                vszFileNametxt = szFileNameSqlWithoutExtensionArg + ".Txt";
                vszFileNametxtTemp = ClassesDAO.CopyLibraries.szRenvFileTempoTxt(szFileNameSqlWithoutExtensionArg);
                vszFileNamesql = ClassesDAO.CopyLibraries.szRenvFileTempoTxt(szFileNameSqlWithoutExtensionArg);

                // The source script is in the global bases folder, while both temporary paths are
                // in the local temporary folder, which is created next.
                vszPathFileName = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathGlobalBases2000()) + vszFileNametxt;
                vszPathFileNametxtTemp = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()) + vszFileNametxtTemp;
                vszPathFileNamesql = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()) + vszFileNamesql;

                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()));

                // bTesteExisteFichierTaille is used throughout this class as an
                // exists-and-not-empty test. A missing or empty script therefore fails before
                // anything touches the server.
                if (!ClassesDAO.Library.bTesteExisteFichierTaille(vszPathFileName, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
                {
                    vbMajStructureBaseSqlServerOneFile = false;
                }

                if (vbMajStructureBaseSqlServerOneFile)
                {
                    szResultat = "Mise à jour de la structure de la base en cours ... " + "\r\n";
                    szResultat = szResultat + szFileNameSqlWithoutExtensionArg + "\r\n";
                    szResultat += ClassesDAO.CopyLibrary.szNullVide(
                        strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                    szResultat = szResultat + Strings.Space(1) + "-" + Strings.Space(1);
                    szResultat += ClassesDAO.CopyLibrary.szNullVide(
                        strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);

                    // Leftover temporary files from an earlier run are removed first, so the size
                    // test on the sqlcmd output later only sees output from this run.
                    ClassesDAO.CopyLibraries.DetruireFichierWithTest(vszPathFileNametxtTemp);
                    ClassesDAO.CopyLibraries.DetruireFichierWithTest(vszPathFileNamesql);

                    ArgumentsDAO.AffCompteurInFrmMain01(szResultat);

                    vbMajStructureBaseSqlServerOneFile = bGererOneFileTransactionFileBeforeMajStruBase(ref strCreateDatabaseArg, ref vszPathFileName);
                }

                if (vbMajStructureBaseSqlServerOneFile)
                {
                    ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(
                        ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()));

                    // The script is run from a copy in the local GI2 temporary folder, not from
                    // the shared global folder. The copy is deleted after the sqlcmd branch has
                    // run.
                    vszInfo = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()) +
                              ClassesDAO.CopyLibraries.szRenvFileTempoTxt(szFileNameSqlWithoutExtensionArg);

                    //--> la copie locale doit se faire en .txt
                    ClassesDAO.CopyLibraries.DetruireFichierWithTest(vszInfo);

                    // A failed copy, or a copy that cannot be found afterwards, fails this file
                    // before any SQL is executed.
                    if (!ClassesDAO.CopyLibraries.bCopyFileWithFSO(vszPathFileName,
                            vszInfo, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog, vszProcess))
                    {
                        vbMajStructureBaseSqlServerOneFile = false;
                    }
                    else
                    {
                        //--> On teste si le fichier .txt copié existe.
                        if (!ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(vszInfo, EnumAffDialogException.Yes))
                        {
                            vbMajStructureBaseSqlServerOneFile = false;
                        }
                    }
                }

                if (vbMajStructureBaseSqlServerOneFile)
                {
                    // ClsSqlCmd gets the first attempt at the local copy. A file whose
                    // _ExecuteAllFileSql comes back true is never sent to sqlcmd.
                    ClsSqlCmd csc = new ClsSqlCmd(ArgumentsDAO, ClassesDAO, vszInfo, vszPathFileNamesql);
                    csc.RunScriptSql();

                    if (!csc._ExecuteAllFileSql)
                    {
                        string vszArguments = szRenvArgumentsForOsqlExe(ref strCreateDatabaseArg, vszInfo, vszPathFileNametxtTemp);
                        ExportDossierCoala01 vPcCoalaOdbc = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

                        // When sqlcmd fails at the detected engine version, the version is forced
                        // to 2000 and the path is cleared. The before-step is then repeated to
                        // resolve a sqlcmd path for that version, and its log steps run again for
                        // a single-transaction file. The arguments are rebuilt and run once more,
                        // and that second result is final.
                        if (!vPcCoalaOdbc.bExecuterSqlCmdExe(strCreateDatabaseArg.lNoVersionSqlServer, strCreateDatabaseArg.szPathFileNameForSqlCmdExe, vszArguments))
                        {
                            strCreateDatabaseArg.lNoVersionSqlServer = 2000;
                            strCreateDatabaseArg.szPathFileNameForSqlCmdExe = "";
                            vbMajStructureBaseSqlServerOneFile = bGererOneFileTransactionFileBeforeMajStruBase(ref strCreateDatabaseArg, ref vszPathFileName);
                            if (vbMajStructureBaseSqlServerOneFile)
                            {
                                vszArguments = szRenvArgumentsForOsqlExe(ref strCreateDatabaseArg, vszInfo, vszPathFileNametxtTemp);
                                vbMajStructureBaseSqlServerOneFile = vPcCoalaOdbc.bExecuterSqlCmdExe(strCreateDatabaseArg.lNoVersionSqlServer, strCreateDatabaseArg.szPathFileNameForSqlCmdExe, vszArguments);
                            }
                        }

                        //--> On supprime la copie locale du fichier .txt.
                        ClassesDAO.CopyLibraries.DetruireFichierWithTest(vszInfo);
                    }
                }

                // The after-step runs only after a successful execution, so a failed file leaves
                // the server as the before-step left it.
                if (vbMajStructureBaseSqlServerOneFile)
                {
                    vbMajStructureBaseSqlServerOneFile = bGererOneFileTransactionFileAfterMajStruBase(ref strCreateDatabaseArg);
                }

                if (vbMajStructureBaseSqlServerOneFile)
                {
                    // bMajBaseOneFile tells bRealiserMajStructureBaseSqlServer that at least one
                    // script ran during this call. That triggers its forced view pass and the
                    // later log truncations in bLancerMajStructureBaseSqlServer.
                    strCreateDatabaseArg.strArg.strTrait.bMajBaseOneFile = true;

                    //--> enregistrement dans le log
                    vszProcess = strCreateDatabaseArg.szPathFileNameForSqlCmdExe;
                    vszProcess = vszProcess + Strings.Space(1) + "/" + Strings.Space(1);
                    vszProcess = vszProcess + vszPathFileName;
                    // The success line is logged at Warning level as '<sqlcmd path> / <script
                    // path>'. When ClsSqlCmd ran the whole file, the first part is the path the
                    // before-step resolved.
                    ClassesDAO.CopyLibraries.logErreur(
                        "bMajStructureBaseSqlServerOneFile", vszProcess, null, null,
                        EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Warning);

                    //--> récupérer les messages d'erreurs éventuels et les mettre dans 
                    //--> le fichier TempSql_Error ...txt analysé par GI et amené à l'assistance
                    if (ClassesDAO.Library.bTesteExisteFichierTaille(vszPathFileNametxtTemp, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
                    {
                        // LancerEpurerErreurTxt gets only the file name, through
                        // vszFileNameTempoFrm, and works from strArg. It runs only when the sqlcmd
                        // output file has content.
                        strCreateDatabaseArg.strArg.strArgTrait.vszFileNameTempoFrm = vszFileNametxtTemp;
                        
                        ClassesDAO.DeleteFolder01.LancerEpurerErreurTxt(strCreateDatabaseArg.strArg);
                    }

                    //--> On supprime ce fichier s'il est vide
                    if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(vszPathFileNametxtTemp, EnumAffDialogException.Yes))
                        if (!ClassesDAO.Library.bTesteExisteFichierTaille(vszPathFileNametxtTemp, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
                        {
                            ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(vszPathFileNametxtTemp, EnumAffDialogException.Yes);
                        }

                    //--> On supprime ce fichier s'il est vide
                    if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(vszPathFileNamesql, EnumAffDialogException.Yes))
                        if (!ClassesDAO.Library.bTesteExisteFichierTaille(vszPathFileNamesql, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
                        {
                            ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(vszPathFileNamesql, EnumAffDialogException.Yes);
                        }
                }
            }
            catch (Exception Ex)
            {
                vbMajStructureBaseSqlServerOneFile = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bMajStructureBaseSqlServerOneFile", vszPathFileName, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }

            return vbMajStructureBaseSqlServerOneFile;
        }

        /// <summary>
        /// Deletes superseded patch files after an application is processed. For each version from
        /// 0 to lNoVersionMaxInFileArg it removes patches 0 up to, but not including, that
        /// version's highest patch, so only the latest patch file stays. Example: version 000002
        /// with highest patch 3 loses .000000, .000001 and .000002 and keeps .000003. Nothing is
        /// deleted in development mode or without bMajStructureBaseFrm.
        /// </summary>
        private bool bSupprimerFichiersMajBaseInutiles(ref StruCreateDatabase strCreateDatabaseArg, ref string szCodeAppliArg, ref int lNoVersionMaxInFileArg)
        {
            string vszInfo;
            string vszPathFileName;

            bool vbSupprimerFichiersMajBaseInutiles;

            try
            {
                vbSupprimerFichiersMajBaseInutiles = true;

                if (strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBaseFrm && !strCreateDatabaseArg.strArg.GetCoalaEnDevFrm())
                {
                    Boolean bSortieLoc = false;

                    //--> passage général de toutes les version
                    var iii = 0;
                    // The outer loop covers versions 0 through the maximum inclusive. The inner
                    // loop stops before the version's highest patch, so the kept file's name is
                    // never built. A version whose highest patch is 0 keeps its single file.
                    while (!bSortieLoc)
                    {
                        //--> on continue
                        if (iii <= lNoVersionMaxInFileArg)
                        {
                            vszInfo = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(iii), 6);
                            var vlNoInterne = lRechNoInterneStruAppliInFile(ref strCreateDatabaseArg, szCodeAppliArg, vszInfo);

                            //--> passage général de tous les patchs de la version
                            var bSortieVersion = false;
                            var jjj = 0;
                            while (!bSortieVersion)
                            {
                                //--> on continue
                                if (jjj < vlNoInterne)
                                {
                                    var vszPatch = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(jjj), 6);
                                    // Patch numbers are counted from 0 upward rather than taken
                                    // from the listing, so a number without a file still produces
                                    // a delete request for a name that does not exist.
                                    var vszFileName = "maj.base." + szCodeAppliArg + "." + vszInfo + "." + vszPatch + ".Txt";
                                    vszPathFileName = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathGlobalBases2000()) + vszFileName;
                                    ClassesDAO.CopyLibraries.DetruireFichierWithTest(vszPathFileName);
                                }
                                else
                                {
                                    bSortieVersion = true;
                                }

                                //--> on incrémente les patchs
                                jjj += 1;
                            }
                        }
                        else
                        {
                            bSortieLoc = true;
                        }

                        //--> on incrémente les versions
                        iii += 1;
                    }    // while (!bSortieLoc)
                }
            }
            catch (Exception Ex)
            {
                vbSupprimerFichiersMajBaseInutiles = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bSupprimerFichiersMajBaseInutiles", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }

            return vbSupprimerFichiersMajBaseInutiles;
        }

        /// <summary>
        /// Applies the scripts of one application code. The highest version in the files is
        /// compared with the stored vrsNoVersionPatchFileSql, or with -1 when forced. Each version
        /// above the stored one gets its highest patch file run. The stored version itself is rerun
        /// only when its stored vrsNoVersionPatchInterne is below the highest patch on disk. A
        /// final check compares the base with the newest file, then superseded files are deleted.
        /// Only LibTSQL sets or clears bRefaireMajLibTSQLArg.
        /// </summary>
        private bool bMajStructureBaseOneAppli(ref StruCreateDatabase strCreateDatabaseArg, string szCodeAppliArg, ref bool bRefaireMajLibTSQLArg)
        {
            int vlNoVersionMaxInFile;
            int vlNoInterne;

            int vlNoVersionMaxInBaseInterneLoc = 0;

            int vlLeNoInterne;

            int ii;

            bool bMajStructureBaseOneAppli;

            try
            {
                bool bSortieLoc;

                bool bBaseLoc;

                string vszProcess;
                string vszInfo;
                string vszPatch;
                string vszPathFileName;

                bool bTMajLibTSQLLoc;

                bMajStructureBaseOneAppli = true;

                vlNoVersionMaxInFile = lRechNoDernVersionStruAppliInFile(ref strCreateDatabaseArg, szCodeAppliArg);

                // Forcing sets the stored version to -1, below every version number. The loop then
                // treats all versions from 0 as missing and reruns each one's latest patch.
                if (bTesterMajStructureBaseForcer(ref strCreateDatabaseArg))
                {
                    vlNoInterne = -1;
                }
                else
                {
                    vlNoInterne = lRechNoDernVersionStruAppliInBase(ref strCreateDatabaseArg, szCodeAppliArg, false);
                }

                vszProcess = "lNoVersionMaxInBaseFileLoc>" + Convert.ToString(vlNoInterne);

                bSortieLoc = false;
                ii = 0;

                while (!bSortieLoc)
                {
                    if (ii <= vlNoVersionMaxInFile)
                    {
                        bBaseLoc = false;

                        //--> car 6 chiffre pour la version
                        vszInfo = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(ii), 6);

                        // Example: files LIB 000001.000003, 000002.000000 and 000002.000001, with
                        // a base at version 1, patch 2. At ii = 0 nothing runs. At ii = 1, stored
                        // patch 2 < 3, so maj.base.LIB.000001.000003 runs. At ii = 2, 1 < 2, so
                        // maj.base.LIB.000002.000001 runs. Because of the > 0 test, a base at
                        // version 0 never reruns version 0.
                        if ((vlNoInterne == ii) && (vlNoInterne > 0))
                        {
                            vlNoVersionMaxInBaseInterneLoc = lRechNoDernVersionStruAppliInBase(ref strCreateDatabaseArg, szCodeAppliArg, true);
                            vszProcess = "lNoVersionMaxInBaseInterneLoc>" + Convert.ToString(vlNoVersionMaxInBaseInterneLoc);

                            vlLeNoInterne = lRechNoInterneStruAppliInFile(ref strCreateDatabaseArg, szCodeAppliArg, vszInfo);
                            vszProcess = "lMaxNoVersionInterneInFileLoc>" + Convert.ToString(vlLeNoInterne);

                            if (vlNoVersionMaxInBaseInterneLoc < vlLeNoInterne)
                            {
                                bBaseLoc = true;
                            }
                        }

                        // Any version newer than the stored one is applied outright. Only its
                        // highest patch file runs; the lower patches of the same version are not
                        // run in sequence.
                        if (vlNoInterne < ii)
                        {
                            bBaseLoc = true;
                        }

                        if (bBaseLoc)
                        {
                            vlLeNoInterne = lRechNoInterneStruAppliInFile(ref strCreateDatabaseArg, szCodeAppliArg, vszInfo);

                            vszPatch = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(vlLeNoInterne), 6);
                            vszPathFileName = "maj.base." + szCodeAppliArg + "." + vszInfo + "." + vszPatch;

                            // Without bMajStructureBaseFrm no script runs. Each needed file is
                            // written as an error line and the application returns false, which
                            // stops the caller's chain.
                            if (strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBaseFrm)
                            {
                                //--> on passe le nouveau fichier
                                bMajStructureBaseSqlServerOneFile(ref strCreateDatabaseArg, ref vszPathFileName);
                            }
                            else
                            {
                                vszProcess = "Erreur " + vszPathFileName + " / lNoVersionMaxInBaseInterneLoc " + Convert.ToString(vlNoVersionMaxInBaseInterneLoc);
                                vszProcess = vszProcess + " / lMaxNoVersionInterneInFileLoc " + Convert.ToString(vlLeNoInterne);
                                ClassesDAO.CopyLibraries.logErreur(
                                    "bMajStructureBaseOneAppli", vszProcess, null, null,
                                    EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Warning);

                                bMajStructureBaseOneAppli = false;
                            }
                        }
                    }
                    else
                    {
                        bSortieLoc = true;
                    }

                    //--> on incrémente les versions
                    ii += 1;
                }

                //--> sécurité en cas de base incorrecte (fichier de config ODBC qui pointe sur une autre base)
                if (strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBaseFrm)
                {
                    // After the loop, the stored patch is reread and compared with the highest
                    // patch of the highest version on disk. If the base is still behind, the
                    // application fails and a log line is written. The individual file results are
                    // not used; this check is what decides success.
                    vszInfo = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(vlNoVersionMaxInFile), 6);
                    vlLeNoInterne = lRechNoInterneStruAppliInFile(ref strCreateDatabaseArg, szCodeAppliArg, vszInfo);

                    vszPatch = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(vlLeNoInterne), 6);

                    // For TSQL only, the 5-second wait helper runs before the stored patch is
                    // reread.
                    if (szCodeAppliArg == "TSQL")
                    {
                        ClassesDAO.MajStruBase06.Wait5SecondsAfterForStruBase(ref strCreateDatabaseArg);
                    }

                    vlNoVersionMaxInBaseInterneLoc = lRechNoDernVersionStruAppliInBase(ref strCreateDatabaseArg, szCodeAppliArg, true);
                    if (vlNoVersionMaxInBaseInterneLoc < vlLeNoInterne)
                    {
                        // LibTSQL is handled apart: on a base without vrsNomApplication the stored
                        // patch always reads as 0, so being behind is expected. Instead of
                        // failing, bRefaireMajLibTSQLArg asks the caller to run LibTSQL again
                        // after LibTables. With the column present, LibTSQL being behind is a real
                        // failure.
                        if (szCodeAppliArg == "LibTSQL")
                        {
                            //--> On teste s'il y a le champ vrsNomApplication dans la table Version
                            if (ClassesDAO.LibraryBdd.bRechFieldInSqlServerDatabaseGI(ref strCreateDatabaseArg.strArg, "Version", "vrsNomApplication"))
                            {
                                bMajStructureBaseOneAppli = false;
                                bRefaireMajLibTSQLArg = false;
                                bTMajLibTSQLLoc = true;
                            }
                            else
                            {
                                //--> ancienne base sans le champ vrsNomApplication : on refera la mise à jour de LibTSQL
                                bRefaireMajLibTSQLArg = true;
                                bTMajLibTSQLLoc = false;
                            }
                        }
                        else
                        {
                            bMajStructureBaseOneAppli = false;
                            bTMajLibTSQLLoc = true;
                        }
                    }
                    else
                    {
                        // When up to date, LibTSQL also clears the rerun request, so the caller's
                        // second LibTSQL pass is skipped.
                        bTMajLibTSQLLoc = false;
                        if (szCodeAppliArg == "LibTSQL")
                        {
                            bRefaireMajLibTSQLArg = false;
                        }
                    }

                    // bTMajLibTSQLLoc only decides whether the failure line is logged; the false
                    // result was already set above.
                    if (bTMajLibTSQLLoc)
                    {
                        vszPathFileName = "maj.base." + szCodeAppliArg + "." + vszInfo + "." + vszPatch;
                        vszProcess = "Erreur " + vszPathFileName + " / lNoVersionMaxInBaseInterneLoc " + Convert.ToString(vlNoVersionMaxInBaseInterneLoc);
                        vszProcess = vszProcess + " / lMaxNoVersionInterneInFileLoc " + Convert.ToString(vlLeNoInterne);

                        ClassesDAO.CopyLibraries.logErreur(
                            "bMajStructureBaseOneAppli", vszProcess, null, null,
                            EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Warning);
                    }
                }
                // Cleanup runs whatever the check above decided, but deletes nothing unless
                // bMajStructureBaseFrm is set.
                bSupprimerFichiersMajBaseInutiles(ref strCreateDatabaseArg, ref szCodeAppliArg, ref vlNoVersionMaxInFile);
            }
            catch (Exception Ex)
            {
                bMajStructureBaseOneAppli = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bMajStructureBaseOneAppli", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }

            return bMajStructureBaseOneAppli;
        }

        /// <summary>
        /// Deletes the data and log files of the GI base in szPathDatabaseGIArg, with names built
        /// from the server settings by the two LibraryBdd helpers. It runs before CREATE DATABASE
        /// so the new files do not meet existing ones, and after a drop to remove leftovers.
        /// </summary>
        private void SupprimerFichiersDatabaseSql(ref StruCreateDatabase strCreateDatabaseArg, ref string szPathDatabaseGIArg)
        {
            string vszFileNameGiMdf;
            string vszFileNameGiLdf;

            vszFileNameGiMdf = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathDatabaseGIArg) + ClassesDAO.LibraryBdd.szRenvFileNameGiMdfWithStruSqlSvr(ref strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr);
            vszFileNameGiLdf = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathDatabaseGIArg) + ClassesDAO.LibraryBdd.szRenvFileNameGiLogLdfWithStruSqlSvr(ref strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr);

            //--> on supprime les fichiers existants
            ClassesDAO.CopyLibraries.DetruireFichierWithTest(vszFileNameGiMdf);
            ClassesDAO.CopyLibraries.DetruireFichierWithTest(vszFileNameGiLdf);
        }

        /// <summary>
        /// Decides bEffacerContenuBaseAvantMajStructure, whether the content must be wiped before
        /// the structure update. The flag ends true only when all of these hold: the base is
        /// portable, not in disconnected mode, the primary and secondary server names match
        /// ignoring case, the Missions table exists, and CategorieFamille has no cafNoEnreg column.
        /// The return value only reports errors. The GI connection is closed in finally.
        /// </summary>
        private bool bTesterEffacerContenuBaseAvantMajStructure(ref StruCreateDatabase strCreateDatabaseArg)
        {
            bool vbTesterEffacerContenuBaseAvantMajStructure;

            try
            {
                vbTesterEffacerContenuBaseAvantMajStructure = true;

                strCreateDatabaseArg.bEffacerContenuBaseAvantMajStructure = true;

                if (!strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm) strCreateDatabaseArg.bEffacerContenuBaseAvantMajStructure = false;

                if (strCreateDatabaseArg.bEffacerContenuBaseAvantMajStructure)
                {
                    if (strCreateDatabaseArg.strArg.strArgConst.bModeDeconnecteFrm) strCreateDatabaseArg.bEffacerContenuBaseAvantMajStructure = false;
                }

                if (strCreateDatabaseArg.bEffacerContenuBaseAvantMajStructure)
                {
                    if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm)) !=
                        Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvrBis.vszServeurSvrFrm)))
                        strCreateDatabaseArg.bEffacerContenuBaseAvantMajStructure = false;
                }

                if (strCreateDatabaseArg.bEffacerContenuBaseAvantMajStructure)
                {
                    if (!ClassesDAO.LibraryBdd.bRechTableInSqlServerDatabaseGI(ref strCreateDatabaseArg.strArg, "Missions"))
                        strCreateDatabaseArg.bEffacerContenuBaseAvantMajStructure = false;
                }

                if (strCreateDatabaseArg.bEffacerContenuBaseAvantMajStructure)
                {
                    if (ClassesDAO.LibraryBdd.bRechFieldInSqlServerDatabaseGI(ref strCreateDatabaseArg.strArg, "CategorieFamille", "cafNoEnreg")) // => v55
                        strCreateDatabaseArg.bEffacerContenuBaseAvantMajStructure = false;
                }
            }
            catch (Exception Ex)
            {
                vbTesterEffacerContenuBaseAvantMajStructure = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bTesterEffacerContenuBaseAvantMajStructure", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                //-->  On ferme BaseGi
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }

            return vbTesterEffacerContenuBaseAvantMajStructure;
        }

        /// <summary>
        /// Returns $ plus the part after the first backslash of a server\instance name, or empty
        /// when there is no backslash. Example: PC\INST gives $INST, and PC gives an empty string.
        /// </summary>
        private string szRenvSubServiceNameInstanceSqlServer(string szInstanceArg)
        {
            string vszRenvSubServiceNameInstanceSqlServer;

            int vlInStrTiret;

            vlInStrTiret = Strings.InStr(szInstanceArg, @"\", CompareMethod.Binary);
            if (vlInStrTiret == 0)
            {
                vszRenvSubServiceNameInstanceSqlServer = "";
            }
            else
            {
                vszRenvSubServiceNameInstanceSqlServer = "$" + Strings.Mid(szInstanceArg, vlInStrTiret + 1);
            }

            return vszRenvSubServiceNameInstanceSqlServer;
        }

        //
        //  filrouge    :
        //  methode     : 
        //  crée        : 11/12/2012
        //  modifié     : 
        //  description : Permet d'extraire le nom de l'instance UNIQUEMENT de l'identifif serveur\instance en retirant le serveur.
        //
        public string szExtractSubInstanceNameSqlServer(string szInstanceArg)
        {
            string vszExtractSubInstanceNameSqlServer;

            int vlInStrTiret;

            // Same split as szRenvSubServiceNameInstanceSqlServer without the $ prefix. PC\INST
            // gives INST; a name with no backslash, or ending with one, gives an empty string.
            vlInStrTiret = Strings.InStr(szInstanceArg, @"\", CompareMethod.Binary);
            if (vlInStrTiret == 0)
            {
                vszExtractSubInstanceNameSqlServer = "";
            }
            else
            {
                vszExtractSubInstanceNameSqlServer = Strings.Mid(szInstanceArg, vlInStrTiret + 1);
            }

            return vszExtractSubInstanceNameSqlServer;
        }

        /// <summary>
        /// Maps a server name to a Windows service name. With no instance part it gives SQLSERVER
        /// for the engine or SQLSERVERAGENT for the agent. With an instance it gives
        /// MSSQL$&lt;instance&gt; or SQLAgent$&lt;instance&gt;. Example: PC\INST with
        /// bServiceIsSqlAgentArg true gives SQLAgent$INST.
        /// </summary>
        private string szRenvServiceNameForSqlServer(string szInstanceArg, bool bServiceIsSqlAgentArg)
        {
            string vszRenvServiceNameForSqlServer;

            string vszSubServiceName;

            vszSubServiceName = szRenvSubServiceNameInstanceSqlServer(szInstanceArg);
            if (vszSubServiceName == "")
            {
                if (bServiceIsSqlAgentArg)
                {
                    vszRenvServiceNameForSqlServer = "SQLSERVERAGENT";
                }
                else
                {
                    vszRenvServiceNameForSqlServer = "SQLSERVER";
                }
            }
            else
            {
                if (bServiceIsSqlAgentArg)
                {
                    vszRenvServiceNameForSqlServer = "SQLAgent" + vszSubServiceName;
                }
                else
                {
                    vszRenvServiceNameForSqlServer = "MSSQL" + vszSubServiceName;
                }
            }

            return vszRenvServiceNameForSqlServer;
        }

        /// <summary>
        /// Stops the agent and then the engine by writing a temporary batch file with two net stop
        /// lines, running it through ShellProcessusOther and deleting it. The agent goes first
        /// because the SQL Server Agent service depends on the engine service. The method returns
        /// false only when writing or launching the batch throws.
        /// </summary>
        private bool bArreterServiceSqlServer(ref StruArg strArgArg, string szInstanceArg, EnumEndPrgException enumEndPrgExceptionArg, EnumAffButtonContinueQuit enumAffBoutonContinuerArg, EnumAffDialogException enumAffDialogExceptionArg)
        {
            var vszPathFileNameBat = string.Empty;

            bool vbArreterServiceSqlServer;

            try
            {
                vbArreterServiceSqlServer = true;

                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()));
                vszPathFileNameBat = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()) + ClassesDAO.CopyLibraries.szRenvFileTempoBat("StopSQL");

                ClassesDAO.CopyLibraries.DetruireFichierWithTest(vszPathFileNameBat);

                int vlFileLoc;
                vlFileLoc = FileSystem.FreeFile();
                FileSystem.FileOpen(vlFileLoc, vszPathFileNameBat, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
                
                //--> on tente d'arrêter en premier le SQLAgent s'il est démarré
                FileSystem.PrintLine(vlFileLoc, "Net stop \"" + szRenvServiceNameForSqlServer(szInstanceArg, true) + "\"");
                
                //--> ensuite on continue avec le SQLSERVER
                FileSystem.PrintLine(vlFileLoc, "Net stop \"" + szRenvServiceNameForSqlServer(szInstanceArg, false) + "\"");
                
                FileSystem.FileClose(vlFileLoc);

                vszPathFileNameBat = ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(vszPathFileNameBat);
                ClassesDAO.CopyLibraries.ShellProcessusOther("", vszPathFileNameBat, "", true, true, true);
                ClassesDAO.CopyLibraries.DetruireFichierWithTest(vszPathFileNameBat);
            }
            catch (Exception Ex)
            {
                vbArreterServiceSqlServer = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    Ex, "bArreterServiceSqlServer", vszPathFileNameBat,
                    EnumWithArgLineCmde.No, enumEndPrgExceptionArg, enumAffBoutonContinuerArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);
            }

            return vbArreterServiceSqlServer;
        }

        /// <summary>
        /// Mirror of bArreterServiceSqlServer. The batch starts the engine first and the agent
        /// second, because the agent needs a running engine.
        /// </summary>
        private bool bDemarrerServiceSqlServer(ref StruArg strArgArg, string szInstanceArg, EnumEndPrgException enumEndPrgExceptionArg, EnumAffButtonContinueQuit enumAffBoutonContinuerArg, EnumAffDialogException enumAffDialogExceptionArg)
        {
            var vszPathFileNameBat = string.Empty;

            bool vbDemarrerServiceSqlServer;

            try
            {
                vbDemarrerServiceSqlServer = true;

                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()));
                vszPathFileNameBat = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()) + ClassesDAO.CopyLibraries.szRenvFileTempoBat("StartSQL");

                ClassesDAO.CopyLibraries.DetruireFichierWithTest(vszPathFileNameBat);

                int vlFileLoc;
                vlFileLoc = FileSystem.FreeFile();
                FileSystem.FileOpen(vlFileLoc, vszPathFileNameBat, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);

                //--> on démarre en premier le SQLSERVER
                FileSystem.PrintLine(vlFileLoc, "Net start \"" + szRenvServiceNameForSqlServer(szInstanceArg, false) + "\"");
                
                //--> ensuite on démarre le SQLAgent
                FileSystem.PrintLine(vlFileLoc, "Net start \"" + szRenvServiceNameForSqlServer(szInstanceArg, true) + "\"");
                
                FileSystem.FileClose(vlFileLoc);

                vszPathFileNameBat = ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(vszPathFileNameBat);
                ClassesDAO.CopyLibraries.ShellProcessusOther("", vszPathFileNameBat, "", true, true, true);
                ClassesDAO.CopyLibraries.DetruireFichierWithTest(vszPathFileNameBat);
            }
            catch (Exception Ex)
            {
                vbDemarrerServiceSqlServer = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    Ex, "bDemarrerServiceSqlServer", vszPathFileNameBat,
                    EnumWithArgLineCmde.No, enumEndPrgExceptionArg, enumAffBoutonContinuerArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);
            }

            return vbDemarrerServiceSqlServer;
        }

        //
        //  filrouge    :
        //  methode     :
        //  crée        : 06-février-2012
        //  modifié     :
        //  description : Permet d'arrêter les 2 services SQlServer et SQLAGENT relatif à l'insance
        //
        public bool bArreterServiceSqlServerWithStruCreateDatabase(ref StruCreateDatabase strCreateDatabaseArg, EnumEndPrgException enumEndPrgExceptionArg, EnumAffButtonContinueQuit enumAffBoutonContinuerArg, EnumAffDialogException enumAffDialogExceptionArg)
        {
            bool vbArreterServiceSqlServerWithStruCreateDatabase;

            bool bStartedSqlAgentService = false;
            bool bStartedSqlllServerService = false;

            // Before Windows 8 or Server 2012 the batch route is used. On later systems
            // bStopServiceNet stops the agent and, only if that succeeded, the engine. The two
            // bStarted flags are filled by that helper and not read here.
            if (!ClassesDAO.Library.bVersionOSIsWindows8Or2012OrLater())
            {
                vbArreterServiceSqlServerWithStruCreateDatabase = bArreterServiceSqlServer(ref strCreateDatabaseArg.strArg, strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm, enumEndPrgExceptionArg, enumAffBoutonContinuerArg, enumAffDialogExceptionArg);
            }
            else
            {
                vbArreterServiceSqlServerWithStruCreateDatabase = ClassesDAO.Library.bStopServiceNet(ref strCreateDatabaseArg.strArg, szRenvServiceNameForSqlServer(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm, true), ref bStartedSqlAgentService, false, enumEndPrgExceptionArg, enumAffBoutonContinuerArg, enumAffDialogExceptionArg);

                if (vbArreterServiceSqlServerWithStruCreateDatabase) vbArreterServiceSqlServerWithStruCreateDatabase = ClassesDAO.Library.bStopServiceNet(ref strCreateDatabaseArg.strArg, szRenvServiceNameForSqlServer(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm, false), ref bStartedSqlllServerService, false, enumEndPrgExceptionArg, enumAffBoutonContinuerArg, enumAffDialogExceptionArg);
            }

            return vbArreterServiceSqlServerWithStruCreateDatabase;
        }

        //
        //  filrouge    :
        //  methode     :
        //  crée        : 06-février-2012
        //  modifié     :
        //  description : Permet de démarrer les 2 services SQlServer et SQLAGENT relatif à l'insance
        //
        public bool bDemarrerServiceSqlServerWithStruCreateDatabase(ref StruCreateDatabase strCreateDatabaseArg, EnumEndPrgException enumEndPrgExceptionArg, EnumAffButtonContinueQuit enumAffBoutonContinuerArg, EnumAffDialogException enumAffDialogExceptionArg)
        {
            bool vbDemarrerServiceSqlServerWithStruCreateDatabase;

            bool bStartedSqlAgentService = false;
            bool bStartedSqlllServerService = false;

            // Same split by OS version as the stop method. On newer systems the engine starts
            // first and the agent only after an engine start that succeeded, so a failed agent
            // start still fails the whole call.
            if (!ClassesDAO.Library.bVersionOSIsWindows8Or2012OrLater())
            {
                vbDemarrerServiceSqlServerWithStruCreateDatabase = bDemarrerServiceSqlServer(ref strCreateDatabaseArg.strArg, strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm, enumEndPrgExceptionArg, enumAffBoutonContinuerArg, enumAffDialogExceptionArg);
            }
            else
            {
                vbDemarrerServiceSqlServerWithStruCreateDatabase = ClassesDAO.Library.bStartServiceNet(ref strCreateDatabaseArg.strArg, szRenvServiceNameForSqlServer(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm, false), ref bStartedSqlllServerService, false, enumEndPrgExceptionArg, enumAffBoutonContinuerArg, enumAffDialogExceptionArg);

                // on tente de démarrer le service SQLAgent
                if (vbDemarrerServiceSqlServerWithStruCreateDatabase) vbDemarrerServiceSqlServerWithStruCreateDatabase = ClassesDAO.Library.bStartServiceNet(ref strCreateDatabaseArg.strArg, szRenvServiceNameForSqlServer(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm, true), ref bStartedSqlAgentService, false, enumEndPrgExceptionArg, enumAffBoutonContinuerArg, enumAffDialogExceptionArg);
            }

            return vbDemarrerServiceSqlServerWithStruCreateDatabase;
        }

        // ReSharper disable once InconsistentNaming
        private bool bDropDataBaseGestionCabinet(ref StruCreateDatabase strCreateDatabaseArg)
        {
            string vszSQL = string.Empty;

            try
            {
                bool vbDropDataBaseGestionCabinet;

                // Drops the GI database and its files. The folder of the current data file is read
                // first and created if missing. If master cannot be opened, the services are
                // started. sa's default database is then set to master, the base is switched to
                // single user, dropped, and its files deleted. When single-user mode cannot be
                // set, the drop is skipped and false is returned.
                string szPathFileNameBaseSql = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(ClassesDAO.LibraryBdd.szRechPathFileNameBaseSqlGI(strCreateDatabaseArg.strArg));
                ClassesDAO.CopyLibraries.CreerRepertoire(szPathFileNameBaseSql);

                vbDropDataBaseGestionCabinet = true;

                //--> si on ne peut pas se connecter, on démarre les services
                if (!ClassesDAO.MajStruBase04.bTesterOuvrirBaseMasterWithADO(ref strCreateDatabaseArg))
                {
                    vbDropDataBaseGestionCabinet = bDemarrerServiceSqlServerWithStruCreateDatabase(ref strCreateDatabaseArg, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.No);
                }
                
                if (vbDropDataBaseGestionCabinet)
                {
                    //--> l'utilisateur doit être en mode dbo sur la base master pour lancer le DROP de la base GI
                    ClassesDAO.MajStruBase03.SetDefaultDbUserSaToMaster(ref strCreateDatabaseArg);
                    
                    // The drop is issued through a master connection, because SQL Server refuses
                    // to drop a database that the issuing connection is using.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 2, EnumBaseOpened.BaseMaster, EnumAffDialogException.No, EnumEndPrgException.No);

                    //--> On essai de fermer la base si elle est ouverte
                    if (ClassesDAO.MajStruBase08.bSetDataBaseGestionCabinetOnSingleUser(ref strCreateDatabaseArg, EnumAffDialogException.No))
                    {
                        // il ne faut jmais tenter de dropper la base gestion cabinet si elle est utilisée! l'action de dropper se termine systématiquement sur une erreur avec!
                        vszSQL = "DROP DATABASE [" + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm).Replace("]", "]]") + "]";

                        // The name is bracket-quoted with each ] doubled, so a base named a]b
                        // becomes [a]]b].
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSQL, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                    }
                    else
                    {
                        vbDropDataBaseGestionCabinet = false;
                    }
                }

                // Files are deleted from the folder read at the start, and only when the drop
                // sequence reported success.
                if (vbDropDataBaseGestionCabinet)
                {
                    //--> On supprime les fichiers existants
                    SupprimerFichiersDatabaseSql(ref strCreateDatabaseArg, ref szPathFileNameBaseSql);
                }

                return vbDropDataBaseGestionCabinet;
            }
            catch (Exception Ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bDropDataBaseGestionCabinet", vszSQL, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
            finally
            {
                //-->  On ferme BaseGi
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Computes szPathFileNameFileBakGlobalBases2000, the shared template backup, as the global
        /// SQL Server bases folder + szSubFolderForGiBak + GI.bak, and creates that folder. The
        /// path stays empty when the engine version reads as 0; callers test for that and then skip
        /// both copy directions.
        /// </summary>
        private void RechPathFileNameGiBakGlobalBases2000(ref StruCreateDatabase strCreateDatabaseArg)
        {
            string vszPathGlobalBases2000BasesSqlServer;
            
            strCreateDatabaseArg.szPathFileNameFileBakGlobalBases2000 = "";

            ClassesDAO.LibraryBdd.RenvNoVersionBaseSqlServerADODB(ref strCreateDatabaseArg);

            if (strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer > 0)
            {
                vszPathGlobalBases2000BasesSqlServer = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathGlobalBases2000BasesSqlServer());

                vszPathGlobalBases2000BasesSqlServer += ClassesDAO.CopyLibrary.szRajouteAntiBarre(strCreateDatabaseArg.szSubFolderForGiBak);
                
                ClassesDAO.CopyLibraries.CreerRepertoire(vszPathGlobalBases2000BasesSqlServer);

                strCreateDatabaseArg.szPathFileNameFileBakGlobalBases2000 = ClassesDAO.CopyLibrary.szRajouteAntiBarre(vszPathGlobalBases2000BasesSqlServer) + "GI.bak";
            }
        }

        /// <summary>
        /// Publishes the GI.bak found in the database folder as the shared template, for later
        /// calls to bCopierFileBakVideDansData to restore from. Nothing is copied when no template
        /// path can be computed or the local GI.bak is absent. Errors are only logged.
        /// </summary>
        private void CopierNewBaseVideBakOnGlobalBases2000(ref StruCreateDatabase strCreateDatabaseArg, ref string szPathDatabaseGIArg)
        {
            try
            {
                string szResultat;

                szResultat = "Copie de la base créée dans global/bases/2000/BasesSqlServer/????" + "\r\n";
                szResultat += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);

                ArgumentsDAO.AffCompteurInFrmMain01(szResultat);

                RechPathFileNameGiBakGlobalBases2000(ref strCreateDatabaseArg);
                if (ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.szPathFileNameFileBakGlobalBases2000) != "")
                {
                    strCreateDatabaseArg.szPathFileNameFileBakBackup = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathDatabaseGIArg) + "GI.bak";

                    //--> l'utilisateur doit être en mode dbo sur la base master
                    ClassesDAO.MajStruBase03.SetDefaultDbUserSaToMaster(ref strCreateDatabaseArg);

                    // The local GI.bak is expected in szPathDatabaseGIArg; it is not produced
                    // here.
                    if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strCreateDatabaseArg.szPathFileNameFileBakBackup, EnumAffDialogException.Yes))
                    {
                        Microsoft.VisualBasic.FileSystem.FileCopy(strCreateDatabaseArg.szPathFileNameFileBakBackup, strCreateDatabaseArg.szPathFileNameFileBakGlobalBases2000);
                    }

                }
            }
            catch (Exception Ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "CopierNewBaseVideBakOnGlobalBases2000", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Returns the largest vrsGuid in the Version table as text, or empty when the table has no
        /// row or an error occurs. bTesterRazStruBaseAvantMajStructure keeps this value across a
        /// drop and recreate so it can write it back.
        /// </summary>
        private string szRenvVrsGuidBasePortable(ref StruCreateDatabase strCreateDatabaseArg)
        {
            string vszRenvVrsGuidBasePortable;

            var vtRstDatasLoc = new ADODB.RecordsetClass();

            string szSQLLoc = string.Empty;

            try
            {
                vszRenvVrsGuidBasePortable = "";

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                // MAX returns one row even on an empty table, with a null value that szNullVide
                // turns into an empty string.
                szSQLLoc = "Select Max(vrsGuid) As vrsGuid From Version";
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(vtRstDatasLoc, szSQLLoc, strCreateDatabaseArg.strArg);
                if (vtRstDatasLoc.RecordCount > 0)
                {
                    vtRstDatasLoc.MoveFirst();
                    vszRenvVrsGuidBasePortable = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(vtRstDatasLoc, "vrsGuid"));
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(vtRstDatasLoc);
            }
            catch (Exception Ex)
            {
                vszRenvVrsGuidBasePortable = "";
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "szRenvVrsGuidBasePortable", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                //-->  On ferme BaseGi
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }

            return vszRenvVrsGuidBasePortable;
        }

        /// <summary>
        /// Wipes a portable base's content when bTesterEffacerContenuBaseAvantMajStructure asks for
        /// it. If procEESynchroSupprimerContenuBasePortableWithVB exists, it is run with the user
        /// id. Otherwise the base is rebuilt: vrsGuid is saved, the base is dropped, recreated
        /// through bCreateAttachBaseGestionCabinet, auto-shrink is switched on, this check runs
        /// again, and the GUID is written back to every Version row. When no wipe is needed the
        /// base is left untouched and true is returned.
        /// </summary>
        private bool bTesterRazStruBaseAvantMajStructure(ref StruCreateDatabase strCreateDatabaseArg)
        {
            string vszSQL = string.Empty;

            try
            {
                bool vbTesterRazStruBaseAvantMajStructure;

                vbTesterRazStruBaseAvantMajStructure = true;

                vbTesterRazStruBaseAvantMajStructure = bTesterEffacerContenuBaseAvantMajStructure(ref strCreateDatabaseArg);

                if (vbTesterRazStruBaseAvantMajStructure && strCreateDatabaseArg.bEffacerContenuBaseAvantMajStructure)
                {
                    if (ClassesDAO.LibraryBdd.bRechStoredProcedureInSqlServerDatabaseGI(ref strCreateDatabaseArg.strArg,
                            "procEESynchroSupprimerContenuBasePortableWithVB"))
                    {
                        //--> On ouvre la base en mode ADO ou ADOredownly
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                        //--> On lance la procédure stockée pour pouvoir supprimer le contenu de la base
                        vszSQL = "EXECUTE procEESynchroSupprimerContenuBasePortableWithVB ";
                        // The user id is the procedure's only argument, passed as a SQL string
                        // literal.
                        vszSQL = vszSQL + ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.strArg.GetUserIdCoalaFrm(), false);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSQL, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                        vszSQL = "";

                    }
                    else
                    {
                        // The GUID and the data folder are read before the drop, because both come
                        // from the base that is about to disappear.
                        var vszVrsGuidBasePortable = szRenvVrsGuidBasePortable(ref strCreateDatabaseArg);
                        var szPathFileNameBaseSql = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(ClassesDAO.LibraryBdd.szRechPathFileNameBaseSqlGI(strCreateDatabaseArg.strArg));
                        // An empty folder means the data file location is unknown. The rebuild is
                        // then skipped and the method still returns true.
                        if (szPathFileNameBaseSql != "")
                        {
                            //--> On supprime la base si elle existe
                            vbTesterRazStruBaseAvantMajStructure = bDropDataBaseGestionCabinet(ref strCreateDatabaseArg);

                            //--> On recrée la base détachée
                            if (vbTesterRazStruBaseAvantMajStructure) vbTesterRazStruBaseAvantMajStructure = bCreateAttachBaseGestionCabinet(ref strCreateDatabaseArg, szPathFileNameBaseSql);

                            if (vbTesterRazStruBaseAvantMajStructure) vbTesterRazStruBaseAvantMajStructure = ClassesDAO.MajStruBase06.bActiverAutoShrinkOfSqlServerWithoutDialogBox(ref strCreateDatabaseArg);
                            // The nested call runs the wipe decision again on the recreated base,
                            // before the saved GUID is restored.
                            if (vbTesterRazStruBaseAvantMajStructure) vbTesterRazStruBaseAvantMajStructure = bTesterRazStruBaseAvantMajStructure(ref strCreateDatabaseArg);

                            // On remet le GUID de la base avant la synchro
                            if (vbTesterRazStruBaseAvantMajStructure && vszVrsGuidBasePortable != "")
                            {
                                // The UPDATE has no WHERE clause, so every Version row receives
                                // the saved GUID.
                                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                                
                                vszSQL = "Update Version set vrsGuid = ";
                                vszSQL = vszSQL + ClassesDAO.Library.szRenvChaineSQL(vszVrsGuidBasePortable, false);
                                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSQL, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                            }
                        }
                    }
                }

                return vbTesterRazStruBaseAvantMajStructure;
            }
            catch (Exception Ex)
            {
                var vbTesterRazStruBaseAvantMajStructure = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bTesterRazStruBaseAvantMajStructure", vszSQL, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return vbTesterRazStruBaseAvantMajStructure;
            }
            finally
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Returns true when the shared template GI.bak can be located and has content. With
        /// bWithCopyArg it also copies the template into szPathDatabaseGIArg as GI.bak and records
        /// that copy in szPathFileNameFileBakRestore. With false it is only a probe, which
        /// bCreateAttachBaseGestionCabinet uses to choose between restore and create.
        /// </summary>
        private bool bCopierFileBakVideDansData(ref StruCreateDatabase strCreateDatabaseArg, string szPathDatabaseGIArg, bool bWithCopyArg)
        {
            bool vbCopierFileBakVideDansData;

            try
            {
                vbCopierFileBakVideDansData = false;
                RechPathFileNameGiBakGlobalBases2000(ref strCreateDatabaseArg);
                // Both tests are needed: an empty path means the engine version was unknown, and
                // an empty template is not usable.
                if (ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.szPathFileNameFileBakGlobalBases2000) != "" && ClassesDAO.Library.bTesteExisteFichierTaille(strCreateDatabaseArg.szPathFileNameFileBakGlobalBases2000, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
                {
                    var vszFileNameFileBak = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathDatabaseGIArg) + "GI.bak";

                    vbCopierFileBakVideDansData = true;

                    if (bWithCopyArg)
                    {
                        ClassesDAO.CopyLibraries.CreerRepertoire(szPathDatabaseGIArg);
                        // Any older GI.bak in the data folder is deleted before the copy.
                        ClassesDAO.CopyLibraries.DetruireFichierWithTest(vszFileNameFileBak);

                        Microsoft.VisualBasic.FileSystem.FileCopy(strCreateDatabaseArg.szPathFileNameFileBakGlobalBases2000, vszFileNameFileBak);
                        strCreateDatabaseArg.szPathFileNameFileBakRestore = vszFileNameFileBak;
                    }
                }

                return vbCopierFileBakVideDansData;
            }
            catch (Exception Ex)
            {
                vbCopierFileBakVideDansData = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bCopierFileBakVideDansData", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return vbCopierFileBakVideDansData;
            }
        }

        /// <summary>
        /// Makes sure the Version table has a row, adding one for GestCab with
        /// vrsNoVersionAppliInterne 0 when the table is empty. It then sets vrsBasePortable on
        /// every row from the portable flag. The insert is needed because an UPDATE on an empty
        /// table changes nothing.
        /// </summary>
        private bool bUpdateFieldVrsBasePortable(ref StruCreateDatabase strCreateDatabaseArg)
        {
            bool vbUpdateFieldVrsBasePortable;

            //--> variables locales
            var vtRstDatasLoc = new ADODB.RecordsetClass();   // ReSharper disable once NotAccessedVariable

            string szSQLLoc = string.Empty;

            try
            {
                vbUpdateFieldVrsBasePortable = true;

                //--> On ouvre la base en mode ADO ou ADOredownly
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                

                szSQLLoc = "Select * From Version";
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(vtRstDatasLoc, szSQLLoc, strCreateDatabaseArg.strArg);
                
                if (vtRstDatasLoc.RecordCount == 0)
                {
                    vtRstDatasLoc.AddNew();
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(vtRstDatasLoc, "vrsNomApplication", "GestCab");
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(vtRstDatasLoc, "vrsNoVersionAppliInterne", 0);

                    vtRstDatasLoc.Update();
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(vtRstDatasLoc);

                //--> mis à jour dans la table version
                szSQLLoc = "Update Version Set vrsBasePortable = ";
                // The portable flag is turned into an integer by iRenvIntegerWithBoolean and
                // written as a SQL number.
                szSQLLoc += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm), false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLLoc, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                return vbUpdateFieldVrsBasePortable;
            }
            catch (Exception Ex)
            {
                vbUpdateFieldVrsBasePortable = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bUpdateFieldVrsBasePortable", szSQLLoc, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return vbUpdateFieldVrsBasePortable;
            }
            finally
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
        }


        /// <summary>
        /// Runs procGIMajTableVersionAfterCreateAttache on the GI base.
        /// bCreateAttachBaseGestionCabinet calls it only for a base restored from the template
        /// backup.
        /// </summary>
        private bool bUpdateFieldVrsGuid(ref StruCreateDatabase strCreateDatabaseArg)
        {
            string szSQLLoc = string.Empty;

            try
            {
                bool vbUpdateFieldVrsGuid;

                vbUpdateFieldVrsGuid = true;

                //--> On ouvre la base en mode ADO ou ADOredownly
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                szSQLLoc = "EXECUTE procGIMajTableVersionAfterCreateAttache";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLLoc, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);

                return vbUpdateFieldVrsGuid;
            }
            catch (Exception Ex)
            {
                bool vbUpdateFieldVrsGuid = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bUpdateFieldVrsGuid", szSQLLoc, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return vbUpdateFieldVrsGuid;
            }
        }

        //
        //  filrouge    : Importdossierautreposte
        //  methode     : bUpdateFieldVrsNoVersionAppliInterne
        //  crée        : 08/12/2008
        //  modifié     :
        //  description : Met à 0 le champs vrsNoVersionAppliInterne dans
        //              : la table version si la base n'est pas portable.
        //

        private bool bUpdateFieldVrsNoVersionAppliInterne(ref StruCreateDatabase strCreateDatabaseArg)
        {
            bool vbUpdateFieldVrsNoVersionAppliInterne;

            string szSQLLoc = string.Empty;

            try
            {
                vbUpdateFieldVrsNoVersionAppliInterne = true;

                // Only non-portable bases are reset. On a portable base the method returns true
                // without opening a connection.
                if (!strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                {
                    //--> On ouvre la base en mode ADO ou ADOredownly
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                    szSQLLoc = "EXECUTE procGIRazFieldVrsNoVersionAppliInterne";
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLLoc, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
                }

                return vbUpdateFieldVrsNoVersionAppliInterne;
            }
            catch (Exception Ex)
            {
                vbUpdateFieldVrsNoVersionAppliInterne = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bUpdateFieldVrsNoVersionAppliInterne", szSQLLoc, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return vbUpdateFieldVrsNoVersionAppliInterne;
            }
        }

        //
        //  filrouge    : bVersionBase
        //  methode     : SetbViewesAMettreAJourOnBdd
        //  crée        : 20/07/2011
        //  modifié     : 
        //  description : On lit un champ abandonné contenant un paramètre (Par exemple : MAJ Version base SQL Server)
        //              : Cela permet de l'exploiter comme on veut (Par exemple : MAJ Viewes)
        //
        public void SetbViewesAMettreAJourOnBdd(ref StruCreateDatabase strCreateDatabaseArg)
        {
            // Sets bViewesAMettreAJourOnBdd when NumAutoUser01 reports the CHGT_VERSION_FINLIB
            // flag, called with 1 and true. This method only sets the flag;
            // bRealiserMajStructureBaseSqlServerViewes clears it after its pass.
            var vClaNumAutoUser = new NumAutoUser01(ArgumentsDAO, ClassesDAO);
            if (vClaNumAutoUser.bGetFlagNauFieldSupprimeOnBdd(ref strCreateDatabaseArg.strArg, "CHGT_VERSION_FINLIB", 1, true))
            {
                strCreateDatabaseArg.bViewesAMettreAJourOnBdd = true;
            }
        }

        //
        //  filrouge    : VerificationVersionBases
        //  methode     : bChgtVersionMajViewesOnBdd
        //  crée        : 09/07/2009
        //  modifié     : 
        //  description : Changement de la version de la base finlib ou finlibgestcab ...
        //              : Pour la base de gestion de cabinet, le no de version est renseigné par le fichier 
        //              : txt de mise à jour de la structure de la base mais comme il se peut qu'il n'est rien
        //              : à changer, on met à jours le no de version ...
        //
        public bool bChgtVersionMajViewesOnBdd(ref StruCreateDatabase strCreateDatabaseArg)
        {
            // Runs the view scripts with forcing only when a version change has marked them, so
            // every view version is rerun. Otherwise it returns true at once.
            bool vbChgtVersionMajViewesOnBdd = true;
            
            if (strCreateDatabaseArg.bViewesAMettreAJourOnBdd)
            {
                if (!this.bRealiserMajStructureBaseSqlServerViewes(ref strCreateDatabaseArg, true))
                {
                    vbChgtVersionMajViewesOnBdd = false;
                }
            }

            return vbChgtVersionMajViewesOnBdd;
        }

        /// <summary>
        /// Raises a portable base's application version to the maximum known by ClsVersionsBaseSql,
        /// for FinLIB or GestCab according to bGestionCabinetArg, which also sets
        /// szVrsNomApplication. Non-portable bases, and portable ones already at the maximum, are
        /// left alone. The change is one stored procedure call, followed by marking the views and,
        /// for Express without auto-shrink, a wait.
        /// </summary>
        private bool bChangementVersionOnBasePortable(ref StruCreateDatabase strCreateDatabaseArg, bool bGestionCabinetArg)
        {
            bool vbChangementVersionOnBasePortable;

            try
            {
                var vclsVersionsBaseSql = new ClsVersionsBaseSql(ArgumentsDAO, ClassesDAO);

                vclsVersionsBaseSql.LoadVersionsBaseSql();

                int vlNoVersionMaxFinLIB; 
                if (bGestionCabinetArg)
                {
                    vlNoVersionMaxFinLIB = ClassesDAO.CopyLibrary.lNullZero(vclsVersionsBaseSql.NoVersionMaxGestCab);
                    strCreateDatabaseArg.szVrsNomApplication = "GestCab";
                }
                else
                {
                    vlNoVersionMaxFinLIB = ClassesDAO.CopyLibrary.lNullZero(vclsVersionsBaseSql.NoVersionMaxFinLIB);
                    strCreateDatabaseArg.szVrsNomApplication = "FinLIB";
                }

                int? vlNoVersionMax = vlNoVersionMaxFinLIB;
                vbChangementVersionOnBasePortable = true;
                string szSQLLoc;

                //--> On commence par faire la MAJ sur les bases portables car sinon ce n'est pas un vrai changement de version ...
                if (strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                {
                    ClassesDAO.MajStruBase04.RechNoVersionAppliInterneSqlServer(ref strCreateDatabaseArg);
                    var vlVrsNoVersionAppliInterne = ClassesDAO.CopyLibrary.lNullZero(strCreateDatabaseArg.lVrsNoVersionAppliInterne);
                    // Example: a portable base at 41 with a known maximum of 43 gets one procedure
                    // call with 43 as its target. A base at 43, or any non-portable base, gets
                    // none.
                    if (vlVrsNoVersionAppliInterne < vlNoVersionMax)
                    {
                        //--> On ouvre la base en mode ADO ou ADOredownly
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                        //--> on prépare la table des variable du numéro automatique pour le changement de version
                        var vClaNumAutoUser = new NumAutoUser01(ArgumentsDAO, ClassesDAO);
                        vClaNumAutoUser.PrepareNumAutoUser(ref strCreateDatabaseArg.strArg, "CHGT_VERSION_FINLIB", false);

                        //--> On affiche la progression
                        string szResultat = "Changement de version de la base portable en cours" + "\r\n";
                        szResultat += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                        ArgumentsDAO.AffCompteurInFrmMain01(szResultat);

                        //--> On vient de modifier une structure de base, il faut faire le changement de version
                        
                        szSQLLoc = "EXECUTE procGIChangementVersionBaseFinLIBFinGestCabBoucler ";
                        // Arguments in order: user id, the counter key CHGT_VERSION_FINLIB
                        // prepared just above by PrepareNumAutoUser, the number of money decimals,
                        // the target version, and the GestCab flag as an integer.
                        szSQLLoc += ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.strArg.GetUserIdCoalaFrm(), true);
                        szSQLLoc += ClassesDAO.Library.szRenvChaineSQL("CHGT_VERSION_FINLIB", true);
                        szSQLLoc += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true); // necessaire aussi pour nouveau tronc commun base portable
                        szSQLLoc += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoVersionMax, true);
                        szSQLLoc += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bGestionCabinetArg), false);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLLoc, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                        //--> On met à jour les viewes
                        this.SetbViewesAMettreAJourOnBdd(ref strCreateDatabaseArg);
                        
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);

                        // The wait applies only to an Express server without auto-shrink, the same
                        // condition the per-file after-step uses.
                        if ((!strCreateDatabaseArg.bBaseInAutoShrinkOneBase) && strCreateDatabaseArg.bBaseInExpressEditionOneBase) ClassesDAO.MajStruBase06.Wait12SecondsAfterForStruBase(ref strCreateDatabaseArg);
                    }
                } // If (strCreateDatabaseArg.bMajStructureBasePortableFrm Then

                return vbChangementVersionOnBasePortable;
            }
            catch (Exception Ex)
            {
                vbChangementVersionOnBasePortable = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bChangementVersionOnBasePortable", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return vbChangementVersionOnBasePortable;
            }
        }

        //
        //  filrouge    : Importdossierautreposte
        //  methode     : bCreateDatabaseSqlServer
        //  crée        : 15/01/2008
        //  modifié     : 
        //  description : On crée la base de données si elle n'existe pas
        //
        private bool bCreateDatabaseSqlServer(ref StruCreateDatabase strCreateDatabaseArg, ref string szPathDatabaseGIArg)
        {
            string szSqlLoc = string.Empty;

            try
            {
                bool vbCreateDatabaseSqlServer;

                // Creates an empty GI base through master. The folder is created and old files of
                // the same names are deleted. CREATE DATABASE then places the data file (logical
                // name GI_Data) and the log (GI_log) in szPathDatabaseGIArg with collation
                // French_CI_AS. The connection is closed in finally.
                var szPathFileNameGiMdf = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathDatabaseGIArg) + ClassesDAO.LibraryBdd.szRenvFileNameGiMdfWithStruSqlSvr(ref strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr);
                var szPathFileNameGiLdf = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathDatabaseGIArg) + ClassesDAO.LibraryBdd.szRenvFileNameGiLogLdfWithStruSqlSvr(ref strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr);

                vbCreateDatabaseSqlServer = true;

                ClassesDAO.CopyLibraries.CreerRepertoire(szPathDatabaseGIArg);


                //--> on efface d'abord les fichiers existants
                SupprimerFichiersDatabaseSql(ref strCreateDatabaseArg, ref szPathDatabaseGIArg);

                //--> on crée la base GI
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 2, EnumBaseOpened.BaseMaster, EnumAffDialogException.No, EnumEndPrgException.No);

                // The database name is bracket-quoted with ] doubled. Both file paths go through
                // szRenvChaineSQL as string literals.
                szSqlLoc = "Create Database [" + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm).Replace("]", "]]") + "]" + "\r\n";
                szSqlLoc = szSqlLoc + "ON (NAME=GI_Data" + ", FILENAME=" + ClassesDAO.Library.szRenvChaineSQL(szPathFileNameGiMdf, false) + ")" + "\r\n";
                szSqlLoc = szSqlLoc + "LOG ON (NAME=GI_log" + ", FILENAME=" + ClassesDAO.Library.szRenvChaineSQL(szPathFileNameGiLdf, false) + ")" + "\r\n";
                szSqlLoc = szSqlLoc + "COLLATE French_CI_AS" + "\r\n";

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlLoc, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                return vbCreateDatabaseSqlServer;
            }
            catch (Exception Ex)
            {
                var vbCreateDatabaseSqlServer = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bCreateDatabaseSqlServer", szSqlLoc, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return vbCreateDatabaseSqlServer;
            }
            finally
            {
                //-->  On ferme BaseGi
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Copies the template GI.bak into the data folder, creates an empty base, restores the
        /// backup over it, then deletes the copied backup whatever the restore returned. A missing
        /// template, failed create or failed restore returns false. An exception is reported with
        /// the end-program and dialog options set to Yes, unlike the other methods here.
        /// </summary>
        private bool bCreateAndRestoreDatabaseSqlServer(ref StruCreateDatabase strCreateDatabaseArg, ref string szPathDatabaseGIArg)
        {
            try
            {
                bool vbCreateAndRestoreDatabaseSqlServer;

                vbCreateAndRestoreDatabaseSqlServer = true;

                vbCreateAndRestoreDatabaseSqlServer = bCopierFileBakVideDansData(ref strCreateDatabaseArg, szPathDatabaseGIArg, true);
                if (vbCreateAndRestoreDatabaseSqlServer) vbCreateAndRestoreDatabaseSqlServer = bCreateDatabaseSqlServer(ref strCreateDatabaseArg, ref szPathDatabaseGIArg);

                if (vbCreateAndRestoreDatabaseSqlServer)
                {
                    vbCreateAndRestoreDatabaseSqlServer = ClassesDAO.MajStruBase08.bRestoreDataBaseSqlServerForRestore(ref strCreateDatabaseArg, EnumAffDialogException.Yes, false);
                    ClassesDAO.CopyLibraries.DetruireFichierWithTest(strCreateDatabaseArg.szPathFileNameFileBakRestore);
                }

                return vbCreateAndRestoreDatabaseSqlServer;
            }
            catch (Exception Ex)
            {
                var vbCreateAndRestoreDatabaseSqlServer = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bCreateAndRestoreDatabaseSqlServer", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return vbCreateAndRestoreDatabaseSqlServer;
            }
        }

        //
        //  filrouge    : InstallInstanceServeurSqlServer
        //  methode     : CorrigerGuidInProductionForMajStructureBase
        //  crée        : 28/08/2012
        //  modifié     :
        //  description : Mise à jours des guids
        //
        private void CorrigerGuidInProductionForMajStructureBase(ref StruCreateDatabase strCreateDatabaseArg)
        {
            // Shows progress, then has CorrigerGUID01 correct the Production rows' GUIDs in
            // batches. Nothing is returned to check.
            string szResultat = "Travail sur la table Production... " + "\r\n";
            szResultat += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
            ArgumentsDAO.AffCompteurInFrmMain01(szResultat);

            ClassesDAO.CorrigerGUID01.LancerCorrigerGUIDLignesProductionParPaquet(strCreateDatabaseArg.strArg, strCreateDatabaseArg.strArgs, true);
        }

        /// <summary>
        /// Returns true only for a non-portable base configured with another database name on a SQL
        /// Server machine other than this computer, names compared ignoring case.
        /// bCreateAttachBaseGestionCabinet then creates an empty base instead of restoring the
        /// template, and does not publish a new template.
        /// </summary>
        private bool bTesterIfMultiBaseAndIfSqlServerSqlDedieThenCreateDatabaseOnly(ref StruCreateDatabase strCreateDatabaseArg)
        {
            bool bTesterIfMultiBaseAndIfSqlServerSqlDedieThenCreateDatabaseOnly;

            if (strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm || !strCreateDatabaseArg.strArg.strArgConst.bOtherDataBaseNameSqlFrm)
            {
                bTesterIfMultiBaseAndIfSqlServerSqlDedieThenCreateDatabaseOnly = false;
            }
            else
            {
                if (
                    Strings.UCase(ClassesDAO.Library.szGetComputerNameOnRegistryDatabase()) != Strings.UCase(strCreateDatabaseArg.strIdentInstanceSqlSvr.szNamePCSqlServer))
                {
                    bTesterIfMultiBaseAndIfSqlServerSqlDedieThenCreateDatabaseOnly = true;
                }
                else
                {
                    bTesterIfMultiBaseAndIfSqlServerSqlDedieThenCreateDatabaseOnly = false;
                }
            }

            return bTesterIfMultiBaseAndIfSqlServerSqlDedieThenCreateDatabaseOnly;
        }

        //
        //  filrouge    : Importdossierautreposte
        //  methode     : fctLicenceCoModifStructBases fctImportNetOdbcDataSocial
        //  crée        : 18/11/2007
        //  modifié     :
        //  description : On crée la base de données si elle n'existe pas avec attachement de la base dans sqlserver
        //              : Si la version SqlServer correspond à la version 32 bits par rapport à la version 64 bits, 
        //              : on fait un bCreateAndRestoreDatabaseSqlServer

        //              : Sauvegarde si la base existe déjà de la structure pour savoir si
        //              : l'on doit changer la version :
        //              :  - renseigner  vrsNoVersionMajorMinorMoteurBaseSqlServer à la creation
        //              :  - execution procGIChgtVersionAfterAttacheOrPortable si version <> vrsNoVersionMajorMinorMoteurBaseSqlServer
        //              : Appeller une fois à la création d'une nouvelle base GI (soit depuis le BO ou une Install Server)
        //              : Appeller 1000 fois pour le changement de version des bases portables si version <> vrsNoVersionMajorMinorMoteurBaseSqlServer
        //              : Et toujours appelé autrement bRealiserMajStructureBaseSqlServer est Appelé 2000 fois quand on met
        //              : à jours la structure d'une base GI
        //
        public bool bCreateAttachBaseGestionCabinet(ref StruCreateDatabase strCreateDatabaseArg, string szPathDatabaseGIArg)
        {
            bool vbCreateAttachBaseGestionCabinet;

            try
            {
                // Creates the GI base and brings it up to date. The first block chooses between
                // restoring the template and creating an empty base. The later steps run in this
                // order: engine version, Windows user, structure update, vrsBasePortable, GUID
                // after restore, version changes after create, views, vrsNoVersionAppliInterne,
                // template publication, FinLIB version change and Production GUIDs. Each step runs
                // only if all earlier ones succeeded.
                vbCreateAttachBaseGestionCabinet = true;

                bool bCreateDatabaseSqlServerLoc = false;
                bool bCreateAndRestoreDatabaseSqlServerLoc = false;

                bool bCopierFileBakVideDansDataLoc = true;

                // With attach requested: no usable template leads to create; a template on a local
                // or portable server leads to restore; a template on a remote dedicated server
                // leads to create without publishing. Without attach: create and publish. Example:
                // a server install against a remote SQL machine with a template present takes the
                // third case.
                if (strCreateDatabaseArg.EnumCreateBaseWithAttachDb == EnumCreateBaseWithAttachDb.Yes)
                {
                    if (!bCopierFileBakVideDansData(ref strCreateDatabaseArg, szPathDatabaseGIArg, false))
                    {
                        bCreateDatabaseSqlServerLoc = true;
                    }
                    else
                    {
                        if (!bTesterIfMultiBaseAndIfSqlServerSqlDedieThenCreateDatabaseOnly(ref strCreateDatabaseArg))
                        {
                            bCreateAndRestoreDatabaseSqlServerLoc = true;
                        }
                        else
                        {
                            bCreateDatabaseSqlServerLoc = true;
                            bCopierFileBakVideDansDataLoc = false;
                        }
                    }
                }
                else
                {
                    bCreateDatabaseSqlServerLoc = true;
                    bCopierFileBakVideDansDataLoc = true;
                }

                if (vbCreateAttachBaseGestionCabinet)
                {
                    if (bCreateAndRestoreDatabaseSqlServerLoc)
                    {
                        vbCreateAttachBaseGestionCabinet = bCreateAndRestoreDatabaseSqlServer(ref strCreateDatabaseArg, ref szPathDatabaseGIArg);
                        // A failed restore falls back to an empty create, after
                        // bDropDatabaseGIForCreateDatabase removes what the restore left. A
                        // restore that succeeds but leaves no base that can be found also falls
                        // back, without that drop.
                        if (!vbCreateAttachBaseGestionCabinet)
                        {
                            bCreateDatabaseSqlServerLoc = true;
                            bCreateAndRestoreDatabaseSqlServerLoc = false;

                            //--> S'il faut supprimer l'ancienne base pour repartir dnas une new
                            ClassesDAO.MajStruBase04.bDropDatabaseGIForCreateDatabase(ref strCreateDatabaseArg);
                        }
                        else
                        {
                            // Contrôle de l'existance de la base après la restauration
                            vbCreateAttachBaseGestionCabinet = ClassesDAO.LibraryBdd.bTesterBaseGIExisteOnSqlServerADODB(strCreateDatabaseArg.strArg);
                            if (!vbCreateAttachBaseGestionCabinet)
                            {
                                bCreateDatabaseSqlServerLoc = true;
                                bCreateAndRestoreDatabaseSqlServerLoc = false;
                            }
                        }
                    }

                    if (bCreateDatabaseSqlServerLoc)
                    {
                        vbCreateAttachBaseGestionCabinet = bCreateDatabaseSqlServer(ref strCreateDatabaseArg, ref szPathDatabaseGIArg);
                    }
                }

                if (vbCreateAttachBaseGestionCabinet)
                {
                    // The engine's major and minor version is recorded once the base exists, for
                    // the version steps that follow.
                    strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.LibraryBdd.lfRechNoVersionMajorMinorMoteurBaseSqlServer(ref strCreateDatabaseArg.strArg));
                }

                //--> Création de l'utilisateur pour les bases SqlServer si elles ne sont pas des portables
                if (vbCreateAttachBaseGestionCabinet && !strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm && strCreateDatabaseArg.strArg.strArgConst.bOtherDataBaseNameSqlFrm)
                {
                    // The current Windows domain and user are registered on the server only for
                    // non-portable bases that use another database name.
                    vbCreateAttachBaseGestionCabinet = ClassesDAO.MajStruBase08.bEnregUserWindowsOnSqlServerForBO(ref strCreateDatabaseArg, Environment.UserDomainName, Environment.UserName);
                }

                //--> Mis ici et non dans cette fonction bRealiserMajStructureBaseSqlServer pour 
                //--> ne pas écraser la version à chaque fois que l'on met à jours la base
                if (vbCreateAttachBaseGestionCabinet)
                {
                    // bChgtVersionArg false keeps bRealiserMajStructureBaseSqlServer from running
                    // the version change itself; the create-only version steps come below.
                    vbCreateAttachBaseGestionCabinet = bRealiserMajStructureBaseSqlServer(ref strCreateDatabaseArg, false);
                }

                if (vbCreateAttachBaseGestionCabinet)
                {
                    vbCreateAttachBaseGestionCabinet = bUpdateFieldVrsBasePortable(ref strCreateDatabaseArg);
                }
                    
                if (vbCreateAttachBaseGestionCabinet)
                {
                    // mis avant le changement de version pour calculer le numéro automatique avant le changement de version
                    if (bCreateAndRestoreDatabaseSqlServerLoc)
                    {
                        // Only a restored base gets procGIMajTableVersionAfterCreateAttache, and
                        // it runs before the version steps.
                        vbCreateAttachBaseGestionCabinet = this.bUpdateFieldVrsGuid(ref strCreateDatabaseArg);
                    }
                }

                if (vbCreateAttachBaseGestionCabinet)
                {
                    if (bCreateDatabaseSqlServerLoc)
                    {
                        // Only a created base, which starts empty, gets the FinLIB and then the
                        // GestCab version change; a restored base skips both.
                        vbCreateAttachBaseGestionCabinet = bChangementVersionOnBasePortable(ref strCreateDatabaseArg, false);    // FinLIB
                    }
                }

                if (vbCreateAttachBaseGestionCabinet)
                {
                    if (bCreateDatabaseSqlServerLoc)
                    {
                        vbCreateAttachBaseGestionCabinet = bChangementVersionOnBasePortable(ref strCreateDatabaseArg, true);    // Gestcab
                    }
                }

                //--> On met à jour les viewes de la base également
                if (vbCreateAttachBaseGestionCabinet)
                {
                    vbCreateAttachBaseGestionCabinet = this.bChgtVersionMajViewesOnBdd(ref strCreateDatabaseArg);
                }

                if (vbCreateAttachBaseGestionCabinet)
                {
                    vbCreateAttachBaseGestionCabinet = this.bUpdateFieldVrsNoVersionAppliInterne(ref strCreateDatabaseArg);
                }

                if (vbCreateAttachBaseGestionCabinet)
                {
                    //--> Mise à jour globale/bases du  dernier backup de la base installée / mis à jour
                    if (bCreateDatabaseSqlServerLoc)
                    {
                        // Only a created base is published as the new template, and not when the
                        // remote dedicated case turned publication off.
                        if (bCopierFileBakVideDansDataLoc) CopierNewBaseVideBakOnGlobalBases2000(ref strCreateDatabaseArg, ref szPathDatabaseGIArg);
                    }
                }

                //--> On lance le changement de version de la base
                if (vbCreateAttachBaseGestionCabinet)
                {
                    // The FinLIB version change runs on every successful path, restored or
                    // created.
                    vbCreateAttachBaseGestionCabinet = ClassesDAO.MajStruBase04.bChgtVersionBaseSqlServerFinLIB(ref strCreateDatabaseArg);
                }

                //--> On met à jours les GUID de la table Production
                if (vbCreateAttachBaseGestionCabinet)
                {
                    this.CorrigerGuidInProductionForMajStructureBase(ref strCreateDatabaseArg);
                }
            }

            catch (Exception Ex)
            {
                vbCreateAttachBaseGestionCabinet = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bCreateAttachBaseGestionCabinet", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }

            return vbCreateAttachBaseGestionCabinet;
        }

        //
        //  filrouge    : ControlesLicenceCoala
        //  methode     : fctVerifMajBaseSqlServerFinLIB
        //  crée        : 21/09/2007
        //  modifié     : 27/09/2005 (Mise à Jours des suppressions)
        //  description : Mise à jour des vues de la base de données sqlserver
        //

        public bool bRealiserMajStructureBaseSqlServerViewes(ref StruCreateDatabase strCreateDatabaseArg, bool bForcerMajStructureArg)
        {
            bool vbRealiserMajStructureBaseSqlServerViewes;

            bool bRefaireMajLibTSQL = false;

            try
            {
                // Runs the view scripts of FinLIB, FinGestCab, FinEE, FinPRIBEREL, FinSDE and BO
                // in that order, stopping at the first failure. bForcerMajStructureArg sets
                // bForcerMajBaseOneFile so each code reruns all its versions; the flag stays set
                // on return and is cleared at the start of bRealiserMajStructureBaseSqlServer.
                // bViewesAMettreAJourOnBdd is cleared even after a failure, but not after an
                // exception.
                vbRealiserMajStructureBaseSqlServerViewes = true;

                //--> On force la mise à jour si demandé
                if (bForcerMajStructureArg)
                {
                    strCreateDatabaseArg.strArg.strTrait.bForcerMajBaseOneFile = true;
                }

                if (vbRealiserMajStructureBaseSqlServerViewes)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "FinLIB", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServerViewes = false;
                    }
                }

                if (vbRealiserMajStructureBaseSqlServerViewes)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "FinGestCab", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServerViewes = false;
                    }
                }

                if (vbRealiserMajStructureBaseSqlServerViewes)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "FinEE", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServerViewes = false;
                    }
                }

                if (vbRealiserMajStructureBaseSqlServerViewes)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "FinPRIBEREL", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServerViewes = false;
                    }
                }

                if (vbRealiserMajStructureBaseSqlServerViewes)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "FinSDE", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServerViewes = false;
                    }
                }

                if (vbRealiserMajStructureBaseSqlServerViewes)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "BO", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServerViewes = false;
                    }
                }

                strCreateDatabaseArg.bViewesAMettreAJourOnBdd = false;
            }
            catch (Exception Ex)
            {
                vbRealiserMajStructureBaseSqlServerViewes = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bRealiserMajStructureBaseSqlServerViewes", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }

            return vbRealiserMajStructureBaseSqlServerViewes;
        }

        //
        //  filrouge    : MigrationSqLSERVERprogramme
        //  methode     : bMajVrsBasePortableForServeur
        //  crée        : 10/03/2013
        //  modifié     :
        //  description :
        // l'appel à bMajVrsBasePortableForServeur n'est plus dans bCreateAttachBaseGestionCabinet, car cette méthode est appelée par
        // d'autres appels à bRealiserMajStructureBaseSqlServer ne nécessitant pas de rétablir la version de type portable s'il était à autre
        // chose que la version de la base installée
        private bool bMajVrsBasePortableForServeur(ref StruCreateDatabase strCreateDatabaseArg)
        {
            var vszSQL = string.Empty;

            bool vbMajVrsBasePortableForServeur = false;

            try
            {
                vbMajVrsBasePortableForServeur = true;

                bool bMajVrsBasePortableForServeurLoc = false;
                // Applies only when the base is used from its own server: the server is not
                // flagged portable, and the name from szNomServeurSQL matches the configured
                // server, ignoring case.
                if ((!strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.bServeurSqlEstPortableFrm) && (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.MajStruBase05.szNomServeurSQL(strCreateDatabaseArg.strArg, true, false, false, false))) == Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm))))
                {
                    bMajVrsBasePortableForServeurLoc = true;
                }
            
                //--> si le champ vrsBasePortable existe en base, on vérifie ce que l'on attend côté serveur si on est sur la machine serveur
                //--> et que le flag bbasePortable est à vrai alors on le passe à 0 ...
                if (bMajVrsBasePortableForServeurLoc)
                {
                    // Failing to test whether the column exists fails the method. A missing
                    // column, or a value that is not portable, is left alone and true is returned.
                    if (!ClassesDAO.MajStruBase06.bRechercherExisteFieldVrsBasePortable(ref strCreateDatabaseArg))
                    {
                        vbMajVrsBasePortableForServeur = false;
                    }
                    else
                    {
                        if (strCreateDatabaseArg.bExisteFieldVrsBasePortable)
                        {
                            //--> On recherche si base SqlServer
                            ClassesDAO.MajStruBase04.RechBasePortableSqlServer(ref strCreateDatabaseArg);

                            // The stored value is read by RechBasePortableSqlServer. When it says
                            // portable, every Version row is set to 0 and the change is logged at
                            // Warning level.
                            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreTo(strCreateDatabaseArg.iVrsBasePortable)))
                            {
                                //--> On ouvre la base en ADO
                                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                                //--> mis à jour dans la table version
                                vszSQL = "Update Version Set vrsBasePortable = ";
                                vszSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);

                                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSQL, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                                //--> On LOG l'opération
                                ClassesDAO.CopyLibraries.logErreur(
                                    "Changement du type de base", vszSQL, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Warning);
                            }
                        }
                    }
                }

                return vbMajVrsBasePortableForServeur;
            }
            catch (Exception Ex)
            {
                vbMajVrsBasePortableForServeur = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bMajVrsBasePortableForServeur", vszSQL, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return vbMajVrsBasePortableForServeur;
            }
            finally
            {
                //-->  On ferme BaseGi
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
        }

        //
        //  filrouge    : MigrationSqLSERVERprogramme
        //  methode     : bRealiserMajStructureBaseSqlServer
        //  crée        : 10/03/2013
        //  modifié     :
        //  description : Mise à jour de la structure de la base de données sqlserver
        //  
        //
        private bool bRealiserMajStructureBaseSqlServer(ref StruCreateDatabase strCreateDatabaseArg, bool bChgtVersionArg)
        {
            try
            {
                bool vbRealiserMajStructureBaseSqlServer;

                bool bRefaireMajLibTSQL = false;

                // Full structure update of an existing GI base. After clearing the flags it checks
                // the base exists, wipes a portable base if required and corrects vrsBasePortable
                // on the server. It then runs LibTSQL, LibTables, LibTSQL again if requested,
                // RadRef, LIB, GestCab, EE, PRIBEREL, SDE, Quartz, Temp, the views, TSQL, FK, and
                // the forced views when a script ran. It closes the three connections and, with
                // bChgtVersionArg, runs the FinLIB and GestCab version changes.
                vbRealiserMajStructureBaseSqlServer = true;

                //--> On réinitialise les indicateurs de mise à jour
                strCreateDatabaseArg.strArg.strTrait.bMajBaseOneFile = false;
                // Both flags are cleared so that an earlier call's forced views or applied files
                // do not leak in. From here on, bMajBaseOneFile means a script ran during this
                // call.
                strCreateDatabaseArg.strArg.strTrait.bForcerMajBaseOneFile = false;

                if (vbRealiserMajStructureBaseSqlServer)
                {
                    if (!ClassesDAO.LibraryBdd.bTesterBaseGIExisteOnSqlServerADODB(strCreateDatabaseArg.strArg))
                    {
                        vbRealiserMajStructureBaseSqlServer = false;
                    }
                }

                //--> fonction spécialisée à n'appeler qu'un fois (si 2 fois on n'efface pas le contenu de la base => on rmplit la base
                //--> avec des doublons avec légères différences il faut encore plus effacer du contenu).
                if (vbRealiserMajStructureBaseSqlServer)
                {
                    // The wipe decision and any rebuild happen before any application script runs.
                    vbRealiserMajStructureBaseSqlServer = this.bTesterRazStruBaseAvantMajStructure(ref strCreateDatabaseArg);
                }

                if (vbRealiserMajStructureBaseSqlServer && !bMajVrsBasePortableForServeur(ref strCreateDatabaseArg))
                {
                    vbRealiserMajStructureBaseSqlServer = false;
                }

                //--> Mise à jour de LibTSql et de TSql
                
                if (vbRealiserMajStructureBaseSqlServer)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "LibTSQL", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServer = false;
                    }
                }

                if (vbRealiserMajStructureBaseSqlServer)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "LibTables", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServer = false;
                    }
                }

                if (vbRealiserMajStructureBaseSqlServer)
                {
                    // The second LibTSQL pass happens only when the first pass met a base without
                    // vrsNomApplication and bMajStructureBaseFrm allows scripts to run.
                    if (bRefaireMajLibTSQL)
                    {
                        if (strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBaseFrm)
                        {
                            if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "LibTSQL", ref bRefaireMajLibTSQL))
                            {
                                vbRealiserMajStructureBaseSqlServer = false;
                            }
                        }
                    }
                }

                if (vbRealiserMajStructureBaseSqlServer)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "RadRef", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServer = false;
                    }
                }

                if (vbRealiserMajStructureBaseSqlServer)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "LIB", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServer = false;
                    }
                }

                if (vbRealiserMajStructureBaseSqlServer)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "GestCab", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServer = false;
                    }
                }

                //--> Mise à jour des autres bases

                if (vbRealiserMajStructureBaseSqlServer)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "EE", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServer = false;
                    }
                }

                if (vbRealiserMajStructureBaseSqlServer)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "PRIBEREL", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServer = false;
                    }
                }

                if (vbRealiserMajStructureBaseSqlServer)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "SDE", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServer = false;
                    }
                }

                if (vbRealiserMajStructureBaseSqlServer)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "Quartz", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServer = false;
                    }
                }

                if (vbRealiserMajStructureBaseSqlServer)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "Temp", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServer = false;
                    }
                }

                // modif sur les vues avant les requêtes
                if (vbRealiserMajStructureBaseSqlServer)
                {
                    if (!bRealiserMajStructureBaseSqlServerViewes(ref strCreateDatabaseArg, false))
                    {
                        vbRealiserMajStructureBaseSqlServer = false;
                    }
                }

                if (vbRealiserMajStructureBaseSqlServer)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "TSQL", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServer = false;
                    }
                }

                //--> la correction doit être apportée également si on n'est pas une base de type "portable"
                // On MAJ FK juste avant pour que cela soit le dernier
                if (vbRealiserMajStructureBaseSqlServer)
                {
                    if (!bMajStructureBaseOneAppli(ref strCreateDatabaseArg, "FK", ref bRefaireMajLibTSQL))
                    {
                        vbRealiserMajStructureBaseSqlServer = false;
                    }
                }

                // si une mise à jour a été passée, on refait les vues
                if (vbRealiserMajStructureBaseSqlServer && strCreateDatabaseArg.strArg.strTrait.bMajBaseOneFile)
                {
                    if (!bRealiserMajStructureBaseSqlServerViewes(ref strCreateDatabaseArg, true))
                    {
                        vbRealiserMajStructureBaseSqlServer = false;
                    }
                }

                //--> On ferme les connexions (ADO, Old et classique)
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
                // The three connection slots are closed whether or not the update succeeded,
                // before the version change opens its own connection.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADOBis(strCreateDatabaseArg.strArg.strTbaSql);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADOTer(strCreateDatabaseArg.strArg.strTbaSql);

                //--> on vient de modifier une structure de base, il faut faire le changement de version
                if (vbRealiserMajStructureBaseSqlServer)
                {
                    if (bChgtVersionArg)
                    {
                        // FinLIB's version change runs before GestCab's, and both change only
                        // portable bases.
                        vbRealiserMajStructureBaseSqlServer = bChangementVersionOnBasePortable(ref strCreateDatabaseArg, false);    // FinLIB
                    }
                }

                if (vbRealiserMajStructureBaseSqlServer)
                {
                    if (bChgtVersionArg)
                    {
                        vbRealiserMajStructureBaseSqlServer = bChangementVersionOnBasePortable(ref strCreateDatabaseArg, true);    // GestCab
                    }
                }

                return vbRealiserMajStructureBaseSqlServer;
            }
            catch (Exception Ex)
            {
                var vbRealiserMajStructureBaseSqlServer = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bRealiserMajStructureBaseSqlServer", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return vbRealiserMajStructureBaseSqlServer;
            }
        }

        /// <summary>
        /// Builds the lock helper for one lock application, with the user id and root path from
        /// strArg and MinutesMaxOldFile set to 4. A new instance is made on each call, so lock and
        /// unlock share only the lock files.
        /// </summary>
        private CalneLia.BillingCore.Database.LockMongoToSql GetLockMongoToSql(ref StruCreateDatabase strCreateDatabaseArg, EnumLockAppli enumLockAppli)
        {
            var vPcFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            return new CalneLia.BillingCore.Database.LockMongoToSql(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR, strCreateDatabaseArg.strArg.GetUserIdCoalaFrm(), strCreateDatabaseArg.strArg.GetPathCoalaRacineFrm(), enumLockAppli)
            {
                MinutesMaxOldFile = 4
            };
        }

        /// <summary>
        /// Deletes the CodeCollaboMajStruBaseSql lock file for this lock application. A failure is
        /// logged and returned as false; bLancerMajStructureBaseSqlServer does not test it.
        /// </summary>
        private bool UnLockMongoToSqlMajStruBase(ref StruCreateDatabase strCreateDatabaseArg, EnumLockAppli enumLockAppli)
        {
            var rep = true;

            try
            {
                //--> Code identifiant unique du Fichier
                GetLockMongoToSql(ref strCreateDatabaseArg, enumLockAppli).DeleteLockFile("CodeCollaboMajStruBaseSql", EnumTypeTraitMongoToSql.MajStruBaseSql);
            }
            catch (Exception ex)
            {
                rep = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "UnLockMongoToSqlMajStruBase", enumLockAppli.ToString(), EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return rep;
        }

        private bool LockMongoToSqlMajStruBase(StruCreateDatabase strCreateDatabaseArg, EnumLockAppli enumLockAppli)
        {
            var rep = true;
            const EnumTypeTraitMongoToSql enumTypeTraitMongoToSql = EnumTypeTraitMongoToSql.MajStruBaseSql;

            try
            {
                // Old lock files are deleted before the wait, so stale files from an interrupted
                // run do not hold this one up.
                CalneLia.BillingCore.Database.LockMongoToSql rhs = GetLockMongoToSql(ref strCreateDatabaseArg, enumLockAppli);

                //--> on supprime systématiquement les vieux fichiers
                rhs.MongoToSqlDeleteOldFiles();

                //--> on doit attendre que le lancement ne soit pas en cours
                var iIntervle = 0;
                rhs.DeleteOldFilesLockBeforeBoucle(enumTypeTraitMongoToSql);
                // BoucleAttente is called with 0 and 240 as its numeric arguments. This method
                // adds its own lock file only when BoucleAttente returns false. Only an exception
                // makes the method return false.
                if (!rhs.BoucleAttente("CodeCollaboMajStruBaseSql", iIntervle, 240, enumTypeTraitMongoToSql))
                {
                    rhs.AddFileMongoToSql("CodeCollaboMajStruBaseSql", enumTypeTraitMongoToSql);
                }
            }
            catch (Exception Ex)
            {
                rep = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "LockMongoToSqlMajStruBase", enumLockAppli.ToString(), EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return rep;
        }

        /// <summary>
        /// Runs both locks at once, for GIExpertsFinLIBSql and MajStruBaseSql, each on its own
        /// task, and waits for both with Task.WaitAll. It returns true only when both succeeded.
        /// rep1 and rep2 are written inside the tasks and read after WaitAll, which makes those
        /// writes visible here. The parameter is taken without ref because the lambdas capture it,
        /// and C# does not allow that for ref parameters.
        /// </summary>
        private Boolean AddAndExcuteTasksLockMongoToSql(StruCreateDatabase strCreateDatabaseArg)
        {
            bool rep1 = false;
            bool rep2 = false;

            var tasks = new System.Collections.Generic.List<Task>();

            //--> Création d'une tache pour MAJ structure base
            tasks.Add(Task.Factory.StartNew(() => rep1 = LockMongoToSqlMajStruBase(strCreateDatabaseArg, EnumLockAppli.GIExpertsFinLIBSql)));

            //--> Création d'une tache pour MAJ structure base
            tasks.Add(Task.Factory.StartNew(() => rep2 = LockMongoToSqlMajStruBase(strCreateDatabaseArg, EnumLockAppli.MajStruBaseSql)));

            ClassesDAO.CopyLibraries.logErreur(string.Format("Début des tests sur existence ou pas du traitement '{0}'", EnumLockAppli.MajStruBaseSql), "AddAndExcuteTasksLockMongoToSql", null, null,
                    EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Warning);

            ClassesDAO.CopyLibraries.logErreur(string.Format("Début des tests sur existence ou pas du traitement '{0}'", EnumLockAppli.GIExpertsFinLIBSql), "AddAndExcuteTasksLockMongoToSql", null, null,
                    EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Warning);

            Task.WaitAll(tasks.ToArray());

            ClassesDAO.CopyLibraries.logErreur(string.Format("Fin des tests sur existence ou pas du traitement '{0}'", EnumLockAppli.MajStruBaseSql), "AddAndExcuteTasksLockMongoToSql", null, null,
                    EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Warning);

            ClassesDAO.CopyLibraries.logErreur(string.Format("Fin des tests sur existence ou pas du traitement '{0}'", EnumLockAppli.GIExpertsFinLIBSql), "AddAndExcuteTasksLockMongoToSql", null, null,
                    EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Warning);

            return rep1 && rep2;
        }

        private void DisplayFrmMain01MajStruBase()
        {
            // The main form is prepared only when ArgumentsDAO allows it: its controls are hidden
            // and the progress text is set.
            if (ArgumentsDAO.CanFrmMain01BeDisplayed())
            {
                ArgumentsDAO.CacherControlesFrmMain01();
                ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour de la structure de la base");
            }
        }

        //
        //  filrouge    : logiciel
        //  methode     : fctLicenceCoMajStructSqlServer
        //  crée        : 22/08/2005
        //  modifié     : 06/01/2008 Mise en tant que fonction pour W2000
        //  description : Mise à jour de la structure de la base de données.
        //  Lancement mis à jour base sql server par les fonction "Ancien Moteur" ou par "Nouvel Moteur".
        //
        //      - FileMaj Donnée à rajouter en Base co_sage/data/E0015311
        //      - GI_SA_Data.Txt et GI_SA_Log.Txt
        //
        //      - FileParam Donnée à rajouter on global/bases
        //      - ParamxxxUsa.Xml
        //
        public bool bLancerMajStructureBaseSqlServer(
            ref StruArg strArgArg,
            ref StruArgs strArgsArg,
            string szPathDataBaseGIArg,
            EnumLockMongoToSql enumLockMongoToSqlArg,
            EnumCreateBaseWithAttachDb enumCreateBaseWithAttachDbArg,
            EnumCorrigerGuidProduction enumCorrigerGuidProductionArg = EnumCorrigerGuidProduction.No,
            EnumChgtVersionFinLIBGestCab enumChgtVersionFinLIBGestCabArg = EnumChgtVersionFinLIBGestCab.No,
            EnumTruncateGiLogLdf enumTruncateGiLogLdfArg = EnumTruncateGiLogLdf.No,
            EnumUpdateCompatibilityLevel enumUpdateCompatibilityLevelArg = EnumUpdateCompatibilityLevel.No,
            EnumUpdateAutoClose enumUpdateAutoCloseArg = EnumUpdateAutoClose.No,
            EnumInitializeHashVersion enumInitializeHashVersionArg = EnumInitializeHashVersion.No)
        {
            // Entry point for one database. It works on a local StruCreateDatabase filled through
            // Clone() of both argument structures, so the ref parameters themselves are never
            // reassigned. A missing base is created through bCreationBaseGestionCabinet. An
            // existing base is inspected, optionally prepared, fully updated with version change,
            // then optionally truncated, version-changed and GUID-corrected. Views, hash version,
            // unlock and the result file follow on both paths.
            bool vbLancerMajStructureBaseSqlServer = true;

            string szResultat;

            var strCreateDatabaseLoc = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);

            try
            {
                strCreateDatabaseLoc.Initialize();

                // RensStruFiltrePrcp01 runs on the clone right after it is made, before any step
                // reads strArg.
                strCreateDatabaseLoc.strArg = strArgArg.Clone();
                strCreateDatabaseLoc.strArgs = strArgsArg.Clone();

                //--> bug sur un filtre SQL
                strCreateDatabaseLoc.RensStruFiltrePrcp01(ref strCreateDatabaseLoc.strArg);

                strCreateDatabaseLoc.strArg.strTrait.bFrmMain01IsShown = false;
                strCreateDatabaseLoc.szPathDatabaseGI = szPathDataBaseGIArg;
                strCreateDatabaseLoc.EnumCreateBaseWithAttachDb = enumCreateBaseWithAttachDbArg;

                DisplayFrmMain01MajStruBase();

                //--> Ajouter une ligne dans MongoToSql pour ne pas lancer le traitement FinLIBGestCab.exe en même temps que ce traitement ...
                if (enumLockMongoToSqlArg == EnumLockMongoToSql.Yes)
                {
                    // Both lock tasks run before anything touches the base. If either fails, every
                    // step up to the unlock is skipped, but the unlock and the result file still
                    // run.
                    vbLancerMajStructureBaseSqlServer = AddAndExcuteTasksLockMongoToSql(strCreateDatabaseLoc);
                }

                //--> On recherche si la colonne vrsBasePortable existe dans une base SqlServer pour gérer les bases SqlServer portables
                if (vbLancerMajStructureBaseSqlServer)
                {
                    // The check stores bExisteFieldVrsBasePortable for later steps; only an error
                    // in the check stops the run.
                    vbLancerMajStructureBaseSqlServer = ClassesDAO.MajStruBase06.bRechercherExisteFieldVrsBasePortable(ref strCreateDatabaseLoc);
                }

                if (vbLancerMajStructureBaseSqlServer)
                {
                    // A false result here does not fail the run; it selects creation, whose result
                    // replaces it.
                    vbLancerMajStructureBaseSqlServer = ClassesDAO.LibraryBdd.bTesterBaseGIExisteOnSqlServerADODB(strCreateDatabaseLoc.strArg);
                    if (!vbLancerMajStructureBaseSqlServer)
                    {
                        //--> On crée la base
                        szResultat = "Création de la base SQL : recherche" + "\r\n";
                        szResultat += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseLoc.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                        ArgumentsDAO.AffCompteurInFrmMain01(szResultat);

                        vbLancerMajStructureBaseSqlServer = ClassesDAO.MajStruBase04.bCreationBaseGestionCabinet(ref strCreateDatabaseLoc);
                    }
                    else
                    {
                        szResultat = "Mise à jour de la structure de la base : recherche" + "\r\n";
                        szResultat += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseLoc.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                        ArgumentsDAO.AffCompteurInFrmMain01(szResultat);

                        if (vbLancerMajStructureBaseSqlServer)
                        {
                            // The engine's major and minor version is recorded before the update,
                            // which may rely on it.
                            strCreateDatabaseLoc.lNoVersionMajorMinorMoteurBaseSqlServer = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.LibraryBdd.lfRechNoVersionMajorMinorMoteurBaseSqlServer(ref strCreateDatabaseLoc.strArg));
                        }

                        //--> On recherche s'il est en "autoShrink"
                        if (vbLancerMajStructureBaseSqlServer)
                        {
                            // Auto-shrink, Express edition and auto-close are each read into a
                            // shared field and copied into a OneBase field. The OneBase fields
                            // keep the base's state as found, and the per-file steps compare
                            // against them.
                            vbLancerMajStructureBaseSqlServer = ClassesDAO.MajStruBase06.bTesterSqlServerIsAutoShrink(ref strCreateDatabaseLoc);
                            strCreateDatabaseLoc.bBaseInAutoShrinkOneBase = strCreateDatabaseLoc.bBaseInAutoShrink;
                        }

                        //--> On recherche s'il est en expressEdition
                        if (vbLancerMajStructureBaseSqlServer)
                        {
                            vbLancerMajStructureBaseSqlServer = ClassesDAO.MajStruBase06.bTesterSqlServerIsExpressEdition(ref strCreateDatabaseLoc);
                            strCreateDatabaseLoc.bBaseInExpressEditionOneBase = strCreateDatabaseLoc.bSqlServerIsExpressEdition;
                        }

                        //--> On recherche s'il est en "autoClose"
                        if (vbLancerMajStructureBaseSqlServer)
                        {
                            vbLancerMajStructureBaseSqlServer = ClassesDAO.MajStruBase06.bTesterSqlServerIsAutoClose(ref strCreateDatabaseLoc);
                            strCreateDatabaseLoc.bBaseIsAutoCloseOneBase = strCreateDatabaseLoc.bBaseIsAutoClose;
                        }

                        //--> On vérifie si cafNoEnreg existe, sans quoi, on ne pourra pas aller plus loin car c'est une version vraiment trop ancienne
                        if (vbLancerMajStructureBaseSqlServer)
                        {
                            vbLancerMajStructureBaseSqlServer = ClassesDAO.MajStruBase06.bRechercherExisteFieldCafNoEnreg(ref strCreateDatabaseLoc);
                        }

                        //--> On tronque Gi_Log.Ldf (avant la MAJ structure base) de base
                        if (vbLancerMajStructureBaseSqlServer && enumTruncateGiLogLdfArg == EnumTruncateGiLogLdf.Yes)
                        {
                            // Truncation before the update happens only when requested; the later
                            // truncations also require that a script ran.
                            vbLancerMajStructureBaseSqlServer = ClassesDAO.MajStruBase06.bLancerTruncateFileGiLogOfSqlServerBeforeMajStruBase(ref strCreateDatabaseLoc);
                        }

                        //--> On gère le niveau de compatibilité 
                        if (vbLancerMajStructureBaseSqlServer && enumUpdateCompatibilityLevelArg == EnumUpdateCompatibilityLevel.Yes)
                        {
                            vbLancerMajStructureBaseSqlServer = ClassesDAO.MajStruBase06.bLancerUpdateLevelComptabilityGIWithoutDialogBox(ref strCreateDatabaseLoc);
                        }

                        //--> On stop un éventuel autoClose de base
                        if (vbLancerMajStructureBaseSqlServer &&
                            enumUpdateAutoCloseArg == EnumUpdateAutoClose.Yes &&
                            strCreateDatabaseLoc.bBaseIsAutoCloseOneBase)
                        {
                            // Auto-close is changed only when requested and when the base was
                            // found with auto-close on.
                            vbLancerMajStructureBaseSqlServer = ClassesDAO.MajStruBase06.bModifierOptionAutoCloseOnBaseSql(ref strCreateDatabaseLoc, true);
                        }

                        //--> On lance dans tous les cas les
                        //-->      - autres mis à jour des table de 2000 et de fichiers txt via global/bases
                        //-->      - mis à jour de bases satellites ...
                        if (vbLancerMajStructureBaseSqlServer)
                        {
                            // bChgtVersionArg true means portable bases also get their FinLIB and
                            // GestCab versions raised at the end of the update.
                            vbLancerMajStructureBaseSqlServer = bRealiserMajStructureBaseSqlServer(ref strCreateDatabaseLoc, true);
                        }

                        //--> On tronque Gi_Log.Ldf (après la MAJ structure base)
                        if (vbLancerMajStructureBaseSqlServer && strCreateDatabaseLoc.strArg.strTrait.bMajBaseOneFile && enumTruncateGiLogLdfArg == EnumTruncateGiLogLdf.Yes)
                        {
                            // The log size is reread and the log truncated after the update only
                            // when a script ran and truncation was requested. The same pair
                            // repeats after the version change and GUID correction below.
                            vbLancerMajStructureBaseSqlServer = ClassesDAO.MajStruBase06.bRechTailleMaxLogTransactionSQL(ref strCreateDatabaseLoc);
                        }

                        if (vbLancerMajStructureBaseSqlServer && strCreateDatabaseLoc.strArg.strTrait.bMajBaseOneFile && enumTruncateGiLogLdfArg == EnumTruncateGiLogLdf.Yes)
                        {
                            vbLancerMajStructureBaseSqlServer = ClassesDAO.MajStruBase06.bLancerTruncateFileGiLogOfSqlServerWithoutDialogBox(ref strCreateDatabaseLoc, true, false);
                        }

                        // Changement de version sur la 2000 aussi
                        // On ne le fait que si demandé
                        if (vbLancerMajStructureBaseSqlServer)
                        {
                            if (enumChgtVersionFinLIBGestCabArg == EnumChgtVersionFinLIBGestCab.Yes)
                            {
                                // The FinLIB version change on the existing base runs only when
                                // requested; the 2000 comment above refers to it.
                                vbLancerMajStructureBaseSqlServer = ClassesDAO.MajStruBase04.bChgtVersionBaseSqlServerFinLIB(ref strCreateDatabaseLoc);
                            }
                        }

                        if (vbLancerMajStructureBaseSqlServer)
                        {
                            if (enumCorrigerGuidProductionArg == EnumCorrigerGuidProduction.Yes)
                            {
                                this.CorrigerGuidInProductionForMajStructureBase(ref strCreateDatabaseLoc);
                            }
                        }

                        //--> On tronque Gi_Log.Ldf (après le changement de version)
                        if (vbLancerMajStructureBaseSqlServer && strCreateDatabaseLoc.strArg.strTrait.bMajBaseOneFile && enumTruncateGiLogLdfArg == EnumTruncateGiLogLdf.Yes)
                        {
                            vbLancerMajStructureBaseSqlServer = ClassesDAO.MajStruBase06.bRechTailleMaxLogTransactionSQL(ref strCreateDatabaseLoc);
                        }

                        if (vbLancerMajStructureBaseSqlServer && strCreateDatabaseLoc.strArg.strTrait.bMajBaseOneFile && enumTruncateGiLogLdfArg == EnumTruncateGiLogLdf.Yes)
                        {
                            vbLancerMajStructureBaseSqlServer = ClassesDAO.MajStruBase06.bLancerTruncateFileGiLogOfSqlServerWithoutDialogBox(ref strCreateDatabaseLoc, true, false);
                        }
                    }

                    if (vbLancerMajStructureBaseSqlServer)
                    {
                        // Views marked by a version change are forced on both paths, including a
                        // freshly created base.
                        vbLancerMajStructureBaseSqlServer = this.bChgtVersionMajViewesOnBdd(ref strCreateDatabaseLoc);
                    }

                    // On initialise le Hash du logiciel si demandé
                    // ET s'il n'y a pas déjà de version dans cette base
                    if (vbLancerMajStructureBaseSqlServer)
                        if (enumInitializeHashVersionArg == EnumInitializeHashVersion.Yes)
                            if (ArgumentsDAO.billingService.GetLastNoEnregScx() == 0)
                            {
                                this.ArgumentsDAO.billingService.AddNewVersion();
                            }
                }

                //--> On enlève la ligne dans MongoToSql pour ne pas lancer le traitement FinLIBGestCab.exe en même temps que ce traitement ...
                if (enumLockMongoToSqlArg == EnumLockMongoToSql.Yes)
                {
                    // The unlock runs whatever the steps returned. The catch below does not
                    // unlock.
                    this.UnLockMongoToSqlMajStruBase(ref strCreateDatabaseLoc, EnumLockAppli.GIExpertsFinLIBSql);
                    this.UnLockMongoToSqlMajStruBase(ref strCreateDatabaseLoc, EnumLockAppli.MajStruBaseSql);
                }

                ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(strCreateDatabaseLoc.strArg, vbLancerMajStructureBaseSqlServer);

                return vbLancerMajStructureBaseSqlServer;
            }
            catch (Exception Ex)
            {
                vbLancerMajStructureBaseSqlServer = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "bLancerMajStructureBaseSqlServer", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return vbLancerMajStructureBaseSqlServer;
            }
        }

        //
        //  filrouge    : MajStructureBaseSqlServer
        //  methode     : LancerDropDatabaseGestionCabinet
        //  crée        : 12/11/2012
        //  modifié     : 
        //  description : Permet d'effacer la base de gestion de cabinet
        //
        // ReSharper disable once InconsistentNaming
        public void LancerDropDatabaseGestionCabinet(StruArg strArgArg, StruArgs strArgsArg)
        {
            string szResultat;

            //--> initialize la structure passée aux fonctions en fonction du type de base
            var strCreateDatabaseLoc = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
            // Interactive drop of the GI base. It refuses when bNewLifeFlagMajStruBaseFrm is unset
            // and needs rights on a non-portable server. It asks twice, starts the services,
            // checks the base can be reached, drops it with its files, shows the outcome and
            // records an EvtGIModifyInstance event. A refusal or a No answer ends the call with no
            // dialog about it.
            strCreateDatabaseLoc.Initialize();

            strCreateDatabaseLoc.strArg = strArgArg.Clone();
            strCreateDatabaseLoc.strArgs = strArgsArg.Clone();

            //--> bug sur un filtre SQL
            strCreateDatabaseLoc.RensStruFiltrePrcp01(ref strCreateDatabaseLoc.strArg);

            var vbLancerDropDatabaseGestionCabinet = true;

            string szMessLoc = "";

            //--> il n'y a pas l'enregistrement des menus !!!
            if (!ArgumentsDAO.strFiltrePrcp01.strOthersDatasXml.bNewLifeFlagMajStruBaseFrm)
            {
                string vszConnectMessage = "Traitement impossible à lancer. L'installation de 'Génération Experts' est incomplète.";
                ClassesDAO.CopyLibraries.logErreur("LancerDropDatabaseGestionCabinet", vszConnectMessage, (System.Reflection.MethodBase)null, (Exception)null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);

                vbLancerDropDatabaseGestionCabinet = false;
            }

            if (vbLancerDropDatabaseGestionCabinet && !strCreateDatabaseLoc.strArg.strArgTrait.bMajStructureBasePortableFrm)
            {
                // The rights check is skipped for portable bases; for the others it replaces the
                // flag.
                vbLancerDropDatabaseGestionCabinet = ClassesDAO.MajStruBase05.bDroitsForModifyIdentifiantsBaseSqlServerServeur(ref strCreateDatabaseLoc.strArg, true);
            }

            if (vbLancerDropDatabaseGestionCabinet)
            {
                szMessLoc = "Suppression base gestion cabinet";
                ArgumentsDAO.SetApplicationTitle(szMessLoc);

                //--> On affiche un message de confirmation
                szResultat = "Etes-vous sûr de vouloir supprimer la base Gestion Cabinet (";
                szResultat += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseLoc.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);
                szResultat += ")";
                szResultat = szResultat + " sur l'instance " + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseLoc.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                szResultat += " ?";

                // The first question names the base and instance; a No here stops everything
                // before the services are touched.
                vbLancerDropDatabaseGestionCabinet = ClassesDAO.Library.bDialogMess(true, szResultat, szMessLoc, EnumDefaultButtonMsgBoxYesNo.Yes);
            }

            if (vbLancerDropDatabaseGestionCabinet)
            {
                //--> On démarre impérativement les services donc on ne vérifie pas le retour de fonction
                bDemarrerServiceSqlServerWithStruCreateDatabase(ref strCreateDatabaseLoc, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.No);

                //--> On vérifie juste si on peut se connecter à la base GI car sinon on arrête ...
                if (!ClassesDAO.MajStruBase08.bRechTesteBaseGIExisteOnSqlServerADODB(ref strCreateDatabaseLoc, "", true))
                {
                    vbLancerDropDatabaseGestionCabinet = false;
                }
                else
                {
                    //--> On demande confirmation de suppression des fichiers physiques associés à la base
                    szResultat = "Vous voulez supprimer la base Gestion cabinet (";
                    szResultat += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseLoc.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);
                    szResultat += ")\r\n";
                    szResultat += "sur l'instance ";
                    szResultat = szResultat + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseLoc.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + ".\r\n";
                    szResultat += "Les fichiers de la base -";
                    szResultat += ClassesDAO.Library.szEntourerChaineWithGuillemets(ClassesDAO.LibraryBdd.szRenvFileNameGiMdfWithStruSqlSvr(ref strCreateDatabaseLoc.strArg.strTbaSql.strSqlSvr));
                    szResultat += " et ";
                    szResultat += ClassesDAO.Library.szEntourerChaineWithGuillemets(ClassesDAO.LibraryBdd.szRenvFileNameGiLogLdfWithStruSqlSvr(ref strCreateDatabaseLoc.strArg.strTbaSql.strSqlSvr));
                    szResultat += "- présents dans ";
                    szResultat += ClassesDAO.Library.szEntourerChaineWithGuillemets(ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(ClassesDAO.LibraryBdd.szRechPathFileNameBaseSqlGI(strCreateDatabaseLoc.strArg)));
                    szResultat += " seront également supprimés.\r\n\r\n";
                    szResultat += "Etes-vous sûr de continuer ?";
                    // The second question is asked only after the base is found, so it can name
                    // the real data and log files and their folder. A No still cancels before
                    // anything is dropped.
                    vbLancerDropDatabaseGestionCabinet = ClassesDAO.Library.bDialogMess(true, szResultat, szMessLoc, EnumDefaultButtonMsgBoxYesNo.Yes);
                }
            }

            if (vbLancerDropDatabaseGestionCabinet)
            {
                //--> On enlèves les fichiers physiques de la base GI
                if (!this.bDropDataBaseGestionCabinet(ref strCreateDatabaseLoc))
                {
                    szResultat = "La base Gestion Cabinet ";
                    szResultat += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseLoc.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);
                    szResultat += " n'a pu être supprimée.";
                    Interaction.MsgBox(szResultat, MsgBoxStyle.Exclamation, szMessLoc);
                    vbLancerDropDatabaseGestionCabinet = false;
                    // A failed drop shows a warning and returns early, so no event is recorded.
                    return;
                }

                szResultat = "La base Gestion Cabinet ";
                szResultat += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseLoc.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);
                szResultat += " a été supprimée\r\n";
                szResultat += "sur l'instance ";
                szResultat += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseLoc.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + ".";
                Interaction.MsgBox(szResultat, MsgBoxStyle.OkOnly, szMessLoc);

                // The event is recorded only after a successful drop.
                var vcEvent = new BillingEvent();
                vcEvent.EventType = EventType.EvtGIModifyInstance;
                vcEvent.User = strCreateDatabaseLoc.strArg.GetUserIdCoalaFrm();
                vcEvent.EventLabel = "suppression de la base GI";
                ClassesDAO.LibraryBdd.AddEventWithBillingEvent(ref strCreateDatabaseLoc.strArg, vcEvent);
            }
        }

        //
        //  filrouge    : MajStructureBaseSqlServer
        //  methode     : LancerMajStructureBaseSqlServer
        //  crée        : 01/02/2013
        //  modifié     : 
        //  description : Mise à jour Base SQl Server
        //
        public void LancerMajStructureBaseSqlServerOrMajCreateDataBase(StruArg strArgArg, StruArgs strArgsArg)
        {
            //--> initialize la structure passée aux fonctions en fonction du type de base
            var strCreateDatabaseLoc = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
            // Menu entry for updating or creating the base, working on Clone() of
            // ArgumentsDAO.strArg and strArgs. When no instance install is requested, it calls
            // bLancerMajStructureBaseSqlServer with every option on. Otherwise it sets the
            // instance name, password, database name and attach mode, then calls the portable or
            // server installer of MajStruBase07. A successful run records an EvtGIModifyInstance
            // event.
            strCreateDatabaseLoc.Initialize();

            strCreateDatabaseLoc.strArg = ArgumentsDAO.strArg.Clone();
            strCreateDatabaseLoc.strArgs = ArgumentsDAO.strArgs.Clone();

            //--> bug sur un filtre SQL
            strCreateDatabaseLoc.RensStruFiltrePrcp01(ref strCreateDatabaseLoc.strArg);

            //--> il n'y a pas l'enregistrement des menus !!!
            if (!ArgumentsDAO.strFiltrePrcp01.strOthersDatasXml.bNewLifeFlagMajStruBaseFrm)
            {
                string vszConnectMessage = "Traitement impossible à lancer. L'installation de 'Génération Experts' est incomplète.";

                ClassesDAO.CopyLibraries.logErreur("LancerMajStructureBaseSqlServerOrMajCreateDataBase", vszConnectMessage, (System.Reflection.MethodBase)null, (Exception)null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);

                // An incomplete installation ends the call after an Error log line, with no dialog
                // and no event.
                return;
            }
            else
            {
                bool vbLancerMajStructureBaseSqlServer;

                //--> Si on ne fait pas l'installation du moteur SqlServer 
                if (!strCreateDatabaseLoc.strArg.strArgTrait.bMajInstallInstanceSqlServerFrm)
                {
                    // All options are Yes, in order: lock files, attach, Production GUID
                    // correction, FinLIB/GestCab version change, log truncation, compatibility
                    // level, auto-close and hash version. The data path is passed empty.
                    vbLancerMajStructureBaseSqlServer = bLancerMajStructureBaseSqlServer(
                        ref strCreateDatabaseLoc.strArg, ref strCreateDatabaseLoc.strArgs, "",
                        EnumLockMongoToSql.Yes, EnumCreateBaseWithAttachDb.Yes, EnumCorrigerGuidProduction.Yes,
                        EnumChgtVersionFinLIBGestCab.Yes, EnumTruncateGiLogLdf.Yes, EnumUpdateCompatibilityLevel.Yes,
                        EnumUpdateAutoClose.Yes, EnumInitializeHashVersion.Yes);
                }
                else
                {
                    // With no server configured, the default target is this computer's LANVAFEN
                    // instance.
                    if (ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseLoc.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) == "")
                    { strCreateDatabaseLoc.strIdentInstanceSqlPor.szServerInstanceNameSqlServer = ClassesDAO.Library.szGetComputerNameOnRegistryDatabase() + @"\" + "LANVAFEN"; }
                    else
                    { strCreateDatabaseLoc.strIdentInstanceSqlPor.szServerInstanceNameSqlServer = strCreateDatabaseLoc.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm; }

                    // When no encrypted password is stored, SetPassWordWithoutCrypte sets one from
                    // a literal. Otherwise the stored encrypted form is handed over with
                    // SetPassWordWithCrypte.
                    if (ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseLoc.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordCrypte()) == "")
                    {
                        strCreateDatabaseLoc.strIdentInstanceSqlPor.StruPwdSql.SetPassWordWithoutCrypte("YOUR_SQL_PASSWORD");
                    }
                    else
                    {
                        strCreateDatabaseLoc.strIdentInstanceSqlPor.StruPwdSql.SetPassWordWithCrypte(strCreateDatabaseLoc.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordCrypte());
                    }

                    strCreateDatabaseLoc.szDataBaseNameGI = ClassesDAO.LibraryBdd.szRenvDataBaseNameWithStruSqlSvr(strCreateDatabaseLoc.strArg, strCreateDatabaseLoc.strArg.strTbaSql.strSqlSvr);
                    strCreateDatabaseLoc.EnumCreateBaseWithAttachDb = EnumCreateBaseWithAttachDb.Yes;
                    // No confirmation dialog is shown on the install path. Only the server install
                    // sets szPathDatabaseGI, to the local data folder; the portable install leaves
                    // it as initialised.
                    strCreateDatabaseLoc.bDialogMessOnConfirmFrm = false;

                    //--> on appelle systématiquement la fonction spécialisée SQLSERVER instance portable pour les bases portables
                    if (strCreateDatabaseLoc.strArg.strArgTrait.bMajStructureBasePortableFrm)
                    {
                        vbLancerMajStructureBaseSqlServer = ClassesDAO.MajStruBase07.bLancerInstallInstancePortableAndCreateDatabase(ref strCreateDatabaseLoc);
                    }

                    //--> sinon on appelle la fonction d'installation serveur
                    else
                    {
                        strCreateDatabaseLoc.szPathDatabaseGI = ClassesDAO.CoalaIni.szPathLocalBasesData();
                        vbLancerMajStructureBaseSqlServer = ClassesDAO.MajStruBase07.bLancerInstallInstanceServeurAndCreateDatabase(ref strCreateDatabaseLoc);
                    }
                }

                // The event is recorded for either route, update or install, once it has
                // succeeded.
                if (vbLancerMajStructureBaseSqlServer)
                {
                    var vcEvent = new BillingEvent();
                    vcEvent.EventType = EventType.EvtGIModifyInstance;
                    vcEvent.User = strCreateDatabaseLoc.strArg.GetUserIdCoalaFrm();
                    vcEvent.EventLabel = "Mise à jour de la structure de la base";
                    ClassesDAO.LibraryBdd.AddEventWithBillingEvent(ref strCreateDatabaseLoc.strArg, vcEvent);
                }
            }
        }
    }
}
