/*
 * Copies helper programs and libraries from a shared or portable install root into local folders,
 * then launches them, with export and conversion settings passed through a serialized XML file.
 * The public entry points run exports (profiles, collaborators, folders, entities), run MongoToSql
 * or CopieTableSqlSvr jobs, or return a helper's full path once it has been copied. List-based
 * sets are copied through a new CopyFilesOdbcVALBEDOR each time. A flag on the shared
 * DatasCopyFilesOdbcVALBEDOR keeps each set from being copied again after a success, unless the
 * copy is forced. Single files go through CopierOneFileForExportDossier, which skips files whose
 * write times match. The usual order is copy, serialize the arguments, check the executable
 * exists, then launch; most failures are logged and swallowed rather than thrown.
 */
using System;
using System.IO;
using CalneLia.BillingCore;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.FileCopier;
using CalneLia.BillingCore.FileCopier.Enums;

// Version C01V01R01

namespace BillingDAO.Libraries
{
    /// <summary>
    /// Export Coala - Initialisation des objets et des variables
    /// </summary>
    public class ExportDossierCoala01
	{
		// *************************
		//        CopyFilesNet
		// *************************
		#region "***** CopyFilesNet 0804 *****"
		#region "***** Fonctions de copie GI 2 *****"
		#region "***** Fonctions de copie GI 2 C01 Nouveau set *****"
		#region "***** Constantes ET Variables 9999 *****"
		/// <summary>
		/// Classe DatasCopyFilesOdbcVALBEDOR ou l'on retrouve toutes les données inhérentes à Coala Exe .Net
		/// </summary>
		private DatasCopyFilesOdbcVALBEDOR DatasCopyFilesOdbcVALBEDOR { get; set; }
        /// <summary>
        /// Classe CoalaIni ou l'on retrouve les variables Ini
        /// </summary>
        private CoalaIni CoalaIni { get; set; }

        /// <summary>
        /// Classe CopyLibrary.
        /// </summary>
        private CopyLibrary CopyLibrary { get; set; }

        /// <summary>
        /// Classe CopyLibraries.
        /// </summary>
        private CopyLibraries CopyLibraries { get; set; }

        /// <summary>
        /// Copied into bTesterNoVersionFinLIBFrm of every argument file that szSerializedFileArgXml
        /// writes, except for SynchroMP100, which forces it to true. The constructor sets it to
        /// false, so a caller that needs the launched program to see true must set it before
        /// calling an export or job method on this instance.
        /// </summary>
        public bool TesterNoVersionFinLIB { get; set; }

        #endregion

        #region "***** Méthodes Utiles Exe 9999 *****"
        /// <summary>
        /// Constructeur - Initialisation de toutes les variables.
        /// </summary>
        public ExportDossierCoala01(DatasCopyFilesOdbcVALBEDOR datasCopyFilesOdbcVALBEDOR)
        {
            //*** Data
            DatasCopyFilesOdbcVALBEDOR = datasCopyFilesOdbcVALBEDOR;
            //*** CopyLibrary.
            CopyLibrary = new CopyLibrary();
            //*** CopyLibraries.
            CopyLibraries = new CopyLibraries(DatasCopyFilesOdbcVALBEDOR);
            //*** CoalaIni
            CoalaIni = new CoalaIni(DatasCopyFilesOdbcVALBEDOR,CopyLibraries);
            //***
            TesterNoVersionFinLIB = false;
        }

        /// <summary>
        /// szRenvPathForExportDossierCoalaExe
        /// </summary>
        /// <returns></returns>
        private string szRenvPathForExportDossierCoalaExe(EnumMajDatasFromMajStruBase majDatasFromMajStruBase)
        {
            string szPathForExportDossierCoalaExe;

            // A disconnected workstation runs the program from PathCoalaRacineCoalaExeFrm whatever
            // majDatasFromMajStruBase holds, so the argument only matters on a connected
            // workstation.
            if (DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte)
            {
                szPathForExportDossierCoalaExe = DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaExeFrm;
            }
            else
            {
                if (majDatasFromMajStruBase == EnumMajDatasFromMajStruBase.Yes)
                {
                    // Only when connected and updating from a structure update does the program
                    // run from the "ExpDosCoa" subfolder of the local temporary VALBEDOR folder. The
                    // copy and the launch both get their folder from this method, so they always
                    // agree.
                    szPathForExportDossierCoalaExe = Path.Combine(CoalaIni.szRenvPathTemporaireGI2OnPosteLocal(), "ExpDosCoa");
                }
                else
                {
                    szPathForExportDossierCoalaExe = DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaExeFrm;
                }
                
            }

            // The result is a folder without the file name.
            // szRenvPathFileNameExportDossierCoalaExe appends the exe name, and
            // CopierExportDossierCoalaExe hands the same folder to the copier as its destination.
            return szPathForExportDossierCoalaExe;
        }

        /// <summary>
        /// szRenvPathForMongoToSqlExe
        /// </summary>
        /// <returns></returns>
        private string szRenvPathForMongoToSqlExe(EnumMajDatasFromMajStruBase majDatasFromMajStruBase)
        {
            string szPathForMongoToSqlExe;

            // Makes the same three-way choice as szRenvPathForExportDossierCoalaExe, but the
            // temporary subfolder is "MogoToSql". CopierMongoToSqlExe and
            // szRenvPathFileNameMongoToSqlExe both resolve their folder here, so the copy target
            // and the launched path stay the same folder for the same majDatasFromMajStruBase.
            if (DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte)
            {
                szPathForMongoToSqlExe = DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaExeFrm;
            }
            else
            {
                if (majDatasFromMajStruBase == EnumMajDatasFromMajStruBase.Yes)
                {
                    // Connected and updating from a structure update: the folder sits under the
                    // local temporary folder given by CoalaIni, not under the exe root.
                    szPathForMongoToSqlExe = Path.Combine(CoalaIni.szRenvPathTemporaireGI2OnPosteLocal(), "MogoToSql");
                }
                else
                {
                    szPathForMongoToSqlExe = DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaExeFrm;
                }
            }
            
            return szPathForMongoToSqlExe;
        }

        /// <summary>
        /// szRenvPathFileNameExportDossierCoalaExe
        /// </summary>
        /// <param name="bWithGuillementsArg"></param>
        /// <returns></returns>
        private string szRenvPathFileNameExportDossierCoalaExe(EnumMajDatasFromMajStruBase majDatasFromMajStruBase, bool bWithGuillementsArg)
        {
            string szPathFileNameExportDossierCoalaExe;
            
            // The folder goes through szRajouteAntiBarre before ExportDossierCoala.exe is
            // appended, so the result is a full file path. The unquoted form (false) is the one
            // tested for existence in ExecuterExportDossierCoalaExe. The export entry points pass
            // the bWithGuillementsArg form as the job to launch.
            szPathFileNameExportDossierCoalaExe = CopyLibrary.szRajouteAntiBarre(szRenvPathForExportDossierCoalaExe(majDatasFromMajStruBase)) + "ExportDossierCoala.exe";
            if (bWithGuillementsArg)
            {
                // Only this optional step changes the text: szRenvCommandeBatExeWithGuillemets
                // wraps the path built above for use as a command.
                szPathFileNameExportDossierCoalaExe = CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameExportDossierCoalaExe);
            }
            return szPathFileNameExportDossierCoalaExe;
        }

