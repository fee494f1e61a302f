using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Text;
using LanvaFen.Tools;
using CalneLia.BillingCore.FileCopier;
using CalneLia.BillingCore.FileCopier.Enums;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.Core.Log;

namespace CalneLia.BillingCore.Database
{
    /// <summary>
    /// Pour le programme de copie des fichiers ODBC VALBEDOR
    /// </summary>
    public class CopyFilesOdbcVALBEDOR
    {
        private const string binOdbcGi2X86 = @"bin\Odbc\VALBEDOR\x86\";

        private CopyLibrary CopyLibrary
        {
            get;
            set;
        }

        private CopyLibraries CopyLibraries
        {
            get;
            set;
        }

        /// <summary>
        /// Datas partagées entre les classes
        /// </summary>
        private DatasCopyFilesOdbcVALBEDOR DatasCopyFilesOdbcVALBEDOR
        {
            get;
            set;
        }

        /// <summary>
        /// Pour la copie 
        /// </summary>
        private string RenvPathForBinOdbcGI2x86Exe
        {
            get;
            set;
        }

        /// <summary>
        /// Description de l'action en cours
        /// </summary>
        private string ActionForLog
        {
            get;
            set;
        }

        /// <summary>
        /// Erreur pour une copie
        /// </summary>
        public bool ErreurOnCopyFiles { get; set; }

        /// <summary>
        /// Pour la copie mongo2sql
        /// </summary>
        private string RenvPathForMongoToSql
        {
            get;
            set;
        }

        /// <summary>
        /// Pour la copie
        /// </summary>
        private string RenvPathForExportDossierCoala
        {
            get;
            set;
        }

        /// <summary>
        /// Pour la copie sendmail gescab
        /// </summary>
        private string RenvPathForSendMailGescab
        {
            get;
            set;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="datasCopyFilesOdbcVALBEDOR">Données partagées</param>
        public CopyFilesOdbcVALBEDOR(DatasCopyFilesOdbcVALBEDOR datasCopyFilesOdbcVALBEDOR)
        {
            ErreurOnCopyFiles = false;
            CopyLibrary = new CopyLibrary();
            this.DatasCopyFilesOdbcVALBEDOR = datasCopyFilesOdbcVALBEDOR;
            this.CopyLibraries = new CopyLibraries(datasCopyFilesOdbcVALBEDOR);
        }

        public void SetAttributesMongoToSql(string renvPathForMongoToSql)
        {
            RenvPathForMongoToSql = renvPathForMongoToSql;
        }

        public void SetAttributesExportDossierCoala(string renvPathForExportDossierCoala)
        {
            RenvPathForExportDossierCoala = renvPathForExportDossierCoala;
        }

        public void SetAttributesSendMailGescab(string renvPathForSendMailGescab)
        {
            RenvPathForSendMailGescab = renvPathForSendMailGescab;
        }

        public void SetAttributesBinOdbcGI2Exex86(string renvPathForBinOdbcGI2x86Exe)
        {
            RenvPathForBinOdbcGI2x86Exe = renvPathForBinOdbcGI2x86Exe;
        }

        public void SetAttributesErreursLog(string actionForLogArg)
        {
            ActionForLog = actionForLogArg;
        }

        /// <summary>
        /// Recherche le contenu d'un répertoire en repérant la date de modif des fichiers
        /// Les noms de fichiers sont triés par date de modification croissante, sur le répertoire seulement
        /// </summary>
        /// <param name="szPathArg">Le répertoire path courant</param>
        /// <param name="szJokerArg">le joker courant</param>
        /// <param name="strListFilesArg">la structure liste</param>
        public void RechContenuRepertoireTrieDateModifWithJoker(string szPathArg, string szJokerArg, StruListFiles strListFilesArg)
        {
            try
            {
                // A missing folder leaves the structure untouched and logs nothing.
                if (Directory.Exists(szPathArg))
                {
                    string jokerValue;
                    // A null, empty or blank pattern falls back to "*.*", so every file in the
                    // folder is listed.
                    if (string.IsNullOrWhiteSpace(szJokerArg))
                    {
                        jokerValue = "*.*";
                    }
                    else
                    {
                        jokerValue = szJokerArg;
                    }

                    // Only the top folder is searched, so files in subfolders are never listed or
                    // counted.
                    var getFilesInRoot = Directory.GetFiles(szPathArg, jokerValue, SearchOption.TopDirectoryOnly);
                    bool swapped;
                    var listDatesModif = new System.Collections.Generic.List<DateTime>();
                    int index;
                    string nameTmp;
                    DateTime dateTmp;

                    foreach (string fileInRoot in getFilesInRoot)
                    {
                        FileInfo fi = new FileInfo(fileInRoot);

                        // The count and the names are appended to whatever the caller's structure
                        // already holds and are never reset here, so a reused structure keeps its
                        // earlier entries.
                        strListFilesArg.lNbreFiles = strListFilesArg.lNbreFiles + 1;
                        strListFilesArg.szTabNameFile.Add(fi.Name);
                        // The dates are kept in a local list that is swapped in step with the
                        // names, so only the names, in date order, leave this method.
                        listDatesModif.Add(fi.LastWriteTime);
                        int nameOffset = strListFilesArg.szTabNameFile.Count - listDatesModif.Count;

                        // Each new file is bubbled into place right after it is appended, so the
                        // list stays in ascending order of LastWriteTime after every file. The
                        // pass covers only the entries added by this call; entries already in the
                        // structure before this call keep their place.
                        do
                        {
                            swapped = false;
                            // The loop walks the entries of listDatesModif and the matching names
                            // at the end of szTabNameFile. With one entry or none it does nothing.
                            for (index = 0; index < listDatesModif.Count && listDatesModif.Count > 1; index++)
                            {
                                int nextIndex = index + 1;
                                // Only a strictly later date moves an entry down, so files with
                                // equal dates keep the order in which GetFiles returned them.
                                if (nextIndex < listDatesModif.Count && listDatesModif[index] > listDatesModif[nextIndex])
                                {
                                    nameTmp = strListFilesArg.szTabNameFile[nameOffset + index];
                                    dateTmp = listDatesModif[index];
                                    strListFilesArg.szTabNameFile[nameOffset + index] = strListFilesArg.szTabNameFile[nameOffset + index + 1];
                                    listDatesModif[index] = listDatesModif[index + 1];
                                    strListFilesArg.szTabNameFile[nameOffset + index + 1] = nameTmp;
                                    listDatesModif[index + 1] = dateTmp;
                                    swapped = true;
                                }
                            }
                        }
                        while (swapped);
                    }
                }
            }
            catch (Exception e2)
            {
                logErreur(e2, szPathArg + "/" + szJokerArg, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
            }
        }

        #region Copie pour tous les fichiers

        /// <summary>
        /// Copie de tous les fichiers
        /// </summary>
        /// <param name="szRepDest">Répertoire de destination</param>
        /// <param name="szRepOrig">Répertoire d'origine</param>
        [SuppressMessage("StyleCop", "SA1312:VariableNamesMustBeginWithLowerCaseLetter", MessageId = "Forced")]
        private void CopyFiles(string szRepDest, string szRepOrig)
        {
            // When source and destination differ only in letter case, nothing is copied and
            // ErreurOnCopyFiles keeps its current value. This is the usual case on a disconnected
            // workstation, where both paths come from the same setting.
            if (szRepDest.ToLower() != szRepOrig.ToLower())
            {
                // Both exclusion lists stay empty, so every file and subfolder of the source is
                // included.
                var listFilesExcluded = new System.Collections.Generic.List<string>();
                var listDirectoryExcluded = new System.Collections.Generic.List<string>();

                // Copy errors go to the "Cpy" subfolder of the temporary files folder. The file
                // name there is built from ActionForLog, so SetAttributesErreursLog should be
                // called before any copy.
                var copyFilesBuilder = new CopyFilesBuilder(DatasCopyFilesOdbcVALBEDOR.PathTemporaryFiles, GetPathFileNameLog(ActionForLog, EnumFileNameLog.LocalBaseTemporaireCpyErreursLog), null);

                var task = copyFilesBuilder.GetNewResultTask();

                // A false result from the builder sets the flag. A true result clears it, so a
                // later successful copy hides an earlier failure unless the caller checks the flag
                // after each step.
                ErreurOnCopyFiles = copyFilesBuilder.CopyFilesDeploymentAllFiles(szRepOrig, szRepDest, listFilesExcluded, listDirectoryExcluded, task, string.Empty) == false;
            }
        }
        #endregion

        #region Copie pour groupe de fichiers
        /// <summary>
        /// Copie dans un groupe de fichiers
        /// </summary>
        /// <param name="szRepDest">Répertoire de destination</param>
        /// <param name="szRepOrig">Répertoire d'origine</param>
        /// <param name="fileNameListTxt">nom du fichier txt que l'on récupére</param>
        [SuppressMessage("StyleCop", "SA1312:VariableNamesMustBeginWithLowerCaseLetter", MessageId = "Forced")]
        private void CopyGroupFiles(string szRepDest, string szRepOrig, string fileNameListTxt)
        {
            // Same case-insensitive check as in CopyFiles: a copy onto itself is skipped and the
            // flag is left unchanged.
            if (szRepDest.ToLower() != szRepOrig.ToLower())
            {
                // The list of files to copy is always read from global\bases\2000 under
                // PathCoalaRacine, even on a disconnected workstation. For example, the list
                // ListeBinairesX86.Txt resolves to
                // <PathCoalaRacine>\global\bases\2000\ListeBinairesX86.Txt.
                string forcedFileName = Path.Combine(DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine, @"global\bases\2000\", fileNameListTxt);

                var copyFilesBuilder = new CopyFilesBuilder(DatasCopyFilesOdbcVALBEDOR.PathTemporaryFiles, GetPathFileNameLog(ActionForLog, EnumFileNameLog.LocalBaseTemporaireCpyErreursLog), null);

                // The result comes from the builder's group copy of the files named in that list.
                // False sets ErreurOnCopyFiles and true clears it.
                ErreurOnCopyFiles = copyFilesBuilder.CopyGroupFilesModifiedHourDate(szRepOrig, szRepDest, forcedFileName, string.Empty) == false;
            }
        }
        #endregion

        #region GetFileTxtListFilesTxtCopyX86
        /// <summary>
        /// Recupération du nom de fichier txt
        /// </summary>
        /// <param name="enumListFilesTxtCopyX86Arg">Le nom de la liste que l'on recupére</param>
        /// <returns>le nom formaté du fichier txt</returns>
        private string GetFileTxtListFilesTxtCopyX86(EnumListFilesTxtCopyX86 enumListFilesTxtCopyX86Arg)
        {
            // An enum value with no case below returns null, and that null reaches Path.Combine in
            // CopyGroupFiles. The exception it raises is caught by the calling Copier method,
            // which logs it.
            string szFileName = null;

            switch (enumListFilesTxtCopyX86Arg)
            {
                case EnumListFilesTxtCopyX86.ListeBinairesExportDossierTxt:
                    szFileName = "ListeBinairesExportDossier.Txt";
                    break;
                case EnumListFilesTxtCopyX86.ListeBinairesSendMailGescabTxt:
                    szFileName = "ListeBinairesSendMailGescab.Txt";
                    break;
                case EnumListFilesTxtCopyX86.ListeBinairesSynMP100Txt:
                    szFileName = "ListeBinairesSynMP100.Txt";
                    break;
                case EnumListFilesTxtCopyX86.ListeBinairesX86Txt:
                    szFileName = "ListeBinairesX86.Txt";
                    break;
            }

            return szFileName;
        }
        #endregion

        #region CopierExportDossierCoala
        /// <summary>
        /// CopierExportDossierCoala pour la copie des binaires export dossier coala
        /// </summary>
        /// <param name="enumListFilesTxtCopyX86Arg">Le nom de la liste que l'on recupére</param>
        public void CopierExportDossierCoala(EnumListFilesTxtCopyX86 enumListFilesTxtCopyX86Arg)
        {
            try
            {
                string szRenvPathOrigineForCopy;
                string szRenvPathDestinationForCopy;

                // On a disconnected workstation, source and destination are the same lowered path,
                // so CopyGroupFiles finds them equal and copies nothing.
                if (DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte)
                {
                    // szRajouteAntiBarre is applied to both paths, so both end with the same
                    // separator and the equality check compares like with like.
                    // RenvPathForExportDossierCoala must be set beforehand, or ToLower throws and
                    // the catch below runs.
                    szRenvPathOrigineForCopy = CopyLibrary.szRajouteAntiBarre(RenvPathForExportDossierCoala.ToLower());
                    szRenvPathDestinationForCopy = CopyLibrary.szRajouteAntiBarre(RenvPathForExportDossierCoala.ToLower());
                }
                else
                {
                    // When connected, files are taken from bin\EspaceExpert\Assembly under
                    // PathCoalaRacine. Both paths are lowered so the equality check in
                    // CopyGroupFiles ignores case.
                    szRenvPathOrigineForCopy = Path.Combine(DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine, @"bin\EspaceExpert\Assembly\").ToLower();
                    szRenvPathDestinationForCopy = CopyLibrary.szRajouteAntiBarre(RenvPathForExportDossierCoala.ToLower());

                    // The destination is created only in connected mode. On a disconnected
                    // workstation no copy runs, so it is not needed.
                    if (!Directory.Exists(szRenvPathDestinationForCopy))
                    {
                        Directory.CreateDirectory(szRenvPathDestinationForCopy);
                    }
                }

                CopyGroupFiles(szRenvPathDestinationForCopy, szRenvPathOrigineForCopy, GetFileTxtListFilesTxtCopyX86(enumListFilesTxtCopyX86Arg));
            }
            catch (Exception exceptionArg)
            {
                // Any exception marks the copy as failed and is written to the temporary errors
                // log. Nothing is rethrown to the caller.
                ErreurOnCopyFiles = true;
                logErreur(exceptionArg.Message, exceptionArg.StackTrace, exceptionArg.TargetSite, exceptionArg.InnerException, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
            }
        }
        #endregion

        #region CopierMongoToSql
        /// <summary>
        /// CopierMongoToSql pour la copie des binaires mongo2sql
        /// </summary>
        /// <param name="enumListFilesTxtCopyX86Arg">Le nom de la liste que l'on recupére</param>
        public void CopierMongoToSql(EnumListFilesTxtCopyX86 enumListFilesTxtCopyX86Arg)
        {
            string szRenvPathOrigineForCopy;
            string szRenvPathDestinationForCopy;

            try
            {
                // Same rule as for the dossier export: disconnected means an identical source and
                // destination, so no copy runs.
                if (DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte)
                {
                    // RenvPathForMongoToSql must be set through SetAttributesMongoToSql first. A
                    // null value throws here and is logged below.
                    szRenvPathOrigineForCopy = CopyLibrary.szRajouteAntiBarre(RenvPathForMongoToSql.ToLower());
                    szRenvPathDestinationForCopy = CopyLibrary.szRajouteAntiBarre(RenvPathForMongoToSql.ToLower());
                }
                else
                {
                    // Uses the same source folder as CopierExportDossierCoala; only the
                    // destination and the list file differ.
                    szRenvPathOrigineForCopy = Path.Combine(DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine, @"bin\EspaceExpert\Assembly\").ToLower();
                    szRenvPathDestinationForCopy = CopyLibrary.szRajouteAntiBarre(RenvPathForMongoToSql.ToLower());

                    if (!Directory.Exists(szRenvPathDestinationForCopy))
                    {
                        Directory.CreateDirectory(szRenvPathDestinationForCopy);
                    }
                }

                CopyGroupFiles(szRenvPathDestinationForCopy, szRenvPathOrigineForCopy, GetFileTxtListFilesTxtCopyX86(enumListFilesTxtCopyX86Arg));
            }
            catch (Exception exceptionArg)
            {
                ErreurOnCopyFiles = true;
                logErreur(exceptionArg.Message, exceptionArg.StackTrace, exceptionArg.TargetSite, exceptionArg.InnerException, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
            }
        }
        #endregion

        #region CopierBinOdbcGI2Exex86

        /// <summary>
        /// Picks the x86 folder under the portable root on a disconnected workstation and under
        /// PathCoalaRacine otherwise. No trailing separator is added and the case is not lowered.
        /// </summary>
        private string szRenvPathOrigineForCopyForBinOdbcGI2x86()
        {
            string szRenvPathOrigineForCopy;

            if (DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte)
            {
                szRenvPathOrigineForCopy = Path.Combine(DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaPortable, @"bin\Odbc\VALBEDOR\x86");
            }
            else
            {
                szRenvPathOrigineForCopy = Path.Combine(DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine, @"bin\Odbc\VALBEDOR\x86");
            }

            return szRenvPathOrigineForCopy;
        }

        /// <summary>
        /// Same choice of root as the x86 version, for the x64 folder.
        /// </summary>
        private string szRenvPathOrigineForCopyForBinOdbcGI2x64()
        {
            string szRenvPathOrigineForCopy;

            if (DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte)
            {
                szRenvPathOrigineForCopy = Path.Combine(DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaPortable, @"bin\Odbc\VALBEDOR\x64");
            }
            else
            {
                szRenvPathOrigineForCopy = Path.Combine(DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine, @"bin\Odbc\VALBEDOR\x64");
            }

            return szRenvPathOrigineForCopy;
        }

        /// <summary>
        /// Determine le repertoire d'origine à vérifier en fonction de la version x86 x64 
        /// </summary>
        /// <param name="enumExecx86x64">Exe x86 x64</param>
        /// <returns>Le repertoire d'origine à vérifier</returns>  
        private string szRenvPathOrigineForSendMailGesCabExe(EnumExecx86x64 enumExecx86x64)
        {
            // An enum value other than x86 or x64 gives an empty string.
            string szRenvPathOrigineForCopy = string.Empty;

            switch (enumExecx86x64)
            {
                case EnumExecx86x64.x86:
                    szRenvPathOrigineForCopy = szRenvPathOrigineForCopyForBinOdbcGI2x86();
                    break;
                case EnumExecx86x64.x64:
                    szRenvPathOrigineForCopy = szRenvPathOrigineForCopyForBinOdbcGI2x64();
                    break;

            }

            return szRenvPathOrigineForCopy;
        }
        #endregion

        #region CopierSendMailGescab

        /// <summary>
        /// Copie du sendMailGescab
        /// </summary>
        /// <param name="enumListFilesTxtCopyX86Arg">Le nom de la liste que l'on recupére</param>
        /// <param name="enumExecx86x64">x86 x64</param>
        public void CopierSendMailGescab(EnumListFilesTxtCopyX86 enumListFilesTxtCopyX86Arg, EnumExecx86x64 enumExecx86x64)
        {
            try
            {
                string szRenvPathOrigineForCopy;
                string szRenvPathDestinationForCopy;

                // On a disconnected workstation the x86/x64 argument is ignored, and source and
                // destination are the same path, so nothing is copied.
                if (DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte)
                {
                    szRenvPathOrigineForCopy = CopyLibrary.szRajouteAntiBarre(RenvPathForSendMailGescab.ToLower());
                    szRenvPathDestinationForCopy = CopyLibrary.szRajouteAntiBarre(RenvPathForSendMailGescab.ToLower());
                }
                else
                {
                    // When connected, the source is the ODBC VALBEDOR folder for the requested
                    // architecture. That path is not lowered and has no trailing separator, so it
                    // never equals the destination in case-insensitive comparison.
                    szRenvPathOrigineForCopy = szRenvPathOrigineForSendMailGesCabExe(enumExecx86x64);
                    szRenvPathDestinationForCopy = CopyLibrary.szRajouteAntiBarre(RenvPathForSendMailGescab.ToLower());

                    if (!Directory.Exists(szRenvPathDestinationForCopy))
                    {
                        Directory.CreateDirectory(szRenvPathDestinationForCopy);
                    }
                }

                CopyGroupFiles(szRenvPathDestinationForCopy, szRenvPathOrigineForCopy, GetFileTxtListFilesTxtCopyX86(enumListFilesTxtCopyX86Arg));
            }
            catch (Exception exceptionArg)
            {
                ErreurOnCopyFiles = true;
                logErreur(exceptionArg.Message, exceptionArg.StackTrace, exceptionArg.TargetSite, exceptionArg.InnerException, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
            }
        }
        #endregion

        #region CopierBinOdbcGI2Exex86

        /// <summary>
        /// CopierBinOdbcGI2Exex86 pour la copie des binaires BinOdbcGI2x86
        /// </summary>
        /// <param name="enumListFilesTxtCopyX86Arg">Le nom de la liste que l'on recupére</param>
        public void CopierBinOdbcGI2Exex86(EnumListFilesTxtCopyX86 enumListFilesTxtCopyX86Arg)
        {
            try
            {
                string szRenvPathOrigineForCopy;
                string szRenvPathDestinationForCopy;

                string currentCoalaRootPathPortable = DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaPortable;
                string currentCoalaRootPath = DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine;

                // The folder from SetAttributesBinOdbcGI2Exex86 is created if it is missing,
                // before any copy, so CopyGroupFiles is never handed a missing folder there.
                szRenvPathOrigineForCopy = CopyLibrary.szRajouteAntiBarre(RenvPathForBinOdbcGI2x86Exe);

                if (!Directory.Exists(szRenvPathOrigineForCopy))
                {
                    Directory.CreateDirectory(szRenvPathOrigineForCopy);
                }

                // The other folder is bin\Odbc\VALBEDOR\x86\ under the portable root or the network
                // root, lowered, with the trailing separator taken from binOdbcGi2X86.
                if (DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte)
                {
                    szRenvPathDestinationForCopy = Path.Combine(currentCoalaRootPathPortable.ToLower(), binOdbcGi2X86);
                }
                else
                {
                    szRenvPathDestinationForCopy = Path.Combine(currentCoalaRootPath.ToLower(), binOdbcGi2X86);
                }

                // CopyGroupFiles takes the destination first. Here the configured folder is passed
                // in that position and the ODBC VALBEDOR x86 folder in the origin position.
                CopyGroupFiles(szRenvPathOrigineForCopy, szRenvPathDestinationForCopy, GetFileTxtListFilesTxtCopyX86(enumListFilesTxtCopyX86Arg));
            }
            catch (Exception exceptionArg)
            {
                ErreurOnCopyFiles = true;
                logErreur(exceptionArg.Message, exceptionArg.StackTrace, exceptionArg.TargetSite, exceptionArg.InnerException, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
            }
        }
        #endregion

        #region CopierBinDotNetReportVALBEDOR

        /// <summary>
        /// CopierBinDotNetReportVALBEDOR pour la copie des binaires BinDotNetReportVALBEDOR
        /// </summary>
        public void CopierBinDotNetReportVALBEDOR()
        {
            try
            {
                string szRenvPathOrigineForCopy;
                string szRenvPathDestinationForCopy;

                string currentCoalaRootPathPortable = DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaPortable;
                string currentCoalaRootPath = DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine;

                // The same configured folder as for the ODBC VALBEDOR x86 binaries is used here and
                // created if it is missing.
                szRenvPathOrigineForCopy = CopyLibrary.szRajouteAntiBarre(RenvPathForBinOdbcGI2x86Exe);

                if (!Directory.Exists(szRenvPathOrigineForCopy))
                {
                    Directory.CreateDirectory(szRenvPathOrigineForCopy);
                }

                if (DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte)
                {
                    szRenvPathDestinationForCopy = Path.Combine(currentCoalaRootPathPortable.ToLower(), @"bin\DotNet\ReportVALBEDOR");
                }
                else
                {
                    szRenvPathDestinationForCopy = Path.Combine(currentCoalaRootPath.ToLower(), @"bin\DotNet\ReportVALBEDOR");
                }

                // CopyFiles takes the destination first, so the configured folder goes in that
                // position and bin\DotNet\ReportVALBEDOR goes in the origin position. The copy covers
                // every file and subfolder.
                CopyFiles(szRenvPathOrigineForCopy, szRenvPathDestinationForCopy);
            }
            catch (Exception exceptionArg)
            {
                ErreurOnCopyFiles = true;
                logErreur(exceptionArg.Message, exceptionArg.StackTrace, exceptionArg.TargetSite, exceptionArg.InnerException, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
            }
        }
        #endregion

        #region CopierBinDotNetFacturX

        /// <summary>
        /// CopierBinDotNetFacturX pour la copie des binaires BinDotNetFacturX
        /// </summary>
        public void CopierBinDotNetFacturX()
        {
            try
            {
                string szRenvPathOrigineForCopy;
                string szRenvPathDestinationForCopy;

                string currentCoalaRootPathPortable = DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaPortable;
                string currentCoalaRootPath = DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine;

                // The same configured folder is reused, and the other side is bin\DotNet\Factur-X
                // under the root chosen by the workstation mode.
                szRenvPathOrigineForCopy = CopyLibrary.szRajouteAntiBarre(RenvPathForBinOdbcGI2x86Exe);

                if (!Directory.Exists(szRenvPathOrigineForCopy))
                {
                    Directory.CreateDirectory(szRenvPathOrigineForCopy);
                }

                if (DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte)
                {
                    szRenvPathDestinationForCopy = Path.Combine(currentCoalaRootPathPortable.ToLower(), @"bin\DotNet\Factur-X");
                }
                else
                {
                    szRenvPathDestinationForCopy = Path.Combine(currentCoalaRootPath.ToLower(), @"bin\DotNet\Factur-X");
                }

                // The argument order is the same as in CopierBinDotNetReportVALBEDOR. Factur-X\msi is a
                // subfolder of Factur-X, so copying the whole Factur-X tree includes it.
                CopyFiles(szRenvPathOrigineForCopy, szRenvPathDestinationForCopy);
            }
            catch (Exception exceptionArg)
            {
                ErreurOnCopyFiles = true;
                logErreur(exceptionArg.Message, exceptionArg.StackTrace, exceptionArg.TargetSite, exceptionArg.InnerException, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
            }
        }
        #endregion

        #region CopierBinDotNetFacturXMsi

        /// <summary>
        /// CopierBinDotNetFacturXMsi pour la copie des binaires BinDotNetFacturXMsi
        /// </summary>
        public void CopierBinDotNetFacturXMsi()
        {
            try
            {
                string szRenvPathOrigineForCopy;
                string szRenvPathDestinationForCopy;

                string currentCoalaRootPathPortable = DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaPortable;
                string currentCoalaRootPath = DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine;

                szRenvPathOrigineForCopy = CopyLibrary.szRajouteAntiBarre(RenvPathForBinOdbcGI2x86Exe);

                if (!Directory.Exists(szRenvPathOrigineForCopy))
                {
                    Directory.CreateDirectory(szRenvPathOrigineForCopy);
                }

                if (DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte)
                {
                    szRenvPathDestinationForCopy = Path.Combine(currentCoalaRootPathPortable.ToLower(), @"bin\DotNet\Factur-X\msi");
                }
                else
                {
                    szRenvPathDestinationForCopy = Path.Combine(currentCoalaRootPath.ToLower(), @"bin\DotNet\Factur-X\msi");
                }

                // Same pattern as CopierBinDotNetFacturX, limited to the msi subfolder.
                CopyFiles(szRenvPathOrigineForCopy, szRenvPathDestinationForCopy);
            }
            catch (Exception exceptionArg)
            {
                ErreurOnCopyFiles = true;
                logErreur(exceptionArg.Message, exceptionArg.StackTrace, exceptionArg.TargetSite, exceptionArg.InnerException, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
            }
        }
        #endregion

        #region logErreur

        /// <summary>
        /// Loger l'erreur dans le fichier des erreurs dans le répertoire globbal/bases/2000/*User*/ 
        /// avec le niveau d'erreur correspondant
        /// <param name="szTableArg">Table concernée par le traitement</param>
        /// <param name="szPileAppelsArg">Pile d'appels pour voir le context du traitement</param>
        /// <param name="methodeBaseArg">methode de base pour voir le context du traitement. Peut étre nulle</param>
        /// <param name="innerExceptionArg">inner exeception pour voir le context de l'exception. Attention - peut étre nulle</param>
        /// <param name="szArgSuppl01Arg">Arguments supplémentaires</param>
        /// <param name="szArgSuppl02Arg">Arguments supplémentaires</param>
        /// <param name="enumFileNameLog">Le nom de fichier de sortie du message d'erreur</param>
        /// <param name="enumLevelFileNameLog">Le niveau du message d'erreur</param>
        /// </summary>
        public void logErreur(string szTableArg, string szPileAppelsArg, MethodBase methodeBaseArg, Exception innerExceptionArg, string szArgSuppl01Arg, string szArgSuppl02Arg, EnumFileNameLog enumFileNameLog, EnumLevelFileNameLog enumLevelFileNameLog)
        {
            // This overload passes no action, so no action column is written for it.
            logErreur(null, szTableArg, szPileAppelsArg, methodeBaseArg, innerExceptionArg, szArgSuppl01Arg, szArgSuppl02Arg, enumFileNameLog, enumLevelFileNameLog);
        }

        /// <summary>
        /// Loger l'erreur dans le fichier des erreurs dans le répertoire globbal/bases/2000/*User*/ 
        /// avec le niveau d'erreur correspondant
        /// <param name="szTableArg">Table concernée par le traitement</param>
        /// <param name="szPileAppelsArg">Pile d'appels pour voir le context du traitement</param>
        /// <param name="methodeBaseArg">methode de base pour voir le context du traitement. Peut étre nulle</param>
        /// <param name="innerExceptionArg">inner exeception pour voir le context de l'exception. Attention - peut étre nulle</param>
        /// <param name="szArgSuppl01Arg">Arguments supplémentaires</param>
        /// <param name="enumFileNameLog">Le nom de fichier de sortie du message d'erreur</param>
        /// <param name="enumLevelFileNameLog">Le niveau du message d'erreur</param>
        /// </summary>
        public void logErreur(string szTableArg, string szPileAppelsArg, MethodBase methodeBaseArg, Exception innerExceptionArg, string szArgSuppl01Arg, EnumFileNameLog enumFileNameLog, EnumLevelFileNameLog enumLevelFileNameLog)
        {
            logErreur(null, szTableArg, szPileAppelsArg, methodeBaseArg, innerExceptionArg, szArgSuppl01Arg, null, enumFileNameLog, enumLevelFileNameLog);
        }

        /// <summary>
        /// Loger l'erreur dans le fichier des erreurs dans le répertoire globbal/bases/2000/*User*/ 
        /// avec le niveau d'erreur correspondant
        /// <param name="szTableArg">Table concernée par le traitement</param>
        /// <param name="szPileAppelsArg">Pile d'appels pour voir le context du traitement</param>
        /// <param name="methodeBaseArg">methode de base pour voir le context du traitement. Peut étre nulle</param>
        /// <param name="innerExceptionArg">inner exeception pour voir le context de l'exception. Attention - peut étre nulle</param>
        /// <param name="enumFileNameLog">Le nom de fichier de sortie du message d'erreur</param>
        /// <param name="enumLevelFileNameLog">Le niveau du message d'erreur</param>
        /// </summary>
        public void logErreur(string szTableArg, string szPileAppelsArg, MethodBase methodeBaseArg, Exception innerExceptionArg, EnumFileNameLog enumFileNameLog, EnumLevelFileNameLog enumLevelFileNameLog)
        {
            logErreur(null, szTableArg, szPileAppelsArg, methodeBaseArg, innerExceptionArg, null, null, enumFileNameLog, enumLevelFileNameLog);
        }

        /// <summary>
        /// Nom du fichier log dans le erreurs.log par défaut ou error_heureminutesseconde_pidCurrentProcess_User.log
        /// </summary>
        /// <param name="actionNameArg">Nom de l'action pour le nom du fichier log</param>
        /// <param name="enumFileNameLog">Le nom de fichier de sortie du message d'erreur</param>
        /// <returns>string pointant sur le fichier de log du context</returns>
        private string GetPathFileNameLog(string actionNameArg, EnumFileNameLog enumFileNameLog)
        {
            var patcherLibrary = new CopyPatcherLibrary();

            string szPathFileNameLog;

            switch (enumFileNameLog)
            {
                // erreurs.log sits in PathLocalBases and is shared by all actions. The temporary
                // logs get a per-action, per-user name from CopyLibrary.
                case EnumFileNameLog.LocalBaseErreursLog:
                    szPathFileNameLog = Path.Combine(DatasCopyFilesOdbcVALBEDOR.PathLocalBases, "erreurs.log");
                    break;
                case EnumFileNameLog.LocalBaseTemporaireErreursLog:
                    szPathFileNameLog = Path.Combine(DatasCopyFilesOdbcVALBEDOR.PathTemporaryFiles, CopyLibrary.GetFileNameErreursLogForTemporaire(actionNameArg, DatasCopyFilesOdbcVALBEDOR.UserIDCoala));
                    break;
                case EnumFileNameLog.LocalBaseTemporaireCpyErreursLog:
                    // Same file name as the temporary errors log, but placed in the Cpy subfolder,
                    // so copy errors are kept apart from other errors.
                    szPathFileNameLog = Path.Combine(DatasCopyFilesOdbcVALBEDOR.PathTemporaryFiles, "Cpy", CopyLibrary.GetFileNameErreursLogForTemporaire(actionNameArg, DatasCopyFilesOdbcVALBEDOR.UserIDCoala));
                    break;
                case EnumFileNameLog.LocalBaseTemporaireErreursHttpLog:
                    szPathFileNameLog = Path.Combine(DatasCopyFilesOdbcVALBEDOR.PathTemporaryFiles, CopyLibrary.GetFileNameErreursHttpLog());
                    break;
                case EnumFileNameLog.LocalBaseImportTempsXmlLog:
                    szPathFileNameLog = Path.Combine(DatasCopyFilesOdbcVALBEDOR.PathLocalBases, "ImportTempsXml.log");
                    break;
                case EnumFileNameLog.LocalBaseTemporaireMajExeCpxJouLig:
                    // These two logs use fixed action names whatever value actionNameArg has.
                    szPathFileNameLog = Path.Combine(DatasCopyFilesOdbcVALBEDOR.PathTemporaryFiles, CopyLibrary.GetFileNameErreursLogForTemporaire("MajExeCpxJouLig", DatasCopyFilesOdbcVALBEDOR.UserIDCoala));
                    break;
                case EnumFileNameLog.LocalBaseTemporaireVerifSupprMgToSql:
                    szPathFileNameLog = Path.Combine(DatasCopyFilesOdbcVALBEDOR.PathTemporaryFiles, CopyLibrary.GetFileNameErreursLogForTemporaire("VerifSupprMgToSql", DatasCopyFilesOdbcVALBEDOR.UserIDCoala));
                    break;
                // Any other value falls back to the temporary errors log.
                default:
                    szPathFileNameLog = Path.Combine(DatasCopyFilesOdbcVALBEDOR.PathTemporaryFiles, CopyLibrary.GetFileNameErreursLogForTemporaire(actionNameArg, DatasCopyFilesOdbcVALBEDOR.UserIDCoala));
                    break;
            }

            return szPathFileNameLog;
        }

        /// <summary>
        /// Loger l'erreur dans le fichier des erreurs
        /// avec le niveau d'erreur correspondant
        /// </summary>
        /// <param name="exArg">Exception</param>
        /// <param name="enumFileNameLogArg">Nom de fichier de sortie du message d'erreur</param>
        /// <param name="enumLevelFileNameLog">Niveau du message d'erreur</param>
        public void logErreur(System.Exception exArg, EnumFileNameLog enumFileNameLogArg, EnumLevelFileNameLog enumLevelFileNameLog)
        {
            // Shorthand that takes message, stack trace, target site and inner exception from the
            // exception. exArg must not be null.
            logErreur(exArg.Message, exArg.StackTrace, exArg.TargetSite, exArg.InnerException, enumFileNameLogArg, enumLevelFileNameLog);
        }

        /// <summary>
        /// Loger l'erreur dans le fichier des erreurs
        /// avec le niveau d'erreur correspondant
        /// </summary>
        /// <param name="exArg">Exception</param>
        /// <param name="szArgSuppl01Arg">Message utilisateur en entrée de lap pile des messages utilisateurs du fichier log des erreurs</param>
        /// <param name="enumFileNameLogArg">Nom de fichier de sortie du message d'erreur</param>
        /// <param name="enumLevelFileNameLog">Niveau du message d'erreur</param>
        /// <param name="szArgSuppl02Arg">Message additionnel utilisateur</param>
        public void logErreur(System.Exception exArg, string szArgSuppl01Arg, string szArgSuppl02Arg, EnumFileNameLog enumFileNameLogArg, EnumLevelFileNameLog enumLevelFileNameLog)
        {
            logErreur(exArg.Message, exArg.StackTrace, exArg.TargetSite, exArg.InnerException, szArgSuppl01Arg, szArgSuppl02Arg, enumFileNameLogArg, enumLevelFileNameLog);
        }

        /// <summary>
        /// Outil pour logguer une erreur durant le paramétrage coala
        /// Loger l'erreur dans le fichier des erreurs dans le répertoire globbal/bases/2000/*User*/ 
        /// </summary>
        /// <param name="szActionArg">Nom de l'action pour le nom du fichier log. Peut être null</param>
        /// <param name="szTableArg">Table concernée par le traitement</param>
        /// <param name="szPileAppelsArg">Pile d'appels pour voir le context du traitement</param>
        /// <param name="methodeBaseArg">methode de base pour voir le context du traitement. Peut étre nulle</param>
        /// <param name="innerExceptionArg">inner exeception pour voir le context de l'exception. Attention - peut étre nulle</param>
        /// <param name="szArgSuppl01Arg">Arguments supplémentaires</param>
        /// <param name="szArgSuppl02Arg">Arguments supplémentaires</param>
        /// <param name="enumFileNameLog">Le nom de fichier de sortie du message d'erreur</param>
        /// <param name="enumLevelFileNameLog">Le niveau du message d'erreur</param>
        public void logErreur(string szActionArg, string szTableArg, string szPileAppelsArg, MethodBase methodeBaseArg, Exception innerExceptionArg, string szArgSuppl01Arg, string szArgSuppl02Arg, EnumFileNameLog enumFileNameLog, EnumLevelFileNameLog enumLevelFileNameLog)
        {
            string szNomFichierLog = null;
            string szSeparateur;
            string tabTmp;

            StreamWriter sw = null;
            var patcherLibrary = new CopyPatcherLibrary();

            try
            {
                // The file is chosen from ActionForLog, not from szActionArg; szActionArg only
                // adds a column to the line.
                szNomFichierLog = GetPathFileNameLog(ActionForLog, enumFileNameLog);

                // The folder is created on demand, so the first error on a new workstation still
                // gets logged.
                string directoryPath = Path.GetDirectoryName(szNomFichierLog);
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }

                // Each call opens the file in append mode and closes it in finally, so one line is
                // written per call and nothing is kept open between calls. Latin-1 encoding is
                // used, so characters outside that set cannot be written as they are.
                sw = new StreamWriter(szNomFichierLog, true, Encoding.GetEncoding("iso-8859-1"));

                szSeparateur = "\t";
                // The date uses the current culture's short date pattern, while the time is always
                // 24-hour HH:mm:ss. Fixed columns: date, time, user, server, assembly.
                tabTmp = DateTime.Now.ToShortDateString();
                tabTmp = tabTmp + szSeparateur + DateTime.Now.ToString("HH:mm:ss");
                tabTmp = tabTmp + szSeparateur + DatasCopyFilesOdbcVALBEDOR.UserIDCoala;
                tabTmp = tabTmp + szSeparateur + DatasCopyFilesOdbcVALBEDOR.NomServeur;
                tabTmp = tabTmp + szSeparateur + CopyLibrary.GetNameExecutingAssembly();

                // Optional columns are added only when non-null, so the number of columns varies
                // from line to line. For example, a line with no action and no inner exception has
                // two fewer fields than one with both.
                if (szActionArg != null)
                {
                    tabTmp = tabTmp + szSeparateur + szActionArg;
                }

                tabTmp = tabTmp + szSeparateur;

                // An unlisted level leaves the level column empty, but its tab is still written.
                switch (enumLevelFileNameLog)
                {
                    case EnumLevelFileNameLog.Error:
                        tabTmp = tabTmp + "Erreur";
                        break;
                    case EnumLevelFileNameLog.Warning:
                        tabTmp = tabTmp + "Warning";
                        break;
                    case EnumLevelFileNameLog.Information:
                        tabTmp = tabTmp + "Information";
                        break;
                }

                tabTmp = tabTmp + szSeparateur + szTableArg;
                tabTmp = tabTmp + szSeparateur + szPileAppelsArg;
                if (methodeBaseArg != null) tabTmp = tabTmp + szSeparateur + methodeBaseArg.ToString();

                // The inner exception column is left out when its message is blank, not just when
                // it is null.
                if (innerExceptionArg != null && !string.IsNullOrWhiteSpace(innerExceptionArg.Message)) tabTmp = tabTmp + szSeparateur + innerExceptionArg.Message;
                if (szArgSuppl01Arg != null) tabTmp = tabTmp + szSeparateur + szArgSuppl01Arg;
                if (szArgSuppl02Arg != null) tabTmp = tabTmp + szSeparateur + szArgSuppl02Arg;

                sw.WriteLine(tabTmp);
            }
            catch (Exception)
            {
                // une erreur d'écriture du log est ignorée
            }
            finally
            {
                // sw stays null if the constructor failed, so Close is called only on a writer
                // that was opened.
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Récupération des trucs dans addTreatError et mise dans logErreur
        /// </summary>
        /// <param name="addTreatError">Structure d'erreurs</param>
        /// <param name="functionName">Nom de la fonction</param>
        /// <param name="addMessInfoWarnDebug">Si true - ajoute aussi les messages warning, info et debug</param>
        [SuppressMessage("StyleCop", "SA1305:FieldNamesMustNotUseHungarianNotation", MessageId = "sb", Justification = "Reviewed. Suppression is OK here.")]
        public void TransfererErrorsOnLogs(AddTreatError addTreatError, string functionName, bool addMessInfoWarnDebug)
        {
            StringBuilder sb;

            // Fatal errors and plain errors always go to the shared erreurs.log, whatever the flag
            // says.
            if (addTreatError.ExistsTreatFatal)
            {
                sb = addTreatError.GetFatal();
                logErreur(sb.ToString(), functionName, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
            }

            if (addTreatError.ExistsTreatError)
            {
                sb = addTreatError.GetError();
                logErreur(sb.ToString(), functionName, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
            }

            // Warning, info and debug messages are written only when asked for, and to the
            // temporary log instead of the shared one.
            if (addMessInfoWarnDebug)
            {
                if (addTreatError.ExistsTreatWarn)
                {
                    sb = addTreatError.GetWarn();
                    logErreur(sb.ToString(), functionName, null, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Warning);
                }

                if (addTreatError.ExistsTreatInfo)
                {
                    sb = addTreatError.GetInfo();
                    logErreur(sb.ToString(), functionName, null, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Information);
                }

                // Debug messages are written with the Information level, so in the log they cannot
                // be told apart from info messages.
                if (addTreatError.ExistsTreatDebug)
                {
                    sb = addTreatError.GetDebug();
                    logErreur(sb.ToString(), functionName, null, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Information);
                }
            }
        }
    }
}