        /// <summary>
        /// szRenvPathFileNameMongoToSqlExe
        /// </summary>
        /// <param name="bWithGuillementsArg"></param>
        /// <returns></returns>
        private string szRenvPathFileNameMongoToSqlExe(EnumMajDatasFromMajStruBase majDatasFromMajStruBase, bool bWithGuillementsArg)
        {
            string szPathFileNameMongoToSqlExe;

            // Builds the path the same way as the export program, but with MongoToSql.exe and the
            // MongoToSql folder rule, so the existence test and the launch in
            // ExecuterMongoToSqlExe refer to one file.
            szPathFileNameMongoToSqlExe = CopyLibrary.szRajouteAntiBarre(szRenvPathForMongoToSqlExe(majDatasFromMajStruBase)) + "MongoToSql.exe";
            if (bWithGuillementsArg)
            {
                szPathFileNameMongoToSqlExe = CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameMongoToSqlExe);
            }
            return szPathFileNameMongoToSqlExe;
        }

        /// <summary>
        /// ' Copier un fichier.
        /// </summary>
        /// <param name="szRepOrigArg"></param>
        /// <param name="szRepDestArg"></param>
        /// <param name="szFileNameArg"></param>
        public void CopierOneFileForExportDossier(string szRepOrigArg, string szRepDestArg, string szFileNameArg)
        {
            // Stays null when the destination is absent. The timestamp comparison below is then
            // skipped, so a missing destination is always copied when the source exists.
            DateTime? dtLastWriteTimeFileDest = null;
            bool bCopy;
            bool bFileDestExiste;
            bool bFileOrigExiste;
            string szFileNameDest = string.Empty;

            try
            {
                string szFileNameOrig;
                string szFormAppelant = "";
                //
                bCopy = true;
                dtLastWriteTimeFileDest = null;
                //
                szFileNameDest = CopyLibrary.szRajouteAntiBarre(szRepDestArg) + szFileNameArg;
                szFileNameOrig = CopyLibrary.szRajouteAntiBarre(szRepOrigArg) + szFileNameArg;
                // Both existence tests run with dialogs off, so a missing file is not an error
                // here: a missing source means nothing happens, and a missing destination just
                // forces the copy.
                bFileDestExiste = CopyLibraries.bTesteExisteFichierWithFSO(szFileNameDest, EnumAffDialogException.No);
                //
                bFileOrigExiste = CopyLibraries.bTesteExisteFichierWithFSO(szFileNameOrig, EnumAffDialogException.No);
                if (bFileDestExiste)
                {
                    // The destination time is read before anything is deleted, because the copy
                    // decision below compares it with the source's current time.
                    dtLastWriteTimeFileDest = File.GetLastWriteTime(szFileNameDest);
                }
                //
                if (bFileOrigExiste)
                {
                    //
                    if (!CopyLibrary.bTesteIsNull(dtLastWriteTimeFileDest))
                    {
                        // The only skip rule is exact equality of last write times. Example:
                        // source and destination both stamped 10:00:00 are left alone. A
                        // destination stamped 09:00 or 11:00 is replaced, so an older source also
                        // overwrites a newer destination.
                        if (File.GetLastWriteTime(szFileNameOrig) == dtLastWriteTimeFileDest)
                        {
                            bCopy = false;
                        }
                    }
                    //
                    if (bCopy)
                    {
                        if (bFileDestExiste)
                        {
                            // The existing destination is deleted first, with dialogs off, and
                            // only then is bCopyFileWithFSO called. That call gets empty
                            // szFormAppelant text and EnumEndPrgException.No.
                            CopyLibraries.DetruireFichierFileDeleteAndTest(szFileNameDest, EnumAffDialogException.No);
                        }
                        //
                        CopyLibraries.bCopyFileWithFSO(szFileNameOrig, szFileNameDest, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog, szFormAppelant);
                    }
                }
            }
            catch (Exception excepErr)
            {
                // Any exception is logged with the destination file name (empty if it failed
                // before the name was built) and then swallowed. Callers looping over many files,
                // such as CopyFilesAndSubDirectories, therefore go on to the next file.
                CopyLibraries.AfficherDialogBoxErrorWithException(excepErr, "CopierOneFileForExportDossier", szFileNameDest, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// CopierExportDossierCoalaExe
        /// </summary>
        private void CopierExportDossierCoalaExe(EnumMajDatasFromMajStruBase majDatasFromMajStruBase)
        {
            try
            {
                // The binaries are copied at most once per DatasCopyFilesOdbcVALBEDOR instance. The
                // flag is set only when ErreurOnCopyFiles is false, so a failed copy is retried on
                // the next call.
                if (!DatasCopyFilesOdbcVALBEDOR.bCopyBinariesExportDossierCoala)
                {
                    // A new CopyFilesOdbcVALBEDOR is built for each attempt on the same shared
                    // data. Its ErreurOnCopyFiles reports whether this attempt failed, and the
                    // success flag below depends on it.
                    CopyFilesOdbcVALBEDOR copyFilesOdbcVALBEDOR = new CopyFilesOdbcVALBEDOR(DatasCopyFilesOdbcVALBEDOR);
                    //******            
                    copyFilesOdbcVALBEDOR.SetAttributesExportDossierCoala(szRenvPathForExportDossierCoalaExe(majDatasFromMajStruBase));
                    // Each copy set passes its own tag to SetAttributesErreursLog: "cpyED" here,
                    // and "cpyMgoSql", "cpySendmailGescab", "cpyCT", "cpyRP", "cpyFX" and
                    // "cpyFXMsi" in the other copy methods.
                    copyFilesOdbcVALBEDOR.SetAttributesErreursLog("cpyED");
                    copyFilesOdbcVALBEDOR.CopierExportDossierCoala(EnumListFilesTxtCopyX86.ListeBinairesExportDossierTxt);
                    //
                    if (!copyFilesOdbcVALBEDOR.ErreurOnCopyFiles)
                    {
                        // The flag belongs to the shared data object, not to a folder. After a
                        // successful copy into one folder, a later call whose
                        // majDatasFromMajStruBase resolves to the other folder copies nothing, and
                        // the launch then depends on the program already being there.
                        DatasCopyFilesOdbcVALBEDOR.bCopyBinariesExportDossierCoala = true;
                    }
                }
            }
            catch (Exception excepErr)
            {
                // A thrown copy is logged and swallowed with the flag still false, so the next
                // export tries the copy again before its launch.
                CopyLibraries.AfficherDialogBoxErrorWithException(
                    excepErr, "CopierExportDossierCoalaExe", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// CopierMongoToSqlExe
        /// </summary>
        private void CopierMongoToSqlExe(EnumMajDatasFromMajStruBase majDatasFromMajStruBase)
        {
            try
            {
                // Uses its own flag, bCopyBinariesMongoToSqlExe, which is separate from the export
                // flag. Copying one program never marks the other as copied.
                if (!DatasCopyFilesOdbcVALBEDOR.bCopyBinariesMongoToSqlExe)
                {
                    CopyFilesOdbcVALBEDOR copyFilesOdbcVALBEDOR = new CopyFilesOdbcVALBEDOR(DatasCopyFilesOdbcVALBEDOR);
                    //******            
                    copyFilesOdbcVALBEDOR.SetAttributesMongoToSql(szRenvPathForMongoToSqlExe(majDatasFromMajStruBase));
                    copyFilesOdbcVALBEDOR.SetAttributesErreursLog("cpyMgoSql");
                    // The list value passed is ListeBinairesExportDossierTxt, the same one the
                    // export copy uses. The destination folder comes from SetAttributesMongoToSql
                    // two lines above.
                    copyFilesOdbcVALBEDOR.CopierMongoToSql(EnumListFilesTxtCopyX86.ListeBinairesExportDossierTxt);
                    //
                    if (!copyFilesOdbcVALBEDOR.ErreurOnCopyFiles)
                    {
                        // Set only after an error-free attempt, as for the export program. A
                        // failed or thrown copy leaves it false and is retried on the next
                        // ExecuterMongoToSqlExeWithForcerOrNot call.
                        DatasCopyFilesOdbcVALBEDOR.bCopyBinariesMongoToSqlExe = true;
                    }
                }
            }
            catch (Exception excepErr)
            {
                CopyLibraries.AfficherDialogBoxErrorWithException(
                    excepErr, "CopierMongoToSqlExe", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// ' Executer CopieTableSqlSvrExe.
        /// </summary>
        /// <param name="szJobToDoArg">fichier exe lancer par le follow up. ("CreerTable")</param>
        /// <param name="szArgumentsArg">Les arguments pour la création de la table</param>
        public void ExecuterCopieTableSqlSvrExe(string szJobToDoArg, string szArgumentsArg)
        {
            // szChCmd only feeds the log and error messages. szNullVide keeps a null job or
            // argument from breaking the text, while the launch below gets the raw, unmodified
            // arguments.
            string szChCmd = CopyLibrary.szNullVide(szJobToDoArg) + " " + CopyLibrary.szNullVide(szArgumentsArg);
            //
            try
            {
                // The existence test calls szRenvPathFileNameForCopieTableSqlSvrExe, which first
                // runs the x86 copy step (skipped once bCopyBinariesBinOdbcGi2X86 is set), so the
                // test sees the file after any copy. On the missing branch the path is resolved a
                // second time for the message.
                if (!CopyLibraries.bTesteExisteFichierWithFSO(szRenvPathFileNameForCopieTableSqlSvrExe(false), EnumAffDialogException.No))
                {
                    CopyLibraries.logErreur("Fichier introuvable : " + szRenvPathFileNameForCopieTableSqlSvrExe(false), szChCmd, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                }
                else
                {
                    // Every launch leaves an Information line in the temporary log before the
                    // process starts. ShellProcessusWithFileBat gets true as its third argument,
                    // the position where ExecuterMongoToSqlExe passes bWaitEndOfProcessArg.
                    CopyLibraries.logErreur("VB-ExecuterCopieTableSqlSvrExe", szChCmd, null, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Information);
                    CopyLibraries.ShellProcessusWithFileBat(szJobToDoArg, szArgumentsArg, true);
                }
            }
            catch (Exception excepErr)
            {
                // Failures in the check or the launch are logged with the command text and
                // swallowed. The method returns nothing, so callers cannot tell a missing exe from
                // a completed run.
                CopyLibraries.AfficherDialogBoxErrorWithException(excepErr, "ExecuterCopieTableSqlSvrExe", szChCmd, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// ExecuterExportDossierCoalaExe
        /// </summary>
        public void ExecuterExportDossierCoalaExe(EnumMajDatasFromMajStruBase majDatasFromMajStruBase, string szJobToDoArg, string szArgumentsArg)
        {
            // The file tested is the unquoted path for majDatasFromMajStruBase, while the program
            // launched is szJobToDoArg. The export entry points pass the quoted form of that same
            // path, so the check and the launch agree only when majDatasFromMajStruBase is the
            // same for both.
            string szChCmd = CopyLibrary.szNullVide(szJobToDoArg) + " " + CopyLibrary.szNullVide(szArgumentsArg);
            //
            try
            {
                if (!CopyLibraries.bTesteExisteFichierWithFSO(szRenvPathFileNameExportDossierCoalaExe(majDatasFromMajStruBase, false), EnumAffDialogException.No))
                {
                    CopyLibraries.logErreur("Fichier introuvable : " + szRenvPathFileNameExportDossierCoalaExe(majDatasFromMajStruBase, false), szChCmd, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                }
                else
                {
                    // Logs the job and arguments at Information before launching, the same pattern
                    // as ExecuterCopieTableSqlSvrExe, with the same fixed third argument true.
                    CopyLibraries.logErreur("VB-ExecuterExportDossierCoalaExe", szChCmd, null, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Information);
                    CopyLibraries.ShellProcessusWithFileBat(szJobToDoArg, szArgumentsArg, true);
                }
            }
            catch (Exception excepErr)
            {
                CopyLibraries.AfficherDialogBoxErrorWithException(excepErr, "ExecuterExportDossierCoalaExe", szChCmd, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// ExecuterMongoToSqlExe
        /// </summary>
        public void ExecuterMongoToSqlExe(EnumMajDatasFromMajStruBase majDatasFromMajStruBase, string szJobToDoArg, string szArgumentsArg, bool bWaitEndOfProcessArg)
        {
            try
            {
                // Unlike the other two job launchers, the command text for the logs is built
                // inline without szNullVide, and the caller's bWaitEndOfProcessArg is forwarded
                // instead of a fixed true.
                if (!CopyLibraries.bTesteExisteFichierWithFSO(szRenvPathFileNameMongoToSqlExe(majDatasFromMajStruBase, false), EnumAffDialogException.No))
                {
                    // With no MongoToSql.exe in the resolved folder (for example after a copy that
                    // failed and left the flag false), the job is only logged at Error level and
                    // the method returns normally.
                    CopyLibraries.logErreur("Fichier introuvable : " + szRenvPathFileNameMongoToSqlExe(majDatasFromMajStruBase, false), szJobToDoArg + " " + szArgumentsArg, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                }
                else
                {
                    CopyLibraries.logErreur("VB-ExecuterMongoToSqlExe", szJobToDoArg + " " + szArgumentsArg, null, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Information);
                    CopyLibraries.ShellProcessusWithFileBat(szJobToDoArg, szArgumentsArg, bWaitEndOfProcessArg);
                }
            }
            catch (Exception excepErr)
            {
                CopyLibraries.AfficherDialogBoxErrorWithException(excepErr, "ExecuterMongoToSqlExe", szJobToDoArg + " " + szArgumentsArg, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// ExecuterMongoToSqlExeWithForcerOrNot
        /// </summary>
        public void ExecuterMongoToSqlExeWithForcerOrNot(EnumTypeTraitMongoToSql enumTypeTraitMongoToSqlArg, bool bWaitEndOfProcessArg, EnumMajDatasFromMajStruBase majDatasFromMajStruBase)
        {
            //*****
            CopierMongoToSqlExe(majDatasFromMajStruBase);
            //
            string szSerializedFileArgXmlFrm = szSerializedFileArgXml(EnumExeVALBEDOR.MongoToSql, enumTypeTraitMongoToSqlArg, null, null, null, null, majDatasFromMajStruBase);
            //
            ExecuterMongoToSqlExe(majDatasFromMajStruBase, szRenvPathFileNameMongoToSqlExe(majDatasFromMajStruBase, true), szSerializedFileArgXmlFrm, bWaitEndOfProcessArg);
        }

        /// <summary>
        /// TraitementsForNewEntiteOnSQL
        /// </summary>
        public void TraitementsForNewEntiteOnSQL(string codeEntite, EnumMajDatasFromMajStruBase majDatasFromMajStruBase)
        {
            //*****
            CopyBinOdbcGI2ExeCopieTableSqlSvrExe();
            //
            string szSerializedFileArgXmlFrm = szSerializedFileArgXml(EnumExeVALBEDOR.CopieTableSqlSvr, EnumTypeTraitMongoToSql.None, null, "NEW_ENTITE", codeEntite, null, majDatasFromMajStruBase);
            //
            ExecuterCopieTableSqlSvrExe(szRenvPathFileNameForCopieTableSqlSvrExe(true), szSerializedFileArgXmlFrm);
        }

        /// <summary>
        /// GenererFichierXmlCmiUnCollabo
        /// </summary>
        public void GenererFichierXmlCmiUnCollabo(string codeCollabo, EnumMajDatasFromMajStruBase majDatasFromMajStruBase)
        {
            //*****
            CopyBinOdbcGI2ExeCopieTableSqlSvrExe();
            //
            string szSerializedFileArgXmlFrm = szSerializedFileArgXml(EnumExeVALBEDOR.CopieTableSqlSvr, EnumTypeTraitMongoToSql.None, null, "XML_WRITE_CMI", null, codeCollabo, majDatasFromMajStruBase);
            //
            ExecuterCopieTableSqlSvrExe(szRenvPathFileNameForCopieTableSqlSvrExe(true), szSerializedFileArgXmlFrm);
        }

        /// <summary>
        /// szSerializedFileArgXmlFrm
        /// </summary>
        private string szSerializedFileArgXml(EnumExeVALBEDOR enumExeGI2Arg, EnumTypeTraitMongoToSql enumTypeTraitMongoToSqlArg, ArgsForExportDossierCoala argsForExportDossierCoala, string szActionCopieTableSqlSvrArg, string szCodeEntiteArg, string codeCollaboArg, EnumMajDatasFromMajStruBase majDatasFromMajStruBase)
        {
            // Stays empty for an EnumExeVALBEDOR value the switch below does not handle. It is
            // then passed as is to szRenvFileTempoXml to name the temporary file.
            string szIdExe = string.Empty;

            // The structure is rebuilt on every call from the shared StruFiltrePrcp01 by
            // AppliFiltrePrcp01. The fields set below are therefore applied on top of the current
            // shared values each time, not on top of those from an earlier call.
            StruFiltrePrcp01 strStruFiltrePrcp01 = new StruFiltrePrcp01();
            // StruFiltrePrcp01 on the shared data is passed by ref, so GetStruFiltrePrcp01 works
            // on the instance kept in DatasCopyFilesOdbcVALBEDOR, not on a copy made here.
            AppliFiltrePrcp01 appliFiltrePrcp01 = new AppliFiltrePrcp01(DatasCopyFilesOdbcVALBEDOR);
            //
            strStruFiltrePrcp01.Initialize();
            //On garde les valeurs def ci dessous
            strStruFiltrePrcp01 = appliFiltrePrcp01.GetStruFiltrePrcp01(ref DatasCopyFilesOdbcVALBEDOR.StruFiltrePrcp01);
            //
            strStruFiltrePrcp01.strOthersDatasXml.bNoAffichageFormFrm = true;
            // Every argument file asks the launched program for no form and no message box on
            // error, clears both Coala version flags, and names the current assembly as the
            // launcher. These values replace whatever the shared structure held.
            strStruFiltrePrcp01.strOthersDatasXml.bNoMsgBoxOnErrorFrm = true;
            strStruFiltrePrcp01.strFlagsCommonAppli.bVersionCoalaExeNet = false;
            strStruFiltrePrcp01.strFlagsCommonAppli.bVersionCoalaC = false;
            // Also copied into each file: the caller's majDatasFromMajStruBase and this instance's
            // TesterNoVersionFinLIB, unless a later branch replaces them.
            strStruFiltrePrcp01.strFlagsCommonAppli.szExeLanceurFrm = CopyLibrary.GetNameExecutingAssembly();
            //
            strStruFiltrePrcp01.strOthersDatasXml.MajDatasFromMajStruBase = majDatasFromMajStruBase;
            //
            strStruFiltrePrcp01.strOthersDatasXml.bTesterNoVersionFinLIBFrm = TesterNoVersionFinLIB;
            //
            switch (enumExeGI2Arg)
            {
                // For CopieTableSqlSvr the action string is stored as szTypeActionFrm even when it
                // is null. Only "NEW_ENTITE" and "XML_WRITE_CMI" add data, so any other action
                // travels with just the common fields.
                case EnumExeVALBEDOR.CopieTableSqlSvr:
                    szIdExe = "cpyTSql";
                    strStruFiltrePrcp01.strFlagsCommonAppli.szTypeActionFrm = szActionCopieTableSqlSvrArg;
                    switch (szActionCopieTableSqlSvrArg)
                    {
                        case "NEW_ENTITE":
                            // TraitementsForNewEntiteOnSQL takes this branch and fills the entity
                            // code. GenererFichierXmlCmiUnCollabo takes the next one, which fills
                            // the collaborator code and sets bCollaboFrm to true.
                            strStruFiltrePrcp01.strOthersDatasXml.szCodeEntiteFrm = szCodeEntiteArg;
                            break;
                        case "XML_WRITE_CMI":
                            strStruFiltrePrcp01.strOthersDatasXml.szCodeCollaboSiteFrm = codeCollaboArg;
                            strStruFiltrePrcp01.strOthersDatasXml.bCollaboFrm = true;
                            break;
                    }

                    break;
                case EnumExeVALBEDOR.MongoToSql:
                    // For MongoToSql the enum is converted by
                    // LockMongoToSql.GetEnumTypeTraitMongoToSqlWithEnum. The other branches pass
                    // EnumTypeTraitMongoToSql.None and never convert it, so it has no effect for
                    // them.
                    szIdExe = "mongTSql";
                    strStruFiltrePrcp01.strOthersDatasXml.vszMongoToSqlTypeTraitementFrm = LockMongoToSql.GetEnumTypeTraitMongoToSqlWithEnum(enumTypeTraitMongoToSqlArg);
                    break;
                case EnumExeVALBEDOR.ExportDossierCoala:
                    // argsForExportDossierCoala is used here without a null check, so this branch
                    // needs a non-null argument. Each of the four export entry points builds a new
                    // ArgsForExportDossierCoala before calling.
                    strStruFiltrePrcp01.strFlagsCommonAppli.szActionExporDossierCoala = argsForExportDossierCoala.ActionExporDossierCoala;
                    szIdExe = "expDoss"; 
                    switch (argsForExportDossierCoala.ActionExporDossierCoala)
                    {
                        // EXPORT_PROFILS adds no flags beyond the action string, and an action
                        // string matching none of these cases does the same.
                        case "EXPORT_PROFILS":                           
                            break;
                        case "EXPORT_COLLABORATEURS_ALL":
                            // Example: exporterTousCollaborateursAllNet sets bMajHistoCollabo to
                            // false, so bMajHistoCollaboFrm is written as false.
                            strStruFiltrePrcp01.strOthersDatasXml.bMajHistoCollaboFrm = argsForExportDossierCoala.bMajHistoCollabo;
                            break;
                        case "EXPORT_DOSSIERS_ALL":
                            // Example: exporterTousDossiersAllNet(false, true, false, ...) gives
                            // EXPORT_DOSSIERS_ALL with bMajHistoDossierFrm true,
                            // bMajExoJouExeEntiteNonFrm false and bMajExoDatasExerciceStandardFrm
                            // true.
                            strStruFiltrePrcp01.strOthersDatasXml.bMajHistoDossierFrm = argsForExportDossierCoala.bMajHistoDossier;
                            strStruFiltrePrcp01.strOthersDatasXml.bMajExoJouExeEntiteNonFrm = argsForExportDossierCoala.bMajExoJouExeEntiteNon;
                            strStruFiltrePrcp01.strOthersDatasXml.bMajExoDatasExerciceStandardFrm = argsForExportDossierCoala.bMajExoDatasExerciceStandard;
                            break;
                        case "EXPORT_DOSSIERS_ENTITES_ALL":
                            // Only the standard exercise flag is forwarded here;
                            // exporterTousDossiersEntitesAllNet always sets it to true.
                            strStruFiltrePrcp01.strOthersDatasXml.bMajExoDatasExerciceStandardFrm = argsForExportDossierCoala.bMajExoDatasExerciceStandard;
                            break;
                        case "EXPORT_ENTITES_ALL":
                            // Forwards the same three flags as EXPORT_DOSSIERS_ALL. The only
                            // difference in the file is the action string chosen by bEntiteArg in
                            // exporterTousDossiersAllNet.
                            strStruFiltrePrcp01.strOthersDatasXml.bMajHistoDossierFrm = argsForExportDossierCoala.bMajHistoDossier;
                            strStruFiltrePrcp01.strOthersDatasXml.bMajExoJouExeEntiteNonFrm = argsForExportDossierCoala.bMajExoJouExeEntiteNon;
                            strStruFiltrePrcp01.strOthersDatasXml.bMajExoDatasExerciceStandardFrm = argsForExportDossierCoala.bMajExoDatasExerciceStandard;
                            break;
                    }
                    break;
                //**** evol synchro mp100
                case EnumExeVALBEDOR.SynchroMP100:
                    // This assignment comes after the common copy of TesterNoVersionFinLIB, so
                    // SynchroMP100 always writes true. Moving it above that line would let the
                    // instance property win.
                    strStruFiltrePrcp01.strOthersDatasXml.bTesterNoVersionFinLIBFrm = true;
                    szIdExe = "SyMP100";
                    break;
            }
            //*********
            //' Sauvegarde des paramètres de l'appli appelant sous Forme Xml **************************************
            string szPathFileNameArgXmlSerializedFrm = Path.Combine(CoalaIni.szPathLocalBasesTemporaryFilesXml(), CopyLibraries.szRenvFileTempoXml(szIdExe));
            // The file goes into the XML temporary folder from CoalaIni, under a name derived from
            // szIdExe. It is written before the method returns, so it exists when the caller
            // starts the program.
            CopyLibraries.GetFileXmlSerialized(strStruFiltrePrcp01, szPathFileNameArgXmlSerializedFrm);
            // The result starts with a space and carries the path without quotes; callers use it
            // directly as the arguments string. Example: with temp file path P the result is "
            // /PATH_FILE_NAME_ARG_XML_SERIALIZED:P".
            return " /PATH_FILE_NAME_ARG_XML_SERIALIZED:" + szPathFileNameArgXmlSerializedFrm;
        }

        /// <summary>
        /// exporterProfils
        /// </summary>
        public void exporterProfilsAllNet(EnumMajDatasFromMajStruBase majDatasFromMajStruBase)
        {
            string szSerializedFileArgXmlFrm;
            // Each export entry point follows the same order: build the arguments, copy the
            // binaries, serialize, launch. The copy has to come before the launch, because
            // ExecuterExportDossierCoalaExe only logs "Fichier introuvable" when the exe is
            // absent.
            ArgsForExportDossierCoala argsForExportDossierCoala = new ArgsForExportDossierCoala();
            //
            argsForExportDossierCoala.ActionExporDossierCoala = "EXPORT_PROFILS";
            //
            CopierExportDossierCoalaExe(majDatasFromMajStruBase);
            //
            szSerializedFileArgXmlFrm = szSerializedFileArgXml(EnumExeVALBEDOR.ExportDossierCoala, EnumTypeTraitMongoToSql.None, argsForExportDossierCoala, null, null, null, majDatasFromMajStruBase);
            //
            ExecuterExportDossierCoalaExe(majDatasFromMajStruBase, szRenvPathFileNameExportDossierCoalaExe(majDatasFromMajStruBase, true), szSerializedFileArgXmlFrm);
        }

        /// <summary>
        /// exporterTousCollaborateurs
        /// </summary>
        public void exporterTousCollaborateursAllNet(EnumMajDatasFromMajStruBase majDatasFromMajStruBase)
        {
            string szSerializedFileArgXmlFrm;
            ArgsForExportDossierCoala argsForExportDossierCoala = new ArgsForExportDossierCoala();
            //
            argsForExportDossierCoala.ActionExporDossierCoala = "EXPORT_COLLABORATEURS_ALL";
            // The collaborator export always asks for no history update; the caller cannot change
            // this.
            argsForExportDossierCoala.bMajHistoCollabo = false;
            //
            CopierExportDossierCoalaExe(majDatasFromMajStruBase);
            //
            szSerializedFileArgXmlFrm = szSerializedFileArgXml(EnumExeVALBEDOR.ExportDossierCoala, EnumTypeTraitMongoToSql.None, argsForExportDossierCoala, null, null, null, majDatasFromMajStruBase);
            //
            ExecuterExportDossierCoalaExe(majDatasFromMajStruBase, szRenvPathFileNameExportDossierCoalaExe(majDatasFromMajStruBase, true), szSerializedFileArgXmlFrm);
        }

        /// <summary>
        /// exporterTousDossiers
        /// </summary>
        public void exporterTousDossiersAllNet(bool bEntiteArg, bool bMajHistoArg, bool bExporterComptesEntiteNonArg, EnumMajDatasFromMajStruBase majDatasFromMajStruBase)
        {
            string szSerializedFileArgXmlFrm;
            ArgsForExportDossierCoala argsForExportDossierCoala = new ArgsForExportDossierCoala();
            //
            if (!bEntiteArg)
            {
                // bEntiteArg false gives EXPORT_DOSSIERS_ALL, and true gives EXPORT_ENTITES_ALL.
                // Both branches of szSerializedFileArgXml forward the same three flags set below.
                argsForExportDossierCoala.ActionExporDossierCoala = "EXPORT_DOSSIERS_ALL";
            }
            else
            {
                argsForExportDossierCoala.ActionExporDossierCoala = "EXPORT_ENTITES_ALL";
            }
            // Always true for this entry point; only the history flag and the EntiteNon flag come
            // from the caller.
            argsForExportDossierCoala.bMajExoDatasExerciceStandard = true;
            argsForExportDossierCoala.bMajHistoDossier = bMajHistoArg;
            argsForExportDossierCoala.bMajExoJouExeEntiteNon = bExporterComptesEntiteNonArg;
            //
            CopierExportDossierCoalaExe(majDatasFromMajStruBase);
            //
            szSerializedFileArgXmlFrm = szSerializedFileArgXml(EnumExeVALBEDOR.ExportDossierCoala, EnumTypeTraitMongoToSql.None, argsForExportDossierCoala, null, null, null, majDatasFromMajStruBase);
            //
            ExecuterExportDossierCoalaExe(majDatasFromMajStruBase, szRenvPathFileNameExportDossierCoalaExe(majDatasFromMajStruBase, true), szSerializedFileArgXmlFrm);
        }

        /// <summary>
        /// exporterTousDossiersEntites
        /// </summary>
        public void exporterTousDossiersEntitesAllNet(EnumMajDatasFromMajStruBase majDatasFromMajStruBase)
        {
            string szSerializedFileArgXmlFrm;
            ArgsForExportDossierCoala argsForExportDossierCoala = new ArgsForExportDossierCoala();
            //
            argsForExportDossierCoala.ActionExporDossierCoala = "EXPORT_DOSSIERS_ENTITES_ALL";
            // Only the action and the standard exercise flag are set. The other flags keep their
            // ArgsForExportDossierCoala defaults, and szSerializedFileArgXml does not read them
            // for this action.
            argsForExportDossierCoala.bMajExoDatasExerciceStandard = true;
            //
            CopierExportDossierCoalaExe(majDatasFromMajStruBase);
            //
            szSerializedFileArgXmlFrm = szSerializedFileArgXml(EnumExeVALBEDOR.ExportDossierCoala, EnumTypeTraitMongoToSql.None, argsForExportDossierCoala, null, null, null, majDatasFromMajStruBase);
            //
            ExecuterExportDossierCoalaExe(majDatasFromMajStruBase, szRenvPathFileNameExportDossierCoalaExe(majDatasFromMajStruBase, true), szSerializedFileArgXmlFrm);
        }

        #endregion
        #endregion

        #region "***** Fonctions de copie GI 2 C01 Ancien set *****"
        /// <summary>
        /// exporterProfilsNetBis
        /// </summary>
        /// <param name="majDatasFromMajStruBase"></param>
        public void exporterProfilsNetBis(EnumMajDatasFromMajStruBase majDatasFromMajStruBase)
        {
            //*****evol Oukilcoal01
            if (!DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte)
            {
                // On a disconnected workstation this does nothing at all, including no copy. A
                // connected one runs the full profile export with the caller's
                // majDatasFromMajStruBase.
                exporterProfilsAllNet(majDatasFromMajStruBase);
            }
        }

        /// <summary>
        /// ' Evol 19/09/2020
        /// </summary>
        public string szRenvPathOrigineForCopyForBinOdbcGI2x86()
        {
            string szPathOrigineForCopyForBinOdbcGI2x86;

            // The root switches on PosteEnModeDeconnecte: PathCoalaRacineCoalaPortable when
            // disconnected, PathCoalaRacine otherwise. CopierBinOdbcGI2ExeSqlCmdExe uses the
            // result as the source for every listed SQL Server version except 2000.
            if (DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte)
            {
                // Disconnected workstations read from the portable root and connected ones from
                // PathCoalaRacine. With root C:\Coala, the result is C:\Coala\bin\Odbc\VALBEDOR\x86.
                szPathOrigineForCopyForBinOdbcGI2x86 = CopyLibrary.szRajouteAntiBarre(DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaPortable) + @"bin\Odbc\VALBEDOR\x86";
            }
            else
            {
                szPathOrigineForCopyForBinOdbcGI2x86 = CopyLibrary.szRajouteAntiBarre(DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine) + @"bin\Odbc\VALBEDOR\x86";
            }

            return szPathOrigineForCopyForBinOdbcGI2x86;
        }

        /// <summary>
        /// ' Evol 19/09/2020
        /// </summary>
        public string szRenvPathOrigineForCopyForBinOdbcGI2x64()
        {
            string szPathOrigineForCopyForBinOdbcGI2x64;

            if (DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte)
            {
                // Same root rule as the x86 variant, ending in the x64 subfolder instead.
                szPathOrigineForCopyForBinOdbcGI2x64 = CopyLibrary.szRajouteAntiBarre(DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaPortable) + @"bin\Odbc\VALBEDOR\x64";
            }
            else
            {
                szPathOrigineForCopyForBinOdbcGI2x64 = CopyLibrary.szRajouteAntiBarre(DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine) + @"bin\Odbc\VALBEDOR\x64";
            }

            return szPathOrigineForCopyForBinOdbcGI2x64;
        }

        /// <summary>
        /// ' Evol 19/09/2020
        /// </summary>
        private string szRenvPathOrigineForCopyForBinOdbcVALBEDOR()
        {
            string szPathOrigineForCopyForBinOdbcVALBEDOR;

            if (DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte)
            {
                // Same root rule, without the architecture subfolder. Only the version 2000 branch
                // of CopierBinOdbcGI2ExeSqlCmdExe reads this source, to copy osql.exe.
                szPathOrigineForCopyForBinOdbcVALBEDOR = CopyLibrary.szRajouteAntiBarre(DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaPortable) + @"bin\Odbc\VALBEDOR";
            }
            else
            {
                szPathOrigineForCopyForBinOdbcVALBEDOR = CopyLibrary.szRajouteAntiBarre(DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine) + @"bin\Odbc\VALBEDOR";
            }

            return szPathOrigineForCopyForBinOdbcVALBEDOR;
        }

        /// <summary>
        /// ' Evol 19/09/2020
        /// </summary>
        private string szRenvPathForSendMailGesCabExe(EnumExecx86x64 enumExecx86x64)
        {
            string szPathForSendMailGesCabExe = "";
            // Both architectures resolve their folder through CoalaIni. An EnumExecx86x64 value
            // outside x86 and x64 leaves the empty string.
            switch (enumExecx86x64)
            {
                case EnumExecx86x64.x86:
                    szPathForSendMailGesCabExe = CoalaIni.szRenvPathForBinOdbcGI2x86Exe();
                    break;
                case EnumExecx86x64.x64:
                    szPathForSendMailGesCabExe = CoalaIni.szRenvPathForBinOdbcGI2x64Exe();
                    break;
            }

            return szPathForSendMailGesCabExe;
        }

        /// <summary>
        /// ' Evol 19/09/2020
        /// </summary>
        private bool GetCopyBinariesSendMailGescab(EnumExecx86x64 enumExecx86x64)
        {
            bool bCopyBinariesSendMailGescab = false;
            // Each architecture has its own copy flag, so a successful x86 copy does not stop the
            // x64 copy on a later call. Any other enum value reads as false.
            switch (enumExecx86x64)
            {
                case EnumExecx86x64.x86:
                    bCopyBinariesSendMailGescab = DatasCopyFilesOdbcVALBEDOR.bCopyBinariesSendMailGescabX86;
                    break;
                case EnumExecx86x64.x64:
                    bCopyBinariesSendMailGescab = DatasCopyFilesOdbcVALBEDOR.bCopyBinariesSendMailGescabX64;
                    break;
            }

            return bCopyBinariesSendMailGescab;
        }

        /// <summary>
        /// ' Evol 19/09/2020
        /// </summary>
        private void SetTrueCopyBinariesSendMailGescab(EnumExecx86x64 enumExecx86x64)
        {
            // Marks only the architecture that was copied. Any other enum value changes nothing,
            // so its copy is attempted on every call.
            switch (enumExecx86x64)
            {
                case EnumExecx86x64.x86:
                    DatasCopyFilesOdbcVALBEDOR.bCopyBinariesSendMailGescabX86 = true;
                    break;
                case EnumExecx86x64.x64:
                    DatasCopyFilesOdbcVALBEDOR.bCopyBinariesSendMailGescabX64 = true;
                    break;
            }
        }

        private void CopierBinOdbcGI2ExeSendMailGesCabExe(EnumExecx86x64 enumExecx86x64)
        {
            try
            {
                // Guarded per architecture through GetCopyBinariesSendMailGescab. As with the
                // other list-based sets, the flag is set only after an attempt without
                // ErreurOnCopyFiles.
                if (!GetCopyBinariesSendMailGescab(enumExecx86x64))
                {
                    CopyFilesOdbcVALBEDOR copyFilesOdbcVALBEDOR = new CopyFilesOdbcVALBEDOR(DatasCopyFilesOdbcVALBEDOR);
                    //******            
                    copyFilesOdbcVALBEDOR.SetAttributesSendMailGescab(szRenvPathForSendMailGesCabExe(enumExecx86x64));
                    copyFilesOdbcVALBEDOR.SetAttributesErreursLog("cpySendmailGescab");
                    // The destination comes from szRenvPathForSendMailGesCabExe for the same
                    // architecture, which is also the folder
                    // szRenvPathFileNameForSendMailGesCabExe appends SendMailGesCab.exe to.
                    copyFilesOdbcVALBEDOR.CopierSendMailGescab(EnumListFilesTxtCopyX86.ListeBinairesSendMailGescabTxt, enumExecx86x64);
                    //
                    if (!copyFilesOdbcVALBEDOR.ErreurOnCopyFiles)
                    {
                        SetTrueCopyBinariesSendMailGescab(enumExecx86x64);
                    }
                }
            }
            catch (Exception excepErr)
            {
                CopyLibraries.AfficherDialogBoxErrorWithException(
                    excepErr, "CopierBinOdbcGI2ExeSendMailGesCabExe", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }

        }

        /// <summary>
        /// szRenvNomExeForOsqlOrSqlCmdExe
        /// </summary>
        /// <param name="lNoVersionSqlArg"></param>
        private string szRenvNomExeForOsqlOrSqlCmdExe(int lNoVersionSqlArg)
        {
            string szNomExeForOsqlOrSqlCmdExe;

            // Version 2000 maps to osql.exe and every other listed year to SqlCmd.exe. These are
            // the same years CopierBinOdbcGI2ExeSqlCmdExe handles, so the file name and the copied
            // folder stay paired.
            switch (lNoVersionSqlArg)
            {
                case 2000:
                    szNomExeForOsqlOrSqlCmdExe = "osql.exe";
                    break;
                case 2005:
                    szNomExeForOsqlOrSqlCmdExe = "SqlCmd.exe";
                    break;
                case 2008:
                    szNomExeForOsqlOrSqlCmdExe = "SqlCmd.exe";
                    break;
                case 2012:
                    szNomExeForOsqlOrSqlCmdExe = "SqlCmd.exe";
                    break;
                case 2014:
                    szNomExeForOsqlOrSqlCmdExe = "SqlCmd.exe";
                    break;
                case 2016:
                    szNomExeForOsqlOrSqlCmdExe = "SqlCmd.exe";
                    break;
                case 2017:
                    szNomExeForOsqlOrSqlCmdExe = "SqlCmd.exe";
                    break;
                case 2019:
                    szNomExeForOsqlOrSqlCmdExe = "SqlCmd.exe";
                    break;
                case 2022:
                    szNomExeForOsqlOrSqlCmdExe = "SqlCmd.exe";
                    break;
                default:
                    // An unlisted version gives an empty name. szRenvPathFileNameForSqlCmdExe then
                    // ends its path with no file name after the empty folders set by the copy's
                    // default case.
                    szNomExeForOsqlOrSqlCmdExe = "";
                    break;
            }

            return szNomExeForOsqlOrSqlCmdExe;
        }

        /// <summary>
        /// ' Copier fichiers et sous répertoires.
        /// </summary>
        /// <param name="szRepOrigArg"></param>
        /// <param name="szRepDestArg"></param>
        private void CopyFilesAndSubDirectories(string szRepOrigArg, string szRepDestArg)
        {
            string szFileNameDest = string.Empty;

            DirectoryInfo dirInfoOrig = new DirectoryInfo(szRepOrigArg);
            string szRepOrigSubDirFrm;
            
            try
            {
                szFileNameDest = szRepDestArg;
                // The destination folder is created before the source is checked, so a missing
                // source leaves an empty destination folder and no error.
                CopyLibraries.CreerRepertoire(szFileNameDest);
                //
                if (Directory.Exists(szRepOrigArg))
                {
                    // Copie des fichiers dans le sous-répertoire courant (Root au premier passage dans la procédure de boucle)
                    foreach (FileInfo fileinfo in dirInfoOrig.GetFiles())
                    {
                        // Files at this level are copied before recursing into subfolders. Each
                        // file goes through CopierOneFileForExportDossier, so unchanged files are
                        // skipped and a failing file does not stop the others.
                        CopierOneFileForExportDossier(szRepOrigArg, szRepDestArg, fileinfo.Name);
                    }

                    // Copie des sous-répertoires dans les sous-répertoires courants...
                    foreach (DirectoryInfo dirinfo in dirInfoOrig.GetDirectories())
                    {
                        // Nouveau la sous-répertoire...
                        szFileNameDest = CopyLibrary.szRajouteAntiBarre(szRepDestArg) + dirinfo.Name;
                        //
                        // Nouveau répertoire origine...
                        szRepOrigSubDirFrm = CopyLibrary.szRajouteAntiBarre(szRepOrigArg) + dirinfo.Name;
                        //
                        //  * Appel récursif pour les sous-répertoires du répertoire Origines...
                        CopyFilesAndSubDirectories(szRepOrigSubDirFrm, szFileNameDest);
                    }
                }
            }
            catch (Exception excepErr)
            {
                // An exception from listing or creating folders ends copying at this level and is
                // logged with the destination path of the moment. A failure in a subfolder's own
                // call is handled there, so its siblings still run.
                CopyLibraries.AfficherDialogBoxErrorWithException(excepErr, "CopyFilesAndSubDirectories", szFileNameDest, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// ' Copier les binaires odbc VALBEDOR dans le répertoire exé.
        /// </summary>
        /// <param name="lNoVersionSqlArg"></param>
        /// <param name="szRepOrigArg"></param>
        /// <param name="szRepDestArg"></param>
        /// <remarks>
        /// Cas spécial Binaire osql.exe au lieu de sqlcmd.exe Copieur
        /// </remarks>
        private void CopierBinOdbcGI2ExeSqlCmdExe(int lNoVersionSqlArg, ref string szRepOrigArg, ref string szRepDestArg)
        {
            // Both folders are returned through ref so the caller can fall back to the source when
            // the copy is missing. Version 2000 copies only osql.exe into bin\Odbc\VALBEDOR. The other
            // listed versions copy a whole SqlServerNNNN tree under the x86 folders.
            try
            {
                //
                switch (lNoVersionSqlArg)
                {
                    // Version 2000 copies one file, osql.exe, into the bin Odbc VALBEDOR exe
                    // folder from szRenvPathOrigineForCopyForBinOdbcVALBEDOR, with no subfolder
                    // per version.
                    case 2000:
                        szRepDestArg = CoalaIni.szRenvPathForBinOdbcGI2Exe();
                        szRepOrigArg = szRenvPathOrigineForCopyForBinOdbcVALBEDOR();

                        //
                        CopyLibraries.CreerRepertoire(szRepDestArg);
                        //
                        //'liste
                        //' osql.exe
                        if (CopyLibrary.szLcase(szRepDestArg) != CopyLibrary.szLcase(szRepOrigArg))
                        {
                            // Paths are compared after szLcase, so when the exe folder and the
                            // source are the same folder nothing is copied and osql.exe is used
                            // where it stands.
                            CopierOneFileForExportDossier(szRepOrigArg, szRepDestArg, szRenvNomExeForOsqlOrSqlCmdExe(lNoVersionSqlArg));
                        }
                        break;
                    case 2005:
                        // For version 2016 the destination is the x86 exe folder plus
                        // "SqlServer2016", and the source is bin\Odbc\VALBEDOR\x86\SqlServer2016 under
                        // the chosen root.
                        szRepDestArg = CopyLibrary.szRajouteAntiBarre(CoalaIni.szRenvPathForBinOdbcGI2x86Exe()) + @"SqlServer" + Convert.ToString(lNoVersionSqlArg);
                        // From 2005 on, each listed version copies its whole SqlServerNNNN tree
                        // recursively through CopyFilesAndSubDirectories. Only the number from
                        // lNoVersionSqlArg varies between these cases.
                        szRepOrigArg = CopyLibrary.szRajouteAntiBarre(szRenvPathOrigineForCopyForBinOdbcGI2x86()) + @"SqlServer" + Convert.ToString(lNoVersionSqlArg);
                        CopyFilesAndSubDirectories(szRepOrigArg, szRepDestArg);
                        break;
                    case 2008:
                        szRepDestArg = CopyLibrary.szRajouteAntiBarre(CoalaIni.szRenvPathForBinOdbcGI2x86Exe()) + @"SqlServer" + Convert.ToString(lNoVersionSqlArg);
                        szRepOrigArg = CopyLibrary.szRajouteAntiBarre(szRenvPathOrigineForCopyForBinOdbcGI2x86()) + @"SqlServer" + Convert.ToString(lNoVersionSqlArg);
                        CopyFilesAndSubDirectories(szRepOrigArg, szRepDestArg);
                        break;
                    case 2012:
                        szRepDestArg = CopyLibrary.szRajouteAntiBarre(CoalaIni.szRenvPathForBinOdbcGI2x86Exe()) + @"SqlServer" + Convert.ToString(lNoVersionSqlArg);
                        szRepOrigArg = CopyLibrary.szRajouteAntiBarre(szRenvPathOrigineForCopyForBinOdbcGI2x86()) + @"SqlServer" + Convert.ToString(lNoVersionSqlArg);
                        CopyFilesAndSubDirectories(szRepOrigArg, szRepDestArg);
                        break;
                    case 2014:
                        szRepDestArg = CopyLibrary.szRajouteAntiBarre(CoalaIni.szRenvPathForBinOdbcGI2x86Exe()) + @"SqlServer" + Convert.ToString(lNoVersionSqlArg);
                        szRepOrigArg = CopyLibrary.szRajouteAntiBarre(szRenvPathOrigineForCopyForBinOdbcGI2x86()) + @"SqlServer" + Convert.ToString(lNoVersionSqlArg);
                        CopyFilesAndSubDirectories(szRepOrigArg, szRepDestArg);
                        break;
                    case 2016:
                        szRepDestArg = CopyLibrary.szRajouteAntiBarre(CoalaIni.szRenvPathForBinOdbcGI2x86Exe()) + @"SqlServer" + Convert.ToString(lNoVersionSqlArg);
                        szRepOrigArg = CopyLibrary.szRajouteAntiBarre(szRenvPathOrigineForCopyForBinOdbcGI2x86()) + @"SqlServer" + Convert.ToString(lNoVersionSqlArg);
                        CopyFilesAndSubDirectories(szRepOrigArg, szRepDestArg);
                        break;
                    case 2017:
                        szRepDestArg = CopyLibrary.szRajouteAntiBarre(CoalaIni.szRenvPathForBinOdbcGI2x86Exe()) + @"SqlServer" + Convert.ToString(lNoVersionSqlArg);
                        szRepOrigArg = CopyLibrary.szRajouteAntiBarre(szRenvPathOrigineForCopyForBinOdbcGI2x86()) + @"SqlServer" + Convert.ToString(lNoVersionSqlArg);
                        CopyFilesAndSubDirectories(szRepOrigArg, szRepDestArg);
                        break;
                    case 2019:
                        szRepDestArg = CopyLibrary.szRajouteAntiBarre(CoalaIni.szRenvPathForBinOdbcGI2x86Exe()) + @"SqlServer" + Convert.ToString(lNoVersionSqlArg);
                        szRepOrigArg = CopyLibrary.szRajouteAntiBarre(szRenvPathOrigineForCopyForBinOdbcGI2x86()) + @"SqlServer" + Convert.ToString(lNoVersionSqlArg);
                        CopyFilesAndSubDirectories(szRepOrigArg, szRepDestArg);
                        break;
                    case 2022:
                        szRepDestArg = CopyLibrary.szRajouteAntiBarre(CoalaIni.szRenvPathForBinOdbcGI2x86Exe()) + @"SqlServer" + Convert.ToString(lNoVersionSqlArg);
                        szRepOrigArg = CopyLibrary.szRajouteAntiBarre(szRenvPathOrigineForCopyForBinOdbcGI2x86()) + @"SqlServer" + Convert.ToString(lNoVersionSqlArg);
                        CopyFilesAndSubDirectories(szRepOrigArg, szRepDestArg);
                        break;
                    default:
                        // An unlisted version sets both ref folders to empty, which the caller
                        // then uses to build an incomplete path.
                        szRepDestArg = "";
                        szRepOrigArg = "";
                        break;
                }
            }
            catch (Exception excepErr)
            {
                // On an exception the ref folders keep whatever this case had already assigned, so
                // the caller still gets paths to try even after a failed copy.
                CopyLibraries.AfficherDialogBoxErrorWithException(excepErr, "CopierBinOdbcGI2ExeSqlCmdExe", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// ' Copier le binaire 7za.exe vers le répertoire Install .exe
        /// </summary>
        private void CopierBinExe7zaExe()
        {
            try
            {
                // Despite the local names, this folder is the destination: the call below copies
                // 7za.exe from szPathBin (szRepDestFrm) into szRenvPathForBinExe (szRepOrigFrm),
                // the folder that szRenvPathFileNameFor7zaExe later returns.
                string szRepOrigFrm = CoalaIni.szRenvPathForBinExe();
                //
                CopyLibraries.CreerRepertoire(szRepOrigFrm);
                //
                //'liste
                string szRepDestFrm = CoalaIni.szPathBin();
                if (CopyLibrary.szLcase(szRepOrigFrm) != CopyLibrary.szLcase(szRepDestFrm))
                {
                    // There is no copy flag here, so each call checks the file again;
                    // CopierOneFileForExportDossier skips the copy when write times match.
                    CopierOneFileForExportDossier(szRepDestFrm, szRepOrigFrm, "7za.exe");
                }
            }
            catch (Exception excepErr)
            {
                CopyLibraries.AfficherDialogBoxErrorWithException(excepErr, "CopierBinExe7zaExe", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// ' Copier le binaire Signature Electronique .dll vers le répertoire Install .exe
        /// </summary>
        private void CopierBinOdbcGI2ExePdfStamperExe()
        {
            try
            {
                string szRepOrigFrm, szRepDestFrm;

                //' Copier PdfStamper.exe
                szRepOrigFrm = szRenvPathDestForStamperExePfx();
                //
                CopyLibraries.CreerRepertoire(szRepOrigFrm);
                //
                //'liste
                //'' PdfStamper.exe
                szRepDestFrm = CoalaIni.szPathBinDotNet();
                // PdfStamper.exe and its .pfx come from the BinDotNet folder and are copied
                // together, so the signing file lands beside the exe that
                // szRenvPathFileNameForPdfStamperExe returns.
                if (CopyLibrary.szLcase(szRepOrigFrm) != CopyLibrary.szLcase(szRepDestFrm))
                {
                    //' PdfStamper.exe
                    CopierOneFileForExportDossier(szRepDestFrm, szRepOrigFrm, "PdfStamper.exe");
                    //' PdfStamper.pfx
                    CopierOneFileForExportDossier(szRepDestFrm, szRepOrigFrm, "PdfStamper.pfx");
                }

                //' Copier ABCpdf.dll
                szRepDestFrm = CoalaIni.szPathBinEspaceExpertAssembly();
                // The three abcpdf libraries come from a second source, the EspaceExpert assembly
                // folder. This test is independent, so one source may match the target while the
                // other is still copied.
                if (CopyLibrary.szLcase(szRepOrigFrm) != CopyLibrary.szLcase(szRepDestFrm))
                {
                    //' abcpdf
                    CopierOneFileForExportDossier(szRepDestFrm, szRepOrigFrm, "abcpdf.dll");
                    CopierOneFileForExportDossier(szRepDestFrm, szRepOrigFrm, "ABCpdf8-32.dll");
                    CopierOneFileForExportDossier(szRepDestFrm, szRepOrigFrm, "ABCpdf8-64.dll");
                }
            }
            catch (Exception excepErr)
            {
                CopyLibraries.AfficherDialogBoxErrorWithException(excepErr, "CopierBinOdbcGI2ExePdfStamperExe", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// ' Copier le binaire PdfTools.exe vers le répertoire Install .exe
        /// </summary>
        private void CopierBinOdbcGI2ExePdfToolsExe()
        {
            try
            {
                // The PdfTools folder from szRenvPathForBinDotNetExe is the destination;
                // PdfTools.exe and itextsharp.dll are copied into it from szPathBinDotNet unless
                // both resolve to the same folder.
                string szRepOrigFrm = CoalaIni.szRenvPathForBinDotNetExe();

                //
                CopyLibraries.CreerRepertoire(szRepOrigFrm);
                //
                //'liste
                //'' PdfTools.exe
                string szRepDestFrm = CoalaIni.szPathBinDotNet();
                if (CopyLibrary.szLcase(szRepOrigFrm) != CopyLibrary.szLcase(szRepDestFrm))
                {
                    //' PdfTools.exe
                    CopierOneFileForExportDossier(szRepDestFrm, szRepOrigFrm, "PdfTools.exe");
                    //------------------------------------------------------------------------------
                    // [Q-191205]-INTEGRATION REGLEMENT TELERULER
                    CopierOneFileForExportDossier(szRepDestFrm, szRepOrigFrm, "itextsharp.dll");
                    //------------------------------------------------------------------------------
                }

            }
            catch (Exception excepErr)
            {
                CopyLibraries.AfficherDialogBoxErrorWithException(excepErr, "CopierBinOdbcGI2ExePdfToolsExe", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// ' Copier la liste des .exe et .dll dans bin\Odbc\VALBEDOR\x86.
        /// </summary>
        private void CopyBinOdbcGI2ExeCopieTableSqlSvrExe()
        {
            //
            //' Copier les binaires odbc VALBEDOR dans le répertoire exé.
            if (!DatasCopyFilesOdbcVALBEDOR.bCopyBinariesBinOdbcGi2X86)
            {
                // This method has no try block: an exception from the copier goes to the caller.
                // For ExecuterCopieTableSqlSvrExe, that is its own catch, reached through the path
                // getter.
                CopyFilesOdbcVALBEDOR copyFilesOdbcValbedor = new CopyFilesOdbcVALBEDOR(DatasCopyFilesOdbcVALBEDOR);
                //******            
                copyFilesOdbcValbedor.SetAttributesBinOdbcGI2Exex86(CoalaIni.szRenvPathForBinOdbcGI2x86Exe());
                copyFilesOdbcValbedor.SetAttributesErreursLog("cpyCT");
                // This one x86 copy serves CopieTableSqlSvr.exe, BillingDAO.dll and
                // CalneLia.BillingCore.dll, so any of their path getters can trigger it and all
                // share bCopyBinariesBinOdbcGi2X86.
                copyFilesOdbcValbedor.CopierBinOdbcGI2Exex86(EnumListFilesTxtCopyX86.ListeBinairesX86Txt);
                //
                if (!copyFilesOdbcValbedor.ErreurOnCopyFiles)
                {
                    DatasCopyFilesOdbcVALBEDOR.bCopyBinariesBinOdbcGi2X86 = true;
                }
            }
        }

        /// <summary>
        /// ' Copier toutes les librairies pour le report SCA de Service VALBEDOR.
        /// </summary>
        private void CopyBinOdbcGI2ExeBinDotNetReportVALBEDOR()
        {
            // Ne pas oublier d'incrémenter cette version Shellcoala.exe
            if (!DatasCopyFilesOdbcVALBEDOR.bCopyBinariesBinDotNetReportVALBEDOR)
            {
                // Reuses SetAttributesBinOdbcGI2Exex86 with the report folder as the target. The
                // three LanvaFen path getters all run this step and share its flag.
                CopyFilesOdbcVALBEDOR copyFilesOdbcValbedor = new CopyFilesOdbcVALBEDOR(DatasCopyFilesOdbcVALBEDOR);
                //******            
                copyFilesOdbcValbedor.SetAttributesBinOdbcGI2Exex86(CoalaIni.szRenvPathForBinDotNetReportGI2Exe());
                copyFilesOdbcValbedor.SetAttributesErreursLog("cpyRP");
                // There is no list argument here, unlike the x86 copy; the copier's own
                // CopierBinDotNetReportVALBEDOR decides which files move. As in the other
                // report-set steps, an exception is not caught in this method.
                copyFilesOdbcValbedor.CopierBinDotNetReportVALBEDOR();
                //
                if (!copyFilesOdbcValbedor.ErreurOnCopyFiles)
                {
                    DatasCopyFilesOdbcVALBEDOR.bCopyBinariesBinDotNetReportVALBEDOR = true;
                }
            }
        }

        /// <summary>
        /// ' Copier toutes les librairies pour Facturex
        ///   Std : A ne pas écraser opdate
        ///   EvolFacturX pdate  : A écraser
        /// </summary>
        /// <param name="enumForceCopyBinaries"></param>
        private void CopyBinOdbcGI2ExeBinDotNetFacturX(EnumForceCopyBinaries enumForceCopyBinaries)
        {

            // EnumForceCopyBinaries.Yes copies on every call even after a success. Otherwise the
            // set is copied only until one attempt finishes without ErreurOnCopyFiles.
            if (!DatasCopyFilesOdbcVALBEDOR.bCopyBinariesBinDotNetFacturX || enumForceCopyBinaries == EnumForceCopyBinaries.Yes)
            {
                CopyFilesOdbcVALBEDOR copyFilesOdbcValbedor = new CopyFilesOdbcVALBEDOR(DatasCopyFilesOdbcVALBEDOR);
                //******            
                copyFilesOdbcValbedor.SetAttributesBinOdbcGI2Exex86(CoalaIni.szRenvPathForBinDotNetFacturXExe());
                copyFilesOdbcValbedor.SetAttributesErreursLog("cpyFX");
                copyFilesOdbcValbedor.CopierBinDotNetFacturX();
                //
                if (!copyFilesOdbcValbedor.ErreurOnCopyFiles)
                {
                    DatasCopyFilesOdbcVALBEDOR.bCopyBinariesBinDotNetFacturX = true;
                }

            }
        }

        /// <summary>
        /// ' Copier toutes les librairies pour Facturex
        ///   Std : A ne pas écraser opdate
        ///   EvolFacturX pdate  : A écraser
        /// </summary>
        /// <param name="enumForceCopyBinaries"></param>
        private void CopyBinOdbcGI2ExeBinDotNetFacturXMsi(EnumForceCopyBinaries enumForceCopyBinaries)
        {

            // Same force rule as the FacturX set, but with its own flag and the Msi folder, so
            // forcing one set leaves the other alone.
            if (!DatasCopyFilesOdbcVALBEDOR.bCopyBinariesBinDotNetFacturXMsi || enumForceCopyBinaries == EnumForceCopyBinaries.Yes)
            {
                CopyFilesOdbcVALBEDOR copyFilesOdbcValbedor = new CopyFilesOdbcVALBEDOR(DatasCopyFilesOdbcVALBEDOR);
                //******            
                copyFilesOdbcValbedor.SetAttributesBinOdbcGI2Exex86(CoalaIni.szRenvPathForBinDotNetFacturXMsi());
                copyFilesOdbcValbedor.SetAttributesErreursLog("cpyFXMsi");
                copyFilesOdbcValbedor.CopierBinDotNetFacturXMsi();
                //
                if (!copyFilesOdbcValbedor.ErreurOnCopyFiles)
                {
                    DatasCopyFilesOdbcVALBEDOR.bCopyBinariesBinDotNetFacturXMsi = true;
                }

            }
        }

        /// <summary>
        /// Runs the 7za copy on every call, then returns the path in szRenvPathForBinExe whether or
        /// not the copy succeeded. Callers such as Executer7zaExe test existence themselves.
        /// </summary>
        public string szRenvPathFileNameFor7zaExe(bool bWithGuillementsArg)
        {
            //'
            CopierBinExe7zaExe();
            //
            string szPathFileNameFor7zaExe = CoalaIni.szRenvPathForBinExe();
            szPathFileNameFor7zaExe = CopyLibrary.szRajouteAntiBarre(szPathFileNameFor7zaExe) + "7za.exe";
            if (bWithGuillementsArg)
            {
                szPathFileNameFor7zaExe = CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameFor7zaExe);
            }
            return szPathFileNameFor7zaExe;

        }

        private string szRenvPathDestForStamperExePfx()
        {
            // A fixed folder: PdfStamper files are always placed in and read from
            // PathCoalaRacineCoalaExeFrm, whatever the connection mode.
            return DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaExeFrm;
        }

        public string szRenvPathFileNameForPdfStamperPfx()
        {
            string szRenvPathDest = szRenvPathDestForStamperExePfx();
            // Unlike the exe getter, this one copies nothing; it only names the .pfx in the
            // stamper folder, so it relies on an earlier exe getter call having copied it.
            return CopyLibrary.szRajouteAntiBarre(szRenvPathDest) + "PdfStamper.pfx";
        }

        public string szRenvPathFileNameForPdfStamperExe(bool bWithGuillementsArg)
        {
            //'
            CopierBinOdbcGI2ExePdfStamperExe();
            //
            string szPathFileNameForPdfStamperExe = szRenvPathDestForStamperExePfx();
            // CopierBinOdbcGI2ExePdfStamperExe has run just before, so the .exe, the .pfx and the
            // abcpdf libraries have all been attempted by the time this path is returned.
            szPathFileNameForPdfStamperExe = CopyLibrary.szRajouteAntiBarre(szPathFileNameForPdfStamperExe) + "PdfStamper.exe";
            if (bWithGuillementsArg)
            {
                szPathFileNameForPdfStamperExe = CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameForPdfStamperExe);
            }
            return szPathFileNameForPdfStamperExe;
        }

        public string szRenvPathFileNameForPdfToolsExe(bool bWithGuillementsArg)
        {
            //'
            CopierBinOdbcGI2ExePdfToolsExe();
            //
            string szPathFileNameForPdfToolsExe = CoalaIni.szRenvPathForBinDotNetExe();
            // The path is built in the same folder that CopierBinOdbcGI2ExePdfToolsExe used as its
            // destination just before.
            szPathFileNameForPdfToolsExe = CopyLibrary.szRajouteAntiBarre(szPathFileNameForPdfToolsExe) + "PdfTools.exe";
            if (bWithGuillementsArg)
            {
                szPathFileNameForPdfToolsExe = CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameForPdfToolsExe);
            }
            return szPathFileNameForPdfToolsExe;
        }

        private string szRenvPathFileNameForSendMailGesCabExe(bool bWithGuillementsArg, EnumExecx86x64 enumExecx86x64)
        {
            //'
            CopierBinOdbcGI2ExeSendMailGesCabExe(enumExecx86x64);
            //
            string szPathFileNameForSendMailGesCabExe = szRenvPathForSendMailGesCabExe(enumExecx86x64);
            // Calling this resolves the folder and runs the per-architecture copy first, so the
            // existence test in bExecuterSendMailGesCabExex64x86 comes after any copy.
            szPathFileNameForSendMailGesCabExe = CopyLibrary.szRajouteAntiBarre(szPathFileNameForSendMailGesCabExe) + "SendMailGesCab.exe";
            if (bWithGuillementsArg)
            {
                szPathFileNameForSendMailGesCabExe = CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameForSendMailGesCabExe);
            }
            return szPathFileNameForSendMailGesCabExe;
        }

        public string szRenvPathFileNameForSqlCmdExe(int lNoVersionSqlArg, bool bWithGuillementsArg)
        {
            string szRepOrig;
            string szRepDest;
            string szPathFileNameForSqlCmdExe;
            //
            szRepDest = "";
            // Both start empty because CopierBinOdbcGI2ExeSqlCmdExe fills them by ref; after an
            // exception there, they keep whatever was set.
            szRepOrig = "";
            //'
            CopierBinOdbcGI2ExeSqlCmdExe(lNoVersionSqlArg, ref szRepOrig, ref szRepDest);
            //' Mettre en 1er le répertoire ld Coala
            //' Permet de ne pas copier si on peut exécuter le .exe sur le même répertoire que la dll.
            //
            szPathFileNameForSqlCmdExe = CopyLibrary.szRajouteAntiBarre(szRepDest) + szRenvNomExeForOsqlOrSqlCmdExe(lNoVersionSqlArg);
            // The copied file is preferred and the source is the fallback. Example: version 2016
            // first tries SqlCmd.exe in the x86 exe folder's SqlServer2016, then SqlCmd.exe in the
            // source root's x86 SqlServer2016 if the copy is absent.
            if (!CopyLibraries.bTesteExisteFichierWithFSO(szPathFileNameForSqlCmdExe, EnumAffDialogException.No))
            {
                szPathFileNameForSqlCmdExe = CopyLibrary.szRajouteAntiBarre(szRepOrig) + szRenvNomExeForOsqlOrSqlCmdExe(lNoVersionSqlArg);
            }
            //
            if (bWithGuillementsArg)
            {
                szPathFileNameForSqlCmdExe = CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameForSqlCmdExe);
            }
            return szPathFileNameForSqlCmdExe;
        }

        public string szRenvPathFileNameForLanvaFenFormsViewerExe(bool bWithGuillementsArg)
        {
            //'
            CopyBinOdbcGI2ExeBinDotNetReportVALBEDOR();
            //
            string szPathFileNameLanvaFenFormsViewerExeFrm = CoalaIni.szRenvPathForBinDotNetReportGI2Exe();
            // The Viewer, Launcher and Designer getters differ only in the file name; all three
            // run the report copy first and build the path from the same report folder.
            szPathFileNameLanvaFenFormsViewerExeFrm = CopyLibrary.szRajouteAntiBarre(szPathFileNameLanvaFenFormsViewerExeFrm) + "LanvaFen.Report.Viewer.exe";
            if (bWithGuillementsArg)
            {
                szPathFileNameLanvaFenFormsViewerExeFrm = CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameLanvaFenFormsViewerExeFrm);
            }
            return szPathFileNameLanvaFenFormsViewerExeFrm;
        }

        public string szRenvPathFileNameForLanvaFenFormsLauncherExe(bool bWithGuillementsArg)
        {
            //'
            CopyBinOdbcGI2ExeBinDotNetReportVALBEDOR();
            //
            string szPathFileNameLanvaFenFormsLauncherExeFrm = CoalaIni.szRenvPathForBinDotNetReportGI2Exe();
            szPathFileNameLanvaFenFormsLauncherExeFrm = CopyLibrary.szRajouteAntiBarre(szPathFileNameLanvaFenFormsLauncherExeFrm) + "LanvaFen.Report.Launcher.exe";
            if (bWithGuillementsArg)
            {
                // 'Callback* Millésimé
                szPathFileNameLanvaFenFormsLauncherExeFrm = CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameLanvaFenFormsLauncherExeFrm);
            }
            return szPathFileNameLanvaFenFormsLauncherExeFrm;
        }

        public string szRenvPathFileNameForLanvaFenReportDesignerExe(bool bWithGuillementsArg)
        {
            //'
            CopyBinOdbcGI2ExeBinDotNetReportVALBEDOR();
            //
            string szPathFileNameLanvaFenReportDesignerExeFrm = CoalaIni.szRenvPathForBinDotNetReportGI2Exe();
            szPathFileNameLanvaFenReportDesignerExeFrm = CopyLibrary.szRajouteAntiBarre(szPathFileNameLanvaFenReportDesignerExeFrm) + "LanvaFen.Report.Designer.exe";
            if (bWithGuillementsArg)
            {
                szPathFileNameLanvaFenReportDesignerExeFrm = CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameLanvaFenReportDesignerExeFrm);
            }
            return szPathFileNameLanvaFenReportDesignerExeFrm;
        }

        public string szRenvPathFileNameForFacturXExe(bool bWithGuillementsArg, EnumForceCopyBinaries enumForceCopyBinaries)
        {
            //'
            CopyBinOdbcGI2ExeBinDotNetFacturX(enumForceCopyBinaries);
            //
            string szPathFileNameFacturXGenExeFrm = CoalaIni.szRenvPathForBinDotNetFacturXExe();
            // The enumForceCopyBinaries value passes straight to the copy step, so asking for the
            // path with Yes also recopies the FacturX set.
            szPathFileNameFacturXGenExeFrm = CopyLibrary.szRajouteAntiBarre(szPathFileNameFacturXGenExeFrm) + "FacturXGen.exe";
            if (bWithGuillementsArg)
            {
                szPathFileNameFacturXGenExeFrm = CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameFacturXGenExeFrm);
            }
            return szPathFileNameFacturXGenExeFrm;
        }

        public string szRenvPathFileNameForSetupFacturXExe(bool bWithGuillementsArg, EnumForceCopyBinaries enumForceCopyBinaries)
        {
            //'
            CopyBinOdbcGI2ExeBinDotNetFacturXMsi(enumForceCopyBinaries);
            //
            string szPathFileNameSetupFacturXExeFrm = CoalaIni.szRenvPathForBinDotNetFacturXMsi();
            // The Msi set is copied first; the returned setup.exe sits in the Msi folder, not in
            // the FacturX exe folder.
            szPathFileNameSetupFacturXExeFrm = CopyLibrary.szRajouteAntiBarre(szPathFileNameSetupFacturXExeFrm) + "setup.exe";
            if (bWithGuillementsArg)
            {
                szPathFileNameSetupFacturXExeFrm = CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameSetupFacturXExeFrm);
            }
            return szPathFileNameSetupFacturXExeFrm;
        }

        public string szRenvPathFileNameForCopieTableSqlSvrExe(bool bWithGuillementsArg)
        {
            string szPathFileNameForCopieTableSqlSvrExe;

            // The copy runs on every call until the flag is set, so ExecuterCopieTableSqlSvrExe,
            // which calls this twice on its missing branch, may attempt the copy twice.
            CopyBinOdbcGI2ExeCopieTableSqlSvrExe();
            //
            szPathFileNameForCopieTableSqlSvrExe = CoalaIni.szRenvPathForBinOdbcGI2x86Exe();
            szPathFileNameForCopieTableSqlSvrExe = CopyLibrary.szRajouteAntiBarre(szPathFileNameForCopieTableSqlSvrExe) + "CopieTableSqlSvr.exe";
            //
            if (bWithGuillementsArg)
            {
                //'Callback* Millésimé
                szPathFileNameForCopieTableSqlSvrExe = CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameForCopieTableSqlSvrExe);
            }
            return szPathFileNameForCopieTableSqlSvrExe;
        }

        public string szRenvPathFileNameForBillingDAODll(bool bWithGuillementsArg)
        {
            string szPathFileNameForCopieTableSqlSvrExe;

            CopyBinOdbcGI2ExeCopieTableSqlSvrExe();
            //
            szPathFileNameForCopieTableSqlSvrExe = CoalaIni.szRenvPathForBinOdbcGI2x86Exe();
            // Same folder and copy step as CopieTableSqlSvr.exe; only the file name differs.
            szPathFileNameForCopieTableSqlSvrExe = CopyLibrary.szRajouteAntiBarre(szPathFileNameForCopieTableSqlSvrExe) + "BillingDAO.dll";
            //
            if (bWithGuillementsArg)
            {
                //'Callback* Millésimé
                szPathFileNameForCopieTableSqlSvrExe = CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameForCopieTableSqlSvrExe);
            }
            return szPathFileNameForCopieTableSqlSvrExe;
        }

        /// <summary>
        /// CalneLia.BillingCore.dll also comes from that shared x86 copy.
        /// </summary>
        public string szRenvPathFileNameForCalneLiaBillingCoreDll(bool bWithGuillementsArg)
        {
            //'
            CopyBinOdbcGI2ExeCopieTableSqlSvrExe();
            //
            string szRenvPathFileNameForCalneLiaBillingCoreDllFrm = CoalaIni.szRenvPathForBinOdbcGI2x86Exe();
            // Built like the two getters above, in the shared x86 exe folder.
            szRenvPathFileNameForCalneLiaBillingCoreDllFrm = CopyLibrary.szRajouteAntiBarre(szRenvPathFileNameForCalneLiaBillingCoreDllFrm) + "CalneLia.BillingCore.dll";
            //
            if (bWithGuillementsArg)
            {
                //'Callback* Millésimé
                szRenvPathFileNameForCalneLiaBillingCoreDllFrm = CopyLibrary.szRenvCommandeBatExeWithGuillemets(szRenvPathFileNameForCalneLiaBillingCoreDllFrm);
            }
            return szRenvPathFileNameForCalneLiaBillingCoreDllFrm;
        }

        /// <summary>
        /// bExecuterSendMailGesCabExe
        /// </summary>
        public bool bExecuterSendMailGesCabExe(string szArgArg)
        {
            bool bReturn = true;

            try
            {
                // x86 is tried first. x64 runs only when x86 returns false, whether from a missing
                // exe, a launch that reports failure, or a caught error. The result is then the
                // x64 result; an x86 success returns true without trying x64.
                if (!bExecuterSendMailGesCabExex64x86(szArgArg, EnumExecx86x64.x86))
                {
                    bReturn = bExecuterSendMailGesCabExex64x86(szArgArg, EnumExecx86x64.x64);
                }
            }
            catch (Exception excepErr)
            {
                CopyLibraries.AfficherDialogBoxErrorWithException(excepErr, "bExecuterSendMailGesCabExe", "Erreur " + szArgArg, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        ///  bExecuterSendMailGesCabExecx64x86
        /// </summary>
        private bool bExecuterSendMailGesCabExex64x86(string szArgArg, EnumExecx86x64 enumExecx86x64)
        {
            bool bReturn = true;
            string szChCmd;
            string szChCmdTempo = "";

            try
            {
                //RDP en local on plante à l'appel du Pdftools
                szChCmdTempo = szRenvPathFileNameForSendMailGesCabExe(false, enumExecx86x64);
                // The unquoted path is tested for existence and used in the error log; the quoted
                // form is resolved again below for the launch text. Each resolution also runs the
                // copy step.
                if (!CopyLibraries.bTesteExisteFichierWithFSO(szChCmdTempo, EnumAffDialogException.No))
                {
                    CopyLibraries.logErreur("Fichier introuvable : " + szChCmdTempo, szArgArg, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                    bReturn = false;
                }
                else
                {
                    // ShellProcessusOther gets the quoted exe path and the caller's arguments
                    // separately; szChCmd joins them only for the development log.
                    szChCmdTempo = szRenvPathFileNameForSendMailGesCabExe(true, enumExecx86x64);
                    szChCmd = szChCmdTempo + " " + szArgArg;

                    // The launch line is logged, at Error level in the temporary log, only when
                    // CoalaEnDevFrm is set; other launchers use the same pattern.
                    if (DatasCopyFilesOdbcVALBEDOR.CoalaEnDevFrm)
                    {
                        CopyLibraries.logErreur("VB-bExecuterSendMailGesCabExex64x86", szChCmd, null, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
                    }
                    //
                    bReturn = CopyLibraries.ShellProcessusOther("", szChCmdTempo, szArgArg, true, true, true);

                }
            }
            catch (Exception excepErr)
            {
                CopyLibraries.AfficherDialogBoxErrorWithException(excepErr, "bExecuterSendMailGesCabExex64x86", "Erreur " + szChCmdTempo + " " + szArgArg, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                bReturn = false;
            }

            return bReturn;

        }

        /// <summary>
        /// ' Executer SqlCmd.exe ou Osql.exe.
        /// </summary>
        /// <param name="lNoVersionSqlArg">version de SQL Server.</param>
        /// <param name="szPathFileNameExeArg">fichier exe lancer par le follow up.</param>
        /// <param name="szChCmdArg">ligne de commande.</param>
        public bool bExecuterSqlCmdExe(int lNoVersionSqlArg, string szPathFileNameExeArg, string szChCmdArg)
        {
            bool bReturn;

            try
            {
                // The existence test uses the path resolved by szRenvPathFileNameForSqlCmdExe,
                // which also runs the copy. The launch below starts szPathFileNameExeArg from the
                // caller, so the two refer to the same file only when the caller passed that
                // resolved path.
                if (!CopyLibraries.bTesteExisteFichierWithFSO(szRenvPathFileNameForSqlCmdExe(lNoVersionSqlArg, false), EnumAffDialogException.No))
                {
                    CopyLibraries.logErreur("Fichier introuvable : " + szRenvPathFileNameForSqlCmdExe(lNoVersionSqlArg, false), szChCmdArg, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                    bReturn = false;
                }
                else
                {
                    // The caller's path is quoted here, so szPathFileNameExeArg must be the plain,
                    // unquoted path.
                    string szChCmdTempo = CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameExeArg);
                    if (DatasCopyFilesOdbcVALBEDOR.CoalaEnDevFrm)
                    {
                        CopyLibraries.logErreur("VB-ExecuterSqlCmdExe", szChCmdTempo + " " + szChCmdArg, null, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
                    }
                    bReturn = CopyLibraries.ShellProcessusOther("", szChCmdTempo, szChCmdArg, true, true, true);
                }
            }
            catch (Exception excepErr)
            {
                // On an exception the result is false, and the error is logged with the command
                // line.
                bReturn = false;
                CopyLibraries.AfficherDialogBoxErrorWithException(excepErr, "bExecuterSqlCmdExe", szChCmdArg, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }

            return bReturn;
        }

        /// <summary>
        /// ' Executer PdfTool.exe
        /// </summary>
        /// <param name="szJobToDoArg">fichier exe lancer par le follow up.</param>
        /// <param name="szArgumentsArg">les arguments.</param>
        public void ExecuterPdfToolsExe(string szJobToDoArg, string szArgumentsArg)
        {
            string szChCmd;

            //RDP en local on plante à l'appel du Pdftools
            szChCmd = CopyLibrary.szNullVide(szJobToDoArg) + " " + CopyLibrary.szNullVide(szArgumentsArg);

            try
            {
                // Resolving the PdfTools path runs its copy first; on the missing branch it is
                // resolved once more for the message.
                if (!CopyLibraries.bTesteExisteFichierWithFSO(szRenvPathFileNameForPdfToolsExe(false), EnumAffDialogException.No))
                {
                    CopyLibraries.logErreur("Fichier introuvable : " + szRenvPathFileNameForPdfToolsExe(false), szChCmd, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                }
                else
                {
                    if (DatasCopyFilesOdbcVALBEDOR.CoalaEnDevFrm)
                    {
                        CopyLibraries.logErreur("VB-ExecuterPdfToolsExe", szChCmd, null, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
                    }
                    // Nothing is returned, so a missing PdfTools.exe or a failed launch only shows
                    // in the logs.
                    CopyLibraries.ShellProcessusWithFileBat(szJobToDoArg, szArgumentsArg, true);
                }
            }
            catch (Exception excepErr)
            {
                CopyLibraries.AfficherDialogBoxErrorWithException(excepErr, "ExecuterPdfToolsExe", szChCmd, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// ExecuterPdfStamperExe
        /// </summary>
        public bool ExecuterPdfStamperExe(string szJobToDoArg, string szArgumentsArg)
        {
            bool bReturn;

            string szChCmd;

            szChCmd = CopyLibrary.szNullVide(szJobToDoArg) + " " + CopyLibrary.szNullVide(szArgumentsArg);

            try
            {
                // Resolving the stamper path copies the .exe, the .pfx and the abcpdf libraries
                // first. A missing exe returns false instead of launching.
                if (!CopyLibraries.bTesteExisteFichierWithFSO(szRenvPathFileNameForPdfStamperExe(false), EnumAffDialogException.No))
                {
                    bReturn = false;
                    CopyLibraries.logErreur("Fichier introuvable : " + szRenvPathFileNameForPdfStamperExe(false), szChCmd, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                }
                else
                {
                    if (DatasCopyFilesOdbcVALBEDOR.CoalaEnDevFrm)
                    {
                        CopyLibraries.logErreur("VB-ExecuterPdfStamperExe", szChCmd, null, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
                    }
                    // Unlike ExecuterPdfToolsExe, this uses ShellProcessusOther with job and
                    // arguments separate, and returns its result to the caller.
                    bReturn = CopyLibraries.ShellProcessusOther("", szJobToDoArg, szArgumentsArg, true, true, true);
                }
            }
            catch (Exception excepErr)
            {
                CopyLibraries.AfficherDialogBoxErrorWithException(excepErr, "ExecuterPdfStamperExe", szChCmd, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                bReturn = false;
            }

            return bReturn;
        }

        public void Executer7zaExe(string szChCmdArg)
        {
            try
            {
                // Resolving the 7za path copies 7za.exe first; the existence test then uses the
                // unquoted form.
                if (!CopyLibraries.bTesteExisteFichierWithFSO(szRenvPathFileNameFor7zaExe(false), EnumAffDialogException.No))
                {
                    CopyLibraries.logErreur("Fichier introuvable : " + szRenvPathFileNameFor7zaExe(false), szChCmdArg, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                }
                else
                {
                    if (DatasCopyFilesOdbcVALBEDOR.CoalaEnDevFrm)
                    {
                        CopyLibraries.logErreur("VB-Executer7zaExe", szChCmdArg, null, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
                    }
                    // The whole command line from the caller goes in as the job, with an empty
                    // argument string, so szChCmdArg must already hold the exe path and its
                    // arguments.
                    CopyLibraries.ShellProcessusWithFileBat(szChCmdArg, "", true);
                }
            }
            catch (Exception excepErr)
            {
                CopyLibraries.AfficherDialogBoxErrorWithException(excepErr, "Executer7zaExe", szChCmdArg, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        #endregion
        #endregion
        #endregion
	}
}
