/*
 * Installs and upgrades the SQL Server database used for billing. It writes server, database and
 * password settings to the registry and to two ini files, and it creates the database by backing
 * up and removing old data and log files before attaching a new one. It also steps an existing
 * database through numbered version upgrades. Every method takes the same StruCreateDatabase by
 * ref, and that structure carries the shared run state: the data folder, the step counter, the
 * version read back from the Version table, bTraitOK and the run-once flags of the data exports.
 * The upgrade runs a structure update on cloned arguments, checks that base tables hold data and
 * reads the stored FinLIB version; then each listed step adds one to the counter and, only when
 * the stored version is lower, does its work, runs the stored procedure and reads the version
 * back, clearing bTraitOK if it did not move. A cleared bTraitOK makes every later step, the
 * GestCab sequence and the legal obligations check do nothing.
 */
using ADODB;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.ImprModeleFactAndMP100;
using CalneLia.BillingCore;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.ConstantsTypes;
using System;
using Microsoft.VisualBasic;
namespace BillingDAO.MajStruBase
{
    /// <summary>
    /// Keeps no state of its own besides the two objects given to the constructor. All run state
    /// lives in the StruCreateDatabase passed by ref to each method, and every call to the sibling
    /// MajStruBase classes, the ini helpers and the file libraries goes through ClassesDAO.
    /// </summary>
    public class MajStruBase04
    {
        /// <summary>
        /// Used for progress text in the main window, for PostInitialize after the local ini file
        /// is rewritten, and as the source of DatasCopyFilesOdbcVALBEDOR for every
        /// ExportDossierCoala01 built here.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Entry point to every other helper this class calls, including the sibling MajStruBase
        /// classes, the ini reader and writer, and the database library.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Stores both references without any check; a null one only fails at the first method that
        /// dereferences it.
        /// </summary>
        public MajStruBase04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Writes the encrypted password to the registry and to the client ini file; the server
        /// name and "other instance" flag are written only when the instance is not LANVAFEN (any
        /// case), and the database name flags only when the name is not "GI". The first failed ini
        /// write stops the remaining writes and returns false.
        /// </summary>
        public bool bRenseignerNomServerPassWordOnCoalaIniCoalaClient(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg, string szNomServeurArg, string szInstanceNameArg, string szPassWordCrypteArg, string szDataBaseNameArg)
        {
            bool bRenseignerNomServerPassWordOnCoalaIniCoalaClientRet = default;
            bool bOk;
            string szCoalaIniCoalaClient;
            string szMess;
            bOk = true;
            // Suffix shared by all four failure messages, naming the client ini file returned by
            // szNameIniCoalaClient; it is built once even when no write fails.
            szCoalaIniCoalaClient = " dans le fichier " + ClassesDAO.CoalaIni.szNameIniCoalaClient();
            szCoalaIniCoalaClient += " du CoalaClient.\r\n";
            // The registry write result is ignored; bOk is still true here, so the ini writes
            // always go ahead.
            ClassesDAO.Library.bWriteKeyStringOnRegistryDatabase("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Microsoft SQL Server\\" + szInstanceNameArg + "\\Setup", "SQLPasswordSa", szPassWordCrypteArg, EnumEndPrgException.Yes, EnumAffDialogException.Yes);
            if (bOk)
            {
                // The password goes under section PORTABLE, key PASSWORD. On failure the dialog
                // joins the suffix with text from MajStruBase07, and strCreateDatabaseArg is
                // passed by ref here only to build that text. bOk stays false, so every later
                // write is skipped.
                bOk = ClassesDAO.CoalaIni.bSetStringValueOnCoalaClientCoalaIni("PORTABLE", "PASSWORD", szPassWordCrypteArg, true);
                if (!bOk)
                {
                    szMess = "Impossible d'écrire le mot de passe" + szCoalaIniCoalaClient;
                    szMess += ClassesDAO.MajStruBase07.szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Veltra Gestion Cabinet Experts");
                }
            }
            // Example: instance "sqlexpress" upper-cases to "SQLEXPRESS", which differs, so
            // NOMSERVEUR and AUTRE_INSTANCE_SQL are written. Instance "LanVaFen" matches, and
            // neither key is written, so both keep whatever the file already held.
            if (Strings.UCase(szInstanceNameArg) != "LANVAFEN")
            {
                if (bOk)
                {
                    // The server name, not the instance name, is stored under NOMSERVEUR; the
                    // instance name only decides whether this block runs at all.
                    bOk = ClassesDAO.CoalaIni.bSetStringValueOnCoalaClientCoalaIni("PORTABLE", "NOMSERVEUR", szNomServeurArg, true);
                    if (!bOk)
                    {
                        szMess = "Impossible d'écrire le nom de l'instance" + szCoalaIniCoalaClient;
                        szMess += ClassesDAO.MajStruBase07.szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
                        ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Veltra Gestion Cabinet Experts");
                    }
                }
                if (bOk)
                {
                    // Written as the literal "1", and only after NOMSERVEUR was written
                    // successfully.
                    bOk = ClassesDAO.CoalaIni.bSetStringValueOnCoalaClientCoalaIni("PORTABLE", "AUTRE_INSTANCE_SQL", "1", true);
                    if (!bOk)
                    {
                        szMess = "Impossible d'écrire 'autre instance Sql'" + szCoalaIniCoalaClient;
                        szMess += ClassesDAO.MajStruBase07.szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
                        ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Veltra Gestion Cabinet Experts");
                    }
                }
            }
            // Strings.UCase("GI") is just "GI", so this is a case-insensitive comparison. Example:
            // "gi" skips the block, while "GI_TEST" writes AUTRE_DATABASENAME_SQL = "1" and then
            // DATABASENAME = "GI_TEST".
            if (Strings.UCase(szDataBaseNameArg) != Strings.UCase("GI"))
            {
                if (bOk)
                {
                    bOk = ClassesDAO.CoalaIni.bSetStringValueOnCoalaClientCoalaIni("PORTABLE", "AUTRE_DATABASENAME_SQL", "1", true);
                    if (!bOk)
                    {
                        szMess = "Impossible d'écrire 'autre DataBaseName Sql'" + szCoalaIniCoalaClient;
                        szMess += ClassesDAO.MajStruBase07.szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
                        ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Veltra Gestion Cabinet Experts");
                    }
                }
                if (bOk)
                {
                    // Written only after the flag succeeded, so a failure on the flag leaves
                    // DATABASENAME as it was.
                    bOk = ClassesDAO.CoalaIni.bSetStringValueOnCoalaClientCoalaIni("PORTABLE", "DATABASENAME", szDataBaseNameArg, true);
                    if (!bOk)
                    {
                        szMess = "Impossible d'écrire 'DataBaseName'" + szCoalaIniCoalaClient;
                        szMess += ClassesDAO.MajStruBase07.szRenvMessInstallInstanceSqlServerPortableImpossible(ref strCreateDatabaseArg);
                        ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Veltra Gestion Cabinet Experts");
                    }
                }
            }
            // False means that the write whose dialog was shown failed and the keys after it were
            // not attempted; keys written before it stay written.
            bRenseignerNomServerPassWordOnCoalaIniCoalaClientRet = bOk;
            return bRenseignerNomServerPassWordOnCoalaIniCoalaClientRet;
        }

        /// <summary>
        /// Any exception from the ini writes turns into false; individual write results are not
        /// checked.
        /// </summary>
        public bool bRensMSDE_GIEVOOnCoalaIniLocalBin(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            bool bRensMSDE_GIEVOOnCoalaIniLocalBinRet = default;
            bool bOk;
            bOk = true;
            try
            {
                // Stores szPathDatabaseGI, so this has to run after bCreationBaseGestionCabinet
                // has fixed the data folder. That method calls it only after the attach, the open
                // test and both server options have succeeded.
                ClassesDAO.CoalaIni.bSetStringValueOnLocalBinCoalaIni("SQL", "BASEGESTIONCABINET", strCreateDatabaseArg.szPathDatabaseGI, true);
                // Both GI flags are set to "1" unconditionally on every call, whatever they held
                // before.
                ClassesDAO.CoalaIni.bSetStringValueOnLocalBinCoalaIni("GI", "MSDE", "1", true);
                ClassesDAO.CoalaIni.bSetStringValueOnLocalBinCoalaIni("GI", "GIEVO", "1", true);
                // Any value other than "0", including an empty or missing key, is rewritten as
                // "1"; only an explicit "0" is kept.
                if (ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("GI", "SAISIEDEPORTEE") != "0")
                {
                    ClassesDAO.CoalaIni.bSetStringValueOnLocalBinCoalaIni("GI", "SAISIEDEPORTEE", "1", true);
                }
            }
            catch (Exception appException)
            {
                bOk = false;
                // The error is reported with an empty method name and empty query text and logged
                // to LocalBaseErreursLog; the method then returns false, which
                // bCreationBaseGestionCabinet passes on as its own result.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(appException, string.Empty, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
            bRensMSDE_GIEVOOnCoalaIniLocalBinRet = bOk;
            return bRensMSDE_GIEVOOnCoalaIniLocalBinRet;
        }
        /// <summary>
        /// Writes the server, the database name and the password under both the GI and SQL
        /// sections. It stops at the first failure, but PostInitialize always runs so the arguments
        /// reload whatever was written.
        /// </summary>
        public bool bRenseignerNomServerPassWordOnCoalaIniLocalBin(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg, string szNomServeurArg, string szPassWordCrypteArg, string szDataBaseNameArg)
        {
            bool bRenseignerNomServerPassWordOnCoalaIniLocalBinRet = default;
            bool bOk;
            string szCoalaIniLocalBin;
            string szMess;
            bOk = true;
            // Suffix for all five failure messages. Each message also names the installation
            // action that rewrites the value that could not be stored.
            szCoalaIniLocalBin = " dans le fichier Coala.Ini de local\\bin.\r\n";
            if (bOk)
            {
                // The server name is written twice with the same value, first under GI/NOMSERVEUR
                // here and later under SQL/NOMSERVEUR.
                bOk = ClassesDAO.CoalaIni.bSetStringValueOnLocalBinCoalaIni("GI", "NOMSERVEUR", szNomServeurArg, true);
                if (!bOk)
                {
                    szMess = "Impossible d'écrire le nom de l'instance" + szCoalaIniLocalBin;
                    szMess += "Passer par l'état Installation Sql Server pour réinscrire le nom de l'instance.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Veltra Gestion Cabinet Experts");
                }
            }
            if (bOk)
            {
                // The database name is written only when it is non-empty and differs from "GI" in
                // any case; otherwise the key is left as it was.
                if (ClassesDAO.CopyLibrary.szNullVide(szDataBaseNameArg) != "" & Strings.UCase(szDataBaseNameArg) != Strings.UCase("GI"))
                {
                    bOk = ClassesDAO.CoalaIni.bSetStringValueOnLocalBinCoalaIni("GI", "DATABASENAME", szDataBaseNameArg, true);
                    if (!bOk)
                    {
                        szMess = "Impossible d'écrire le nom de la base" + szCoalaIniLocalBin;
                        szMess += "Passer par l'état Installation Sql Server pour réinscrire le nom de la base.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Veltra Gestion Cabinet Experts");
                    }
                }
            }
            if (bOk)
            {
                // The same encrypted password is stored as GI/PASSWORD here and as SQL/SAPWD
                // further down.
                bOk = ClassesDAO.CoalaIni.bSetStringValueOnLocalBinCoalaIni("GI", "PASSWORD", szPassWordCrypteArg, true);
                if (!bOk)
                {
                    szMess = "Impossible d'écrire le mot de passe SQL" + szCoalaIniLocalBin;
                    szMess += "Passer par l'état Installation Sql Server pour réinscrire le mot de passe SQL.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Veltra Gestion Cabinet Experts");
                }
            }
            if (bOk)
            {
                // Runs only if every GI key was written or skipped; a failure on GI/PASSWORD
                // leaves both SQL keys unchanged.
                bOk = ClassesDAO.CoalaIni.bSetStringValueOnLocalBinCoalaIni("SQL", "NOMSERVEUR", szNomServeurArg, true);
                if (!bOk)
                {
                    szMess = "Impossible d'écrire le nom de l'instance" + szCoalaIniLocalBin;
                    szMess += "Passer par l'état Installation Sql Server pour réinscrire le nom de l'instance.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Veltra Gestion Cabinet Experts");
                }
            }
            if (bOk)
            {
                bOk = ClassesDAO.CoalaIni.bSetStringValueOnLocalBinCoalaIni("SQL", "SAPWD", szPassWordCrypteArg, true);
                if (!bOk)
                {
                    szMess = "Impossible d'écrire le mot de passe SQL" + szCoalaIniLocalBin;
                    szMess += "Passer par l'état Installation Sql Server pour réinscrire le mot de passe SQL.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Veltra Gestion Cabinet Experts");
                }
            }
            ArgumentsDAO.PostInitialize();
            bRenseignerNomServerPassWordOnCoalaIniLocalBinRet = bOk;
            return bRenseignerNomServerPassWordOnCoalaIniLocalBinRet;
        }
        /// <summary>
        /// The existence check comes before opening master, so it reflects the state before the
        /// default database of sa is moved to master. The database is dropped only when it exists
        /// and master could be opened.
        /// </summary>
        public bool bDropDatabaseGIForCreateDatabase(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            bool bDropDatabaseGIForCreateDatabaseRet = default;
            string s_Requete;
            bool bBaseGIExists;
            s_Requete = string.Empty;
            try
            {
                // Starts true, and only the catch sets it false. A master database that cannot be
                // opened, or a GI database that does not exist, therefore still returns true.
                bDropDatabaseGIForCreateDatabaseRet = true;
                // The existence test uses the same argument structure as the connections below, so
                // it targets the server and database name held in strArg.
                bBaseGIExists = ClassesDAO.LibraryBdd.bTesterBaseGIExisteOnSqlServerADODB(strCreateDatabaseArg.strArg);
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 2, ConstantsTypes.EnumBaseOpened.BaseMaster, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                // bOpenCnnSqlServer01 is the flag the open call leaves on strTbaSql. When it is
                // false nothing more happens here, and the finally block still runs its close.
                if (strCreateDatabaseArg.strArg.strTbaSql.bOpenCnnSqlServer01)
                {
                    // The first master connection only proves that the server answers. It is
                    // closed before the default database of sa is changed, and a new master
                    // connection is opened for the DROP.
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
                    // Moving the default database of sa to master first keeps the sa login from
                    // holding the GI database, which would block the DROP.
                    ClassesDAO.MajStruBase03.SetDefaultDbUserSaToMaster(ref strCreateDatabaseArg);
                    if (bBaseGIExists)
                    {
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 2, ConstantsTypes.EnumBaseOpened.BaseMaster, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                        // Closing brackets are doubled so a name containing "]" stays inside the
                        // quoted identifier.
                        s_Requete = "DROP DATABASE [" + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm).Replace("]", "]]") + "]";
                        // Example: vszBaseSvrFrm "GI" gives DROP DATABASE [GI], and "a]b" gives
                        // DROP DATABASE [a]]b]. The statement runs on the master connection opened
                        // just before it.
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(s_Requete, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                    }
                }
            }
            catch (Exception appException)
            {
                bDropDatabaseGIForCreateDatabaseRet = false;
                // s_Requete is still empty when the failure came before the DROP was built, so the
                // log then records no query text.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(appException, "bDropDatabaseGIForCreateDatabase", s_Requete, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                // The connection is always closed, even after a failure or when master could not
                // be opened.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
            return bDropDatabaseGIForCreateDatabaseRet;
        }
        /// <summary>
        /// Returns true only when the connection opened; it is closed again right away, so the
        /// caller gets a yes/no answer and no open connection.
        /// </summary>
        public bool bTesterOuvrirBaseGIWithADO(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            bool bTesterOuvrirBaseGIWithADORet = default;
            try
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                // The result is the flag left by the open call, and the connection is closed only
                // when that flag says it opened.
                bTesterOuvrirBaseGIWithADORet = strCreateDatabaseArg.strArg.strTbaSql.bOpenCnnSqlServer01;
                if (bTesterOuvrirBaseGIWithADORet)
                {
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
                }
            }
            catch (Exception appException)
            {
                bTesterOuvrirBaseGIWithADORet = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(appException, "bTesterOuvrirBaseGIWithADO", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bTesterOuvrirBaseGIWithADORet;
        }
        /// <summary>
        /// Same check as bTesterOuvrirBaseGIWithADO but against master. The early true set at the
        /// start is replaced by the connection flag, and an exception gives false after the error
        /// dialog.
        /// </summary>
        public bool bTesterOuvrirBaseMasterWithADO(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            bool bTesterOuvrirBaseMasterWithADORet = default;
            try
            {
                bTesterOuvrirBaseMasterWithADORet = true;
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 2, ConstantsTypes.EnumBaseOpened.BaseMaster, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                bTesterOuvrirBaseMasterWithADORet = strCreateDatabaseArg.strArg.strTbaSql.bOpenCnnSqlServer01;
                if (bTesterOuvrirBaseMasterWithADORet)
                {
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
                }
            }
            catch (Exception appException)
            {
                bTesterOuvrirBaseMasterWithADORet = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(appException, "bTesterOuvrirBaseMasterWithADO", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bTesterOuvrirBaseMasterWithADORet;
        }
        /// <summary>
        /// Called only from bCreationBaseGestionCabinet, for a portable database right after a new
        /// attach. It runs procGIAjoutPremierEnregTableVersionForBasePortable on the GI database
        /// and returns true unless an exception reaches the catch.
        /// </summary>
        private bool bUpdateVersionForPortable(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            bool bUpdateVersionForPortableRet = default;
            string s_Requete = string.Empty;
            try
            {
                bUpdateVersionForPortableRet = true;
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                s_Requete = "EXECUTE procGIAjoutPremierEnregTableVersionForBasePortable";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(s_Requete, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            catch (Exception appException)
            {
                bUpdateVersionForPortableRet = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(appException, "bUpdateVersionForPortable", s_Requete, EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bUpdateVersionForPortableRet;
        }
        /// <summary>
        /// Runs the structure update for the FinLIB upgrade through
        /// MajStruBase01.bLancerMajStructureBaseSqlServer and returns its result unchanged.
        /// </summary>
        private bool bMajStructureBaseAllAppli(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            bool bMajStructureBaseAllAppliRet = default;
            var strMouliMajStruBaseGestComptFin = new ConstantsTypes.StruMouli(ArgumentsDAO, ClassesDAO);
            // Initialize runs before both argument structures are replaced by clones, so the
            // clones are what the update receives.
            strMouliMajStruBaseGestComptFin.Initialize();
            strMouliMajStruBaseGestComptFin.strArg = strCreateDatabaseArg.strArg.Clone();
            strMouliMajStruBaseGestComptFin.strArgs = strCreateDatabaseArg.strArgs.Clone();
            strMouliMajStruBaseGestComptFin.strArg.strArgConst.vszCodeApplicationSynchroSqlFrm = "MAJ_STRU_SQL";
            // bMajBase and bMajTout become the structure-update and forced-update flags of the
            // copy. The FinLIB caller clears both just before calling here.
            strMouliMajStruBaseGestComptFin.strArg.strArgTrait.bMajStructureBaseFrm = strCreateDatabaseArg.bMajBase;
            strMouliMajStruBaseGestComptFin.strArg.strArgTrait.bMajStructureBaseForcerFrm = strCreateDatabaseArg.bMajTout;
            // Runs on copies of the argument structures tagged "MAJ_STRU_SQL", so the settings
            // changed here never reach the caller's arguments.
            bMajStructureBaseAllAppliRet = ClassesDAO.MajStruBase01.bLancerMajStructureBaseSqlServer(ref strMouliMajStruBaseGestComptFin.strArg, ref strMouliMajStruBaseGestComptFin.strArgs, "", MajStruBase.EnumLockMongoToSql.No, MajStruBase.EnumCreateBaseWithAttachDb.Yes, MajStruBase.EnumCorrigerGuidProduction.No, MajStruBase.EnumChgtVersionFinLIBGestCab.No, MajStruBase.EnumTruncateGiLogLdf.No, MajStruBase.EnumUpdateCompatibilityLevel.No, MajStruBase.EnumUpdateAutoClose.No, MajStruBase.EnumInitializeHashVersion.No);
            return bMajStructureBaseAllAppliRet;
        }
        /// <summary>
        /// Chooses the data folder, backs up and removes old GI data and log files, drops the
        /// database, attaches a new one, then checks that it opens and sets server options. Returns
        /// false when the user cancels or any step fails.
        /// </summary>
        public bool bCreationBaseGestionCabinet(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            bool createBaseGestionCabinet = default;
            bool bChoixPathDatabaseOk;
            bool attachBaseGestionCabinet;
            try
            {
                string szMess;
                string szPath;
                bool bFichierGiMdfExist;
                bool bCheminModifie;
                string szHeure;
                string szFileNameCopieFichierBak;
                string szFileNameGiMdf;
                string szFileNameGiLogLdf;
                string szEnT = "";
                // Both start true. Only the path choice turns bChoixPathDatabaseOk false, and only
                // a cancel, a failed step or an exception turns attachBaseGestionCabinet false.
                attachBaseGestionCabinet = true;
                bChoixPathDatabaseOk = true;
                // A portable database is always placed under the install root +
                // "Portable\local\bases\Data", and the folder choice below checks that path
                // instead of asking the user.
                if (strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                {
                    // Example: an install root of "D:\Appli" gives szRajouteAntiBarre("D:\Appli")
                    // followed by "Portable\local\bases\Data", and that folder is created before
                    // the check below.
                    strCreateDatabaseArg.szPathDatabaseGI = ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strArgConst.vszPathCoalaRacineCoalaExeFrm);
                    strCreateDatabaseArg.szPathDatabaseGI = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strCreateDatabaseArg.szPathDatabaseGI) + "Portable\\local\\bases\\Data";
                    ClassesDAO.CopyLibraries.CreerRepertoire(strCreateDatabaseArg.szPathDatabaseGI);
                }
                if (bChoixPathDatabaseOk)
                {
                    // The last argument is true for a server database and false for a portable
                    // one. When the check passes, the current szPathDatabaseGI is kept and no
                    // dialog or confirmation is shown.
                    if (!ClassesDAO.MajStruBase05.bTesterPathDatabaseGI(strCreateDatabaseArg.strArg, strCreateDatabaseArg.szPathDatabaseGI, !strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm))
                    {
                        // Only this branch reads bCheminModifie, and it is set here before any
                        // path adjustment below can set it true.
                        bCheminModifie = false;
                        ClassesDAO.CopyLibrary.DialogMess(true, ClassesDAO.MajStruBase05.szMessErreurChoixPathDatabaseSQL(strCreateDatabaseArg.szPathDatabaseGI, "Créer la base de données"), "Veltra Gestion Cabinet Experts");
                        // When the path check fails, the user picks a folder; an empty choice
                        // cancels the whole creation.
                        szPath = ClassesDAO.Library.szGetCSharpDirectory("Emplacement de la base SQL", "c:\\");
                        if (ClassesDAO.CopyLibrary.szNullVide(szPath) == "")
                        {
                            szMess = "Vous n'avez pas sélectionné de chemin pour installer la base \r\n";
                            szMess += strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                            szMess += " (base Sql Server Gestion cabinet).\r\n";
                            szMess += "Opération annulée.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Veltra Gestion Cabinet Experts");
                            bChoixPathDatabaseOk = false;
                        }
                        else if (!ClassesDAO.MajStruBase05.bTesterPathDatabaseGI(strCreateDatabaseArg.strArg, szPath, !strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm))
                        {
                            ClassesDAO.CopyLibrary.DialogMess(true, ClassesDAO.MajStruBase05.szMessErreurChoixPathDatabaseSQL(szPath, "Création de la base de données"), "Veltra Gestion Cabinet Experts");
                            bChoixPathDatabaseOk = false;
                        }
                        else
                        {
                            strCreateDatabaseArg.szPathDatabaseGI = szPath;
                            Strings.Len(szPath);
                            // Mid(szPath, 2) drops the drive letter, so "C:\" becomes ":\"; a
                            // drive root or a bare Program Files / SQL Server folder is extended
                            // down to ...\MSSQL\Data, so the files never land directly in those
                            // folders.
                            if (Strings.LCase(Strings.Mid(szPath, 2)) == Strings.LCase(":\\"))
                            {
                                // Example: choosing "C:\" makes Mid("C:\", 2) equal ":\", so the
                                // path becomes "C:\Program Files\Microsoft Sql Server\MSSQL\Data".
                                strCreateDatabaseArg.szPathDatabaseGI = szPath + "Program Files\\Microsoft Sql Server\\MSSQL\\Data";
                                bCheminModifie = true;
                            }
                            // Each test compares the folder the user chose, not the adjusted path,
                            // and the four strings differ, so at most one test matches. Example:
                            // "c:\program files" lower-cases after its drive letter to ":\program
                            // files" and becomes "c:\program files\Microsoft Sql
                            // Server\MSSQL\Data".
                            if (Strings.LCase(Strings.Mid(szPath, 2)) == Strings.LCase(":\\Program Files"))
                            {
                                strCreateDatabaseArg.szPathDatabaseGI = szPath + "\\Microsoft Sql Server\\MSSQL\\Data";
                                bCheminModifie = true;
                            }
                            if (Strings.LCase(Strings.Mid(szPath, 2)) == Strings.LCase(":\\Program Files\\Microsoft Sql Server"))
                            {
                                strCreateDatabaseArg.szPathDatabaseGI = szPath + "\\MSSQL\\Data";
                                bCheminModifie = true;
                            }
                            if (Strings.LCase(Strings.Mid(szPath, 2)) == Strings.LCase(":\\Program Files\\Microsoft Sql Server\\MSSQL"))
                            {
                                strCreateDatabaseArg.szPathDatabaseGI = szPath + "\\Data";
                                bCheminModifie = true;
                            }
                        }
                        if (bChoixPathDatabaseOk)
                        {
                            if (!bCheminModifie)
                            {
                                // When the path was not changed, the message only states where the
                                // database will be placed.
                                szMess = "Le chemin où est installée la base de données est : " + strCreateDatabaseArg.szPathDatabaseGI + "\r\n";
                            }
                            else
                            {
                                szMess = "Pour que les fichiers de la base Sql Server (";
                                szMess += strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                                szMess += ") soient dans un répertoire \r\n";
                                szMess += "spécifique, le chemin que vous avez sélectionné a été modifié.\r\n";
                                szMess += "Le chemin de la base Sql Server (";
                                szMess += strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                                szMess += ") est : " + strCreateDatabaseArg.szPathDatabaseGI + "\r\n";
                            }
                            szMess += "\r\n";
                            szMess += "NB : Il est impératif que le répertoire où est installée la base de données figure parmi les \r\n";
                            szMess += "éléments sauvegardés régulièrement et automatiquement.\r\n";
                            szMess += "Confirmez-vous le choix de ce chemin ?";
                            // The confirmation defaults to Yes. A false answer cancels, and the
                            // method returns false without stopping the service or touching any
                            // file.
                            if (!ClassesDAO.Library.bDialogMess(true, szMess, "Veltra Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
                            {
                                bChoixPathDatabaseOk = false;
                            }
                        }
                    }
                }
                if (!bChoixPathDatabaseOk)
                {
                    attachBaseGestionCabinet = false;
                }
                else
                {
                    // Created again here so that a folder picked or extended in the dialog exists
                    // before files are copied into it.
                    ClassesDAO.CopyLibraries.CreerRepertoire(strCreateDatabaseArg.szPathDatabaseGI);
                    bFichierGiMdfExist = false;
                    // The service is stopped so the data and log files can be copied while they
                    // are not in use.
                    ClassesDAO.MajStruBase01.bArreterServiceSqlServerWithStruCreateDatabase(ref strCreateDatabaseArg, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.No);
                    // Suffix is date, time and a random number under 10000, so repeated runs do
                    // not overwrite earlier backups, e.g. GI.sau.<date>.<time>.1234.
                    szHeure = "." + ClassesDAO.CopyLibrary.szRenvoieDateAAAAMMJJ(ClassesDAO.CopyLibrary.vDateJour()) + ".";
                    szHeure += ClassesDAO.CopyLibrary.szRenvoieHeurePourExport02(ClassesDAO.CopyLibrary.vHeureCourante()) + ".";
                    szHeure += Convert.ToString(ClassesDAO.CopyLibrary.lNbreRandom(10000));
                    // The data and log file names come from the server structure, while the
                    // backups always use the fixed prefixes "GI.sau" and "GI_log.sau" plus the
                    // shared suffix.
                    szFileNameGiMdf = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strCreateDatabaseArg.szPathDatabaseGI) + ClassesDAO.LibraryBdd.szRenvFileNameGiMdfWithStruSqlSvr(ref strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr);
                    if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szFileNameGiMdf, EnumAffDialogException.Yes))
                    {
                        bFichierGiMdfExist = true;
                        szFileNameCopieFichierBak = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strCreateDatabaseArg.szPathDatabaseGI) + "GI.sau" + szHeure;
                        // The backup copy is made while the service is stopped, before the drop
                        // and the deletion further down.
                        ClassesDAO.CopyLibraries.bCopyFileWithFSO(szFileNameGiMdf, szFileNameCopieFichierBak, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog, szEnT);
                    }
                    szFileNameGiLogLdf = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strCreateDatabaseArg.szPathDatabaseGI) + ClassesDAO.LibraryBdd.szRenvFileNameGiLogLdfWithStruSqlSvr(ref strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr);
                    if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szFileNameGiLogLdf, EnumAffDialogException.Yes))
                    {
                        // Set for the log file as well, so the deletion below also runs when only
                        // the .ldf exists.
                        bFichierGiMdfExist = true;
                        szFileNameCopieFichierBak = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strCreateDatabaseArg.szPathDatabaseGI) + "GI_log.sau" + szHeure;
                        ClassesDAO.CopyLibraries.bCopyFileWithFSO(szFileNameGiLogLdf, szFileNameCopieFichierBak, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog, szEnT);
                    }
                    // The service is started again before the drop, because DROP DATABASE is a
                    // statement that the running server has to execute.
                    ClassesDAO.MajStruBase01.bDemarrerServiceSqlServerWithStruCreateDatabase(ref strCreateDatabaseArg, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.No);
                    // The result is ignored; creation goes on even if the drop failed.
                    bDropDatabaseGIForCreateDatabase(ref strCreateDatabaseArg);
                    // Old files are deleted only after they were copied to .sau and the database
                    // was dropped, so the attach starts from fresh files.
                    if (bFichierGiMdfExist)
                    {
                        // Existence is tested again because dropping an attached database on SQL
                        // Server also removes its files, so they may already be gone.
                        if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szFileNameGiMdf, EnumAffDialogException.Yes))
                        {
                            ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szFileNameGiMdf, EnumAffDialogException.Yes);
                        }
                        if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szFileNameGiLogLdf, EnumAffDialogException.Yes))
                        {
                            ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szFileNameGiLogLdf, EnumAffDialogException.Yes);
                        }
                    }
                    // The attach uses the final folder, after any portable, dialog or Program
                    // Files adjustment.
                    attachBaseGestionCabinet = ClassesDAO.MajStruBase01.bCreateAttachBaseGestionCabinet(ref strCreateDatabaseArg, ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.szPathDatabaseGI));
                    if (attachBaseGestionCabinet)
                    {
                        // The new database has to open before server options are set. If it does
                        // not, the user is told to call support and the result is false.
                        if (!bTesterOuvrirBaseGIWithADO(ref strCreateDatabaseArg))
                        {
                            szMess = "Problème : il n'est pas possible d'ouvrir la base de données ";
                            szMess += "Gestion cabinet / Espace expert\r\n";
                            szMess += "créée dans ce traitement. Il semble que celle-ci ne soit pas créée.\r\n";
                            szMess += "Veuillez appeler le service d'assistance Veltra Experts-Comptables.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Veltra Gestion Cabinet Experts");
                            attachBaseGestionCabinet = false;
                        }
                        else
                        {
                            // The engine version is stored before the options below, which may
                            // depend on it.
                            strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.LibraryBdd.lfRechNoVersionMajorMinorMoteurBaseSqlServer(ref strCreateDatabaseArg.strArg));
                            // Auto-shrink comes first, and each later setting runs only if the
                            // previous one returned true.
                            attachBaseGestionCabinet = ClassesDAO.MajStruBase06.bActiverAutoShrinkOfSqlServerWithoutDialogBox(ref strCreateDatabaseArg);
                            if (attachBaseGestionCabinet)
                            {
                                attachBaseGestionCabinet = ClassesDAO.MajStruBase06.bActiverOpenRowSetOpenDataSourceSqlServer(ref strCreateDatabaseArg);
                            }
                            if (attachBaseGestionCabinet)
                            {
                                // A server database gets its ini settings; a portable one gets its
                                // first Version row instead.
                                if (!strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                                {
                                    attachBaseGestionCabinet = bRensMSDE_GIEVOOnCoalaIniLocalBin(ref strCreateDatabaseArg);
                                }
                                else
                                {
                                    attachBaseGestionCabinet = bUpdateVersionForPortable(ref strCreateDatabaseArg);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception appException)
            {
                attachBaseGestionCabinet = false;
                // Any exception in the steps above is logged to LocalBaseErreursLog and turns the
                // result false. Steps already done, such as deleted files or a dropped database,
                // are not undone.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(appException, "bCreationBaseGestionCabinet", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
            createBaseGestionCabinet = attachBaseGestionCabinet;
            return createBaseGestionCabinet;
        }
        /// <summary>
        /// A count of 0 refills the table on a server database; on a portable database it only asks
        /// the user to synchronise. Dossiers is checked last, and on a portable database the method
        /// returns there. Refilling Dossiers also exports profiles and sets bMajProfils, so the
        /// profile export step later in the run does not repeat it.
        /// </summary>
        private void TesterPresenceDossierMajBase(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            // One recordset object serves all three counts and is closed after each of them.
            var tb_RsData = new RecordsetClass();
            string s_Requete = string.Empty;
            int lNbre001;
            int lNbre002;
            int lNbre003;
            string szMess01 = "Recherche des données communes.\r\n";
            szMess01 += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
            ArgumentsDAO.AffCompteurInFrmMain01(szMess01);
            // A single GI connection serves the three counts and is closed before any refill,
            // export or dialog below.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            string szMessacPrt = "La base  de votre portable n'a pas toutes les données.\r\n";
            string szMessacPrt02 = "\r\nSynchroniser la base du portable avec celle du serveur.";
            lNbre001 = 0;
            // Every count uses the alias Nbre002, so the same read code extracts each of them.
            s_Requete = "Select Count(*) As Nbre002 From Produits";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(tb_RsData, s_Requete, strCreateDatabaseArg.strArg);
            // A NULL count is read as 0, which triggers a refill.
            if (tb_RsData.RecordCount > 0)
            {
                tb_RsData.MoveFirst();
                lNbre001 = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(tb_RsData, "Nbre002"));
            }
            tb_RsData.Close();
            lNbre002 = 0;
            s_Requete = "Select Count(*) As Nbre002 From Dossiers";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(tb_RsData, s_Requete, strCreateDatabaseArg.strArg);
            if (tb_RsData.RecordCount > 0)
            {
                tb_RsData.MoveFirst();
                lNbre002 = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(tb_RsData, "Nbre002"));
            }
            tb_RsData.Close();
            lNbre003 = 0;
            s_Requete = "Select Count(*) As Nbre002 From Collaborateurs";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(tb_RsData, s_Requete, strCreateDatabaseArg.strArg);
            if (tb_RsData.RecordCount > 0)
            {
                tb_RsData.MoveFirst();
                lNbre003 = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(tb_RsData, "Nbre002"));
            }
            tb_RsData.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            // Example on a server database: Produits 0, Dossiers 12, Collaborateurs 0 refills
            // products and exports collaborators, but leaves dossiers alone.
            if (lNbre001 == 0)
            {
                if (strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                {
                    szMess01 = szMessacPrt + "(Produits)" + szMessacPrt02;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess01, "Veltra Gestion Cabinet Experts");
                }
                else
                {
                    ClassesDAO.Produits01.LancerRealimenterTableProduitsAndCategorieFamille(ref strCreateDatabaseArg.strArg);
                }
            }
            // Collaborateurs is tested before Dossiers, even though it was counted last.
            if (lNbre003 == 0)
            {
                if (strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                {
                    szMess01 = szMessacPrt + "(Collaborateurs)" + szMessacPrt02;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess01, "Veltra Gestion Cabinet Experts");
                }
                else
                {
                    szMess01 = "Mise a jour des collaborateurs\r\n";
                    szMess01 += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                    ArgumentsDAO.AffCompteurInFrmMain01(szMess01);
                    // A new exporter is built from DatasCopyFilesOdbcVALBEDOR each time one is
                    // needed; none is kept between tests.
                    var ExportDossierCoala = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
                    ExportDossierCoala.exporterTousCollaborateursAllNet(EnumMajDatasFromMajStruBase.No);
                }
            }
            if (lNbre002 == 0)
            {
                if (strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                {
                    szMess01 = szMessacPrt + "(Dossiers)" + szMessacPrt02;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess01, "Veltra Gestion Cabinet Experts");
                    // Nothing comes after this test, so the return only skips the dossier export
                    // and the profile work below.
                    return;
                }
                szMess01 = "Mise a jour des dossiers\r\n";
                szMess01 += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                ArgumentsDAO.AffCompteurInFrmMain01(szMess01);
                var ExportDossierCoala = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
                ExportDossierCoala.exporterTousDossiersEntitesAllNet(EnumMajDatasFromMajStruBase.No);
                szMess01 = "Mise a jour des droits des collaborateurs\r\n";
                szMess01 += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                ArgumentsDAO.AffCompteurInFrmMain01(szMess01);
                ExportDossierCoala.exporterProfilsNetBis(EnumMajDatasFromMajStruBase.No);
                strCreateDatabaseArg.bMajProfils = true;
            }
        }
        /// <summary>
        /// Counts ObligationLegale rows on the GI database. An empty table leads to a resync on a
        /// server database and to a warning on a portable one, while a filled table is resynced
        /// only for a forced server update. The FinLIB upgrade calls this last, and only when every
        /// earlier step succeeded.
        /// </summary>
        private void TesterMajObligationsLegales(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            var tb_RsData = new RecordsetClass();
            string s_Requete = string.Empty;
            int lNbre003;
            string szMess;
            string szMessacPrt;
            string szMess01;
            szMess = "Mise a jour des obligations légales\r\n";
            szMess += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
            // Progress text is shown once before the count, and again before the resync of an
            // empty table.
            ArgumentsDAO.AffCompteurInFrmMain01(szMess);
            szMessacPrt = "La base  de votre portable n'a pas toutes les données.\r\n";
            szMess01 = "\r\nSynchroniser la base du portable avec celle du serveur.";

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            lNbre003 = 0;
            s_Requete = "Select Count(*) As Nbre002 From ObligationLegale";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(tb_RsData, s_Requete, strCreateDatabaseArg.strArg);
            if (tb_RsData.RecordCount > 0)
            {
                tb_RsData.MoveFirst();
                lNbre003 = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(tb_RsData, "Nbre002"));
            }
            tb_RsData.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            if (lNbre003 == 0)
            {
                if (strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                {
                    szMess = szMessacPrt + "(Obligations légales)" + szMess01;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Veltra Gestion Cabinet Experts");
                }
                else
                {
                    szMess = "Mise a jour des obligations légales\r\n";
                    szMess += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                    ArgumentsDAO.AffCompteurInFrmMain01(szMess);
                    ClassesDAO.SynchroObligations01.LancerSynchroObligationsLegales(ref strCreateDatabaseArg.strArg);
                }
            }
            else if ((!strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm && strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBaseForcerFrm))
            {
                // A filled table is resynced again only when bMajStructureBaseForcerFrm is set on
                // a server database; a portable database never resyncs here.
                ClassesDAO.SynchroObligations01.LancerSynchroObligationsLegales(ref strCreateDatabaseArg.strArg);
            }
        }
        /// <summary>
        /// Returns fixed text saying that the structure update and version change must come before
        /// any data change. It is appended to the failure messages of the version check and of the
        /// structure update.
        /// </summary>
        private string szMessErrChgtVersionSql02(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            string szMessErrChgtVersionSql02Ret = default;
            string szMess;
            szMess = "Il est impératif d'effectuer la mise à jour de la structure de la base et\r\n";
            szMess += "le changement de version de la base\r\n";
            szMess += "avant de modifier / ajouter / supprimer des données dans \r\n";
            szMess += "Gestion cabinet, Espace Expert, Budgets des temps - plannings, la saisie des temps. \r\n";
            szMessErrChgtVersionSql02Ret = szMess;
            return szMessErrChgtVersionSql02Ret;
        }
        /// <summary>
        /// Wording depends on connected mode: server mode says to relaunch from the server,
        /// portable mode names the portable structure update.
        /// </summary>
        public string szMessErrChgtVersionSqlMajStruBase(ConstantsTypes.StruArg strArgArg)
        {
            string szMessErrChgtVersionSqlMajStruBaseRet = default;
            string szMess;
            // bModeDeconnecteFrm false gives the server wording and true the portable wording, and
            // the same flag picks the action name at the end.
            if (!strArgArg.strArgConst.bModeDeconnecteFrm)
            {
                szMess = "Relancer " + ClassesDAO.Library.szEntourerChaineWithApostrophes("Veltra Production Experts");
                szMess += " depuis le serveur.\r\n";
            }
            else
            {
                szMess = "Vous êtes en mode portable.\r\n";
            }
            // The menu path in the middle of the message is identical for both modes.
            szMess += "Dans la fenêtre d'accueil de ";
            szMess += ClassesDAO.Library.szEntourerChaineWithApostrophes("Veltra Production Experts") + ",\r\n";
            szMess += "exécuter le menu 'Administration / Gestion du site / Administrer le site'.\r\n";
            szMess += "Dans la liste déroulante 'Configurer', sélectionner 'Installations',\r\n";
            szMess += "cliquer sur l'état 'Installation SQL Server', puis faire clic-droit\r\n";
            szMess += "et lancer le traitement ";
            if (!strArgArg.strArgConst.bModeDeconnecteFrm)
            {
                szMess += "'Mettre a jour la structure de la base du serveur'.";
            }
            else
            {
                szMess += "'Mettre a jour la structure de la base du portable'.";
            }
            szMessErrChgtVersionSqlMajStruBaseRet = szMess;
            return szMessErrChgtVersionSqlMajStruBaseRet;
        }
        /// <summary>
        /// Joins the mode-specific instructions and the fixed warning with a blank line. The FinLIB
        /// upgrade builds it once, for its structure-update failure message.
        /// </summary>
        private string szMessErrChgtVersionSql(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            string szMessErrChgtVersionSqlRet = default;
            szMessErrChgtVersionSqlRet = szMessErrChgtVersionSqlMajStruBase(strCreateDatabaseArg.strArg) + "\r\n\r\n" + szMessErrChgtVersionSql02(ref strCreateDatabaseArg);
            return szMessErrChgtVersionSqlRet;
        }
        /// <summary>
        /// Reads the highest vrsNoVersionAppliInterne for the application named in
        /// szVrsNomApplication, so that name has to be set before the call; both sequences set it
        /// first. Errors are reported and logged, and the caller sees only the value left in
        /// lVrsNoVersionAppliInterne.
        /// </summary>
        public void RechNoVersionAppliInterneSqlServer(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            string s_Requete = string.Empty;
            var tb_RsData = new RecordsetClass();
            try
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                // Reset to 0 so a missing Version row, or a query failure, reads as version 0,
                // which makes every step pending.
                strCreateDatabaseArg.lVrsNoVersionAppliInterne = 0;
                s_Requete = "Select Max(vrsNoVersionAppliInterne) As Nbre002 From Version";
                // The filter is per application, so FinLIB and GestCab version numbers never mix.
                s_Requete = s_Requete + Strings.Space(1) + "Where" + Strings.Space(1) + "vrsNomApplication = ";
                // The name is quoted as an SQL string with no separator after it. Example:
                // szVrsNomApplication "FinLIB" filters on vrsNomApplication equal to that quoted
                // name.
                s_Requete += ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.szVrsNomApplication, false);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(tb_RsData, s_Requete, strCreateDatabaseArg.strArg);
                if (tb_RsData.RecordCount > 0)
                {
                    tb_RsData.MoveFirst();
                    strCreateDatabaseArg.lVrsNoVersionAppliInterne = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(tb_RsData, "Nbre002"));
                }
                tb_RsData.Close();
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
            catch (Exception appException)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(appException, "RechNoVersionAppliInterneSqlServer", s_Requete, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// Stores the highest vrsBasePortable across all Version rows in iVrsBasePortable, with no
        /// filter on the application. Failures are only reported and logged.
        /// </summary>
        public void RechBasePortableSqlServer(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            string s_Requete = string.Empty;
            var tb_RsData = new RecordsetClass();
            try
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                // Reset to 0 so no rows, or a NULL maximum, gives 0.
                strCreateDatabaseArg.iVrsBasePortable = 0;
                s_Requete = "Select Max(vrsBasePortable) As Nbre002 From Version";
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(tb_RsData, s_Requete, strCreateDatabaseArg.strArg);
                if (tb_RsData.RecordCount > 0)
                {
                    tb_RsData.MoveFirst();
                    strCreateDatabaseArg.iVrsBasePortable = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(tb_RsData, "Nbre002"));
                }
                tb_RsData.Close();
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
            catch (Exception appException)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(appException, "RechBasePortableSqlServer", s_Requete, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// Writes the message to a temporary file, logs it, then opens the file for the user.
        /// </summary>
        private void ChgtVersionEditerErreur(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg, string szMessErrArg)
        {
            string szNomFichier;
            string szFileName;
            // szRenvFileTempoTxt builds the short name from "MajStruInfo". The writer receives
            // that short name, while the shell command receives the full path under the local
            // temporary-files folder.
            szNomFichier = ClassesDAO.CopyLibraries.szRenvFileTempoTxt("MajStruInfo");
            szFileName = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            szFileName += szNomFichier;
            ClassesDAO.ContenuRepertoire01.LancerEcrireResultStringInFileNameResultTestWithArg(strCreateDatabaseArg.strArg, szNomFichier, szMessErrArg);
            // The same text is also logged to LocalBaseErreursLog at Information level.
            ClassesDAO.CopyLibraries.logErreur("Maj structure base SQL", szMessErrArg, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
            ClassesDAO.CopyLibraries.ShellProcessusExecute(ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(szFileName));
        }
        /// <summary>
        /// Every step method calls this first, before testing bTraitOK. The counter therefore keeps
        /// its position-to-version mapping whether a step runs, is skipped or follows a failure.
        /// </summary>
        private void ChgtVersionAddCompteurNoVersionCourante(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            // Null counter counts as 0, so the first call yields version 1.
            strCreateDatabaseArg.vlNoVersionCourante = ClassesDAO.CopyLibrary.lNullZero(strCreateDatabaseArg.vlNoVersionCourante) + 1;
        }
        private bool bTesterNoVersionAppliInterneInferieureNoVersionCourante(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            bool bTesterNoVersionAppliInterneInferieureNoVersionCourante_Ret = default;
            // True only while the database version is strictly below the step number; equal means
            // the step is already applied. Example: database at 40, step 41 runs, step 40 is
            // skipped.
            if (strCreateDatabaseArg.lVrsNoVersionAppliInterne < ClassesDAO.CopyLibrary.lNullZero(strCreateDatabaseArg.vlNoVersionCourante))
            {
                bTesterNoVersionAppliInterneInferieureNoVersionCourante_Ret = true;
            }
            return bTesterNoVersionAppliInterneInferieureNoVersionCourante_Ret;
        }
        /// <summary>
        /// Example: FinLIB at step 12 on server "SRV01" shows "Mise a jour des données de la base
        /// FinLIB 12", with "SRV01" on the next line.
        /// </summary>
        private void ChgtVersionBaseAffCompteur(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            string szMess01;
            szMess01 = "Mise a jour des données de la base " + strCreateDatabaseArg.szVrsNomApplication;
            szMess01 = szMess01 + Strings.Space(1) + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strCreateDatabaseArg.vlNoVersionCourante)) + "\r\n";
            szMess01 += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
            ArgumentsDAO.AffCompteurInFrmMain01(szMess01);
        }
        /// <summary>
        /// Runs one version procedure and is shared by every step method. It never changes
        /// bTraitOK; bChgtVersionBaseSqlTesterFin, called after it, is what clears the flag when
        /// the version did not move.
        /// </summary>
        private void ChgtVersionBaseSqlExecute(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            string s_Requete = string.Empty;
            RecordsetClass tb_RsData = new RecordsetClass();
            try
            {
                // Nothing runs once an earlier step has failed, and a step already applied is
                // skipped without opening the database.
                if (strCreateDatabaseArg.bTraitOK)
                {
                    if (bTesterNoVersionAppliInterneInferieureNoVersionCourante(ref strCreateDatabaseArg))
                    {
                        // The progress text is shown before the connection opens.
                        ChgtVersionBaseAffCompteur(ref strCreateDatabaseArg);
                        s_Requete = "";
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                        // Only "GestCab" and "FinLIB" are handled; any other name opens and closes
                        // the database without running a procedure.
                        switch (strCreateDatabaseArg.szVrsNomApplication)
                        {
                            case "GestCab":
                                {
                                    // Example for GestCab step 3: the procedure receives the user
                                    // id, the constant "CHGT_VERSION_FINLIB" and the number 3,
                                    // each formatted by the szRenv helpers.
                                    s_Requete = "EXECUTE procGIChangementVersionBaseGestionCabinet ";
                                    s_Requete += ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.strArg.GetUserIdCoalaFrm(), true);
                                    s_Requete += ClassesDAO.Library.szRenvChaineSQL("CHGT_VERSION_FINLIB", true);
                                    // Last argument takes false because it ends the parameter
                                    // list; every earlier argument takes true, which adds the
                                    // separator.
                                    s_Requete += ClassesDAO.Library.szRenvNbreSQLInteger(strCreateDatabaseArg.vlNoVersionCourante, false);
                                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(s_Requete, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.Yes);
                                    break;
                                }
                            case "FinLIB":
                                {
                                    // FinLIB takes five arguments: the user id, the same constant,
                                    // the currency decimal count from
                                    // lRenvNbreDecimalesForMonnaie, the step number, and the
                                    // integer form of true.
                                    s_Requete = "EXECUTE procGIChangementVersionBaseFinLIB ";
                                    s_Requete += ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.strArg.GetUserIdCoalaFrm(), true);
                                    s_Requete += ClassesDAO.Library.szRenvChaineSQL("CHGT_VERSION_FINLIB", true);
                                    s_Requete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
                                    s_Requete += ClassesDAO.Library.szRenvNbreSQLInteger(strCreateDatabaseArg.vlNoVersionCourante, true);
                                    s_Requete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(s_Requete, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.Yes);
                                    break;
                                }
                        }
                        // Closed after either procedure, and also when the name matched neither
                        // case.
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
                        // Waits after each procedure only on Express Edition databases without
                        // auto-shrink.
                        if (!strCreateDatabaseArg.bBaseInAutoShrinkOneBase && strCreateDatabaseArg.bBaseInExpressEditionOneBase)
                        {
                            ClassesDAO.MajStruBase06.Wait12SecondsAfterForStruBase(ref strCreateDatabaseArg);
                        }
                    }
                }
            }
            catch (Exception appException)
            {
                // Errors are only reported here; bTraitOK is left unchanged, and the version check
                // that follows detects the missing upgrade.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(appException, "ChgtVersionBaseSqlExecute", s_Requete, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// The returned value is bTraitOK itself. The step methods ignore it and rely on the field
        /// left in the structure.
        /// </summary>
        private bool bChgtVersionBaseSqlTesterFin(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            bool bChgtVersionBaseSqlTesterFinRet = default;
            string szMess;
            // Re-reads the version after the procedure; if it did not reach the requested number,
            // the procedure is taken as failed, bTraitOK becomes false and every later step is
            // skipped.
            RechNoVersionAppliInterneSqlServer(ref strCreateDatabaseArg);
            if (bTesterNoVersionAppliInterneInferieureNoVersionCourante(ref strCreateDatabaseArg))
            {
                szMess = strCreateDatabaseArg.szDebMess01 + "\r\n";
                szMess += "(No version base : " + Convert.ToString(strCreateDatabaseArg.lVrsNoVersionAppliInterne);
                szMess += " / No version demandé : ";
                szMess += Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strCreateDatabaseArg.vlNoVersionCourante)) + ")\r\n";
                szMess += szMessErrChgtVersionSql02(ref strCreateDatabaseArg);
                szMess += "-----------------------------------------------------------------------\r\n";
                szMess += "Veuillez contacter le SAV de Veltra Experts Comptables.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Veltra Gestion Cabinet Experts");
                strCreateDatabaseArg.bTraitOK = false;
                // The dialog is shown first; then the same text is saved to a temporary file,
                // logged and opened for the user.
                ChgtVersionEditerErreur(ref strCreateDatabaseArg, szMess);
            }
            bChgtVersionBaseSqlTesterFinRet = strCreateDatabaseArg.bTraitOK;
            return bChgtVersionBaseSqlTesterFinRet;
        }
        /// <summary>
        /// The plain step advances the counter, then runs and verifies the procedure if nothing has
        /// failed and the stored version is below the new number. Example: stored version 7,
        /// counter going from 7 to 8, so procedure 8 runs, and the version read back afterwards
        /// must be at least 8.
        /// </summary>
        private bool bChgtVersionBaseWithFullTSQL(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            bool bChgtVersionBaseWithFullTSQLRet = default;
            ChgtVersionAddCompteurNoVersionCourante(ref strCreateDatabaseArg);
            if (strCreateDatabaseArg.bTraitOK)
            {
                if (bTesterNoVersionAppliInterneInferieureNoVersionCourante(ref strCreateDatabaseArg))
                {
                    ChgtVersionBaseSqlExecute(ref strCreateDatabaseArg);
                    bChgtVersionBaseSqlTesterFin(ref strCreateDatabaseArg);
                }
            }
            bChgtVersionBaseWithFullTSQLRet = strCreateDatabaseArg.bTraitOK;
            return bChgtVersionBaseWithFullTSQLRet;
        }
        /// <summary>
        /// Step with an entity export before the procedure. The dossier export, the profile export
        /// and the mail-body setup run together, and the flag is set only after all three.
        /// </summary>
        private void MajDatasEntitesOnChgtVersion(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            ChgtVersionAddCompteurNoVersionCourante(ref strCreateDatabaseArg);
            if (strCreateDatabaseArg.bTraitOK)
            {
                if (bTesterNoVersionAppliInterneInferieureNoVersionCourante(ref strCreateDatabaseArg))
                {
                    // The entity export runs at most once per upgrade run: bMajEntites stays true
                    // after the first run, so later steps of this kind only execute their stored
                    // procedure. It is also skipped on a portable database and on a development
                    // setup.
                    if (!strCreateDatabaseArg.bMajEntites)
                    {
                        // A portable database or a development setup leaves bMajEntites false, so
                        // each later pending entity step tests again and skips again.
                        if (!strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                        {
                            if (!strCreateDatabaseArg.strArg.GetCoalaEnDevFrm())
                            {
                                ChgtVersionBaseAffCompteur(ref strCreateDatabaseArg);

                                var exportDossierCoala = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
                                exportDossierCoala.exporterTousDossiersAllNet(true, false, false, EnumMajDatasFromMajStruBase.No);

                                exportDossierCoala.exporterProfilsNetBis(EnumMajDatasFromMajStruBase.No);
                                var factureMail01 = new FactureMail01(ArgumentsDAO, ClassesDAO);
                                factureMail01.InitialiserObjetCorpsMailFactureMailAllEntites(ref strCreateDatabaseArg.strArg);
                                // Set only after all three calls return. An exception in any of
                                // them escapes to the catch of bChgtVersionBaseSqlServerFinLIB,
                                // which clears bTraitOK and stops the list.
                                strCreateDatabaseArg.bMajEntites = true;
                            }
                        }
                    }
                    // The procedure runs whether or not the export ran in this step.
                    ChgtVersionBaseSqlExecute(ref strCreateDatabaseArg);
                    bChgtVersionBaseSqlTesterFin(ref strCreateDatabaseArg);
                }
            }
        }
        private void MajDatasCollabosOnChgtVersion(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            ChgtVersionAddCompteurNoVersionCourante(ref strCreateDatabaseArg);
            if (strCreateDatabaseArg.bTraitOK)
            {
                if (bTesterNoVersionAppliInterneInferieureNoVersionCourante(ref strCreateDatabaseArg))
                {
                    // Collaborator export runs at most once per run and never on a portable
                    // database; the version procedure still runs for every pending step.
                    if (!strCreateDatabaseArg.bMajCollabos)
                    {
                        if (!strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                        {
                            ChgtVersionBaseAffCompteur(ref strCreateDatabaseArg);
                            var exportDossierCoala = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
                            exportDossierCoala.exporterTousCollaborateursAllNet(EnumMajDatasFromMajStruBase.No);
                            // Set only after the export returned. On a portable database the flag
                            // stays false and the export is never attempted.
                            strCreateDatabaseArg.bMajCollabos = true;
                        }
                    }
                    ChgtVersionBaseSqlExecute(ref strCreateDatabaseArg);
                    bChgtVersionBaseSqlTesterFin(ref strCreateDatabaseArg);
                }
            }
        }
        private void MajDatasMongoToSqlOnChgtVersion(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg, bool bWaitEndOfProcessArg)
        {
            ChgtVersionAddCompteurNoVersionCourante(ref strCreateDatabaseArg);
            if (strCreateDatabaseArg.bTraitOK)
            {
                if (bTesterNoVersionAppliInterneInferieureNoVersionCourante(ref strCreateDatabaseArg))
                {
                    // Views are refreshed with a 3-second wait before and after, then the external
                    // MongoToSql process runs; with bWaitEndOfProcessArg true the step waits for
                    // it to finish before the version procedure.
                    if (!strCreateDatabaseArg.bMajMongoToSql)
                    {
                        if (!strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                        {
                            ChgtVersionBaseAffCompteur(ref strCreateDatabaseArg);
                            ClassesDAO.MajStruBase06.Wait3SecondsAfterForStruBase(ref strCreateDatabaseArg);
                            // bViewesAMettreAJourOnBdd is set directly here, where other steps
                            // call SetbViewesAMettreAJourOnBdd, and the flagged views are
                            // regenerated right away.
                            strCreateDatabaseArg.bViewesAMettreAJourOnBdd = true;
                            ClassesDAO.MajStruBase01.bChgtVersionMajViewesOnBdd(ref strCreateDatabaseArg);
                            ClassesDAO.MajStruBase06.Wait3SecondsAfterForStruBase(ref strCreateDatabaseArg);
                            var exportDossierCoala = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
                            // Both FinLIB calls pass true for bWaitEndOfProcessArg. The second
                            // pending call of this kind finds bMajMongoToSql already set and only
                            // runs the procedure.
                            exportDossierCoala.ExecuterMongoToSqlExeWithForcerOrNot(EnumTypeTraitMongoToSql.MajStruBaseForce, bWaitEndOfProcessArg, EnumMajDatasFromMajStruBase.No);
                            strCreateDatabaseArg.bMajMongoToSql = true;
                        }
                    }
                    ChgtVersionBaseSqlExecute(ref strCreateDatabaseArg);
                    bChgtVersionBaseSqlTesterFin(ref strCreateDatabaseArg);
                }
            }
        }
        /// <summary>
        /// Uses exporterProfilsAllNet, while the entity and time-entry steps call
        /// exporterProfilsNetBis. bMajProfils is set here and by the dossier refill in
        /// TesterPresenceDossierMajBase.
        /// </summary>
        private void MajDatasProfilsOnChgtVersion(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            ChgtVersionAddCompteurNoVersionCourante(ref strCreateDatabaseArg);
            if (strCreateDatabaseArg.bTraitOK)
            {
                if (bTesterNoVersionAppliInterneInferieureNoVersionCourante(ref strCreateDatabaseArg))
                {
                    if (!strCreateDatabaseArg.bMajProfils)
                    {
                        if (!strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                        {
                            ChgtVersionBaseAffCompteur(ref strCreateDatabaseArg);
                            var exportDossierCoala = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
                            exportDossierCoala.exporterProfilsAllNet(EnumMajDatasFromMajStruBase.No);
                            strCreateDatabaseArg.bMajProfils = true;
                        }
                    }
                    ChgtVersionBaseSqlExecute(ref strCreateDatabaseArg);
                    bChgtVersionBaseSqlTesterFin(ref strCreateDatabaseArg);
                }
            }
        }
        /// <summary>
        /// Only the counter and the procedure; it behaves like bChgtVersionBaseWithFullTSQL without
        /// returning a value.
        /// </summary>
        private void MajDatasEnumeresSocSDEOnChgtVersion(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            ChgtVersionAddCompteurNoVersionCourante(ref strCreateDatabaseArg);
            if (strCreateDatabaseArg.bTraitOK)
            {
                if (bTesterNoVersionAppliInterneInferieureNoVersionCourante(ref strCreateDatabaseArg))
                {
                    ChgtVersionBaseSqlExecute(ref strCreateDatabaseArg);
                    bChgtVersionBaseSqlTesterFin(ref strCreateDatabaseArg);
                }
            }
        }
        /// <summary>
        /// Time-entry step, listed seven times in the FinLIB sequence. With the run-once flag only
        /// the first pending one does the local work, and the others only run their procedure.
        /// </summary>
        private void MajLocalBasesSaisieTPOnChgtVersion(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            ChgtVersionAddCompteurNoVersionCourante(ref strCreateDatabaseArg);
            if (strCreateDatabaseArg.bTraitOK)
            {
                if (bTesterNoVersionAppliInterneInferieureNoVersionCourante(ref strCreateDatabaseArg))
                {
                    if (!strCreateDatabaseArg.bMajLocalBasesSaisieTP)
                    {
                        if (!strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                        {
                            ChgtVersionBaseAffCompteur(ref strCreateDatabaseArg);
                            // Views are flagged and regenerated before the time-entry file is
                            // built, so the file is generated against the current view
                            // definitions.
                            ClassesDAO.MajStruBase01.SetbViewesAMettreAJourOnBdd(ref strCreateDatabaseArg);
                            ClassesDAO.MajStruBase01.bChgtVersionMajViewesOnBdd(ref strCreateDatabaseArg);
                            // After the file is generated, the XML for disconnected entry is sent,
                            // mission changes are corrected and then processed, and profiles are
                            // exported last.
                            ClassesDAO.FichierSaisieTP01.LancerGenererFichierSaisieTPWithStruArg(strCreateDatabaseArg.strArg, 2000);
                            ClassesDAO.FichierSaisieTP03.LancerEnvoyerFichierXMLSaisieDeconnectee(strCreateDatabaseArg.strArg);
                            ClassesDAO.ChgtMission01.LancerCorrigerChgtMission(strCreateDatabaseArg.strArg);
                            ClassesDAO.ChgtMission01.LancerTraiterChgtMission(ref strCreateDatabaseArg.strArg);

                            var exportDossierCoala = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
                            exportDossierCoala.exporterProfilsNetBis(EnumMajDatasFromMajStruBase.No);
                            strCreateDatabaseArg.bMajLocalBasesSaisieTP = true;
                        }
                    }
                    ChgtVersionBaseSqlExecute(ref strCreateDatabaseArg);
                    bChgtVersionBaseSqlTesterFin(ref strCreateDatabaseArg);
                }
            }
        }
        /// <summary>
        /// Listed thirteen times in the FinLIB sequence. After the first pending run has set the
        /// flag, later pending ones run only the procedure, the view flag and the check.
        /// </summary>
        private void MajObligationsLegalesLettreMissionOnChgtVersion(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            ChgtVersionAddCompteurNoVersionCourante(ref strCreateDatabaseArg);
            if (strCreateDatabaseArg.bTraitOK)
            {
                if (bTesterNoVersionAppliInterneInferieureNoVersionCourante(ref strCreateDatabaseArg))
                {
                    if (!strCreateDatabaseArg.bMajObligationsLegalesLettreMission)
                    {
                        if (!strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                        {
                            ChgtVersionBaseAffCompteur(ref strCreateDatabaseArg);
                            // The current step number is passed to the synchronisation together
                            // with the arguments.
                            ClassesDAO.SynchroObligations02.LancerSynchroObligationsProduitsLM(ref strCreateDatabaseArg.strArg, strCreateDatabaseArg.vlNoVersionCourante);
                            strCreateDatabaseArg.bMajObligationsLegalesLettreMission = true;
                        }
                    }
                    ChgtVersionBaseSqlExecute(ref strCreateDatabaseArg);
                    // Views are flagged for regeneration after the procedure, because it may
                    // change objects the views depend on.
                    ClassesDAO.MajStruBase01.SetbViewesAMettreAJourOnBdd(ref strCreateDatabaseArg);
                    bChgtVersionBaseSqlTesterFin(ref strCreateDatabaseArg);
                }
            }
        }
        /// <summary>
        /// Country, currency and department synchronisation, done once per run on a server
        /// database; it is listed five times in the FinLIB sequence.
        /// </summary>
        private void MajObligationsLegalesPaysDevisesDptsOnChgtVersion(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            ChgtVersionAddCompteurNoVersionCourante(ref strCreateDatabaseArg);
            if (strCreateDatabaseArg.bTraitOK)
            {
                if (bTesterNoVersionAppliInterneInferieureNoVersionCourante(ref strCreateDatabaseArg))
                {
                    if (!strCreateDatabaseArg.bMajPaysDevisesDpts)
                    {
                        if (!strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                        {
                            ChgtVersionBaseAffCompteur(ref strCreateDatabaseArg);
                            ClassesDAO.SynchroObligations03.LancerSynchroObligationsPaysDevisesDpts(ref strCreateDatabaseArg.strArg);
                            strCreateDatabaseArg.bMajPaysDevisesDpts = true;
                        }
                    }
                    ChgtVersionBaseSqlExecute(ref strCreateDatabaseArg);
                    bChgtVersionBaseSqlTesterFin(ref strCreateDatabaseArg);
                }
            }
        }
        private void MajMenusCourtsAndRegrptMissDossOnChgtVersion(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            ChgtVersionAddCompteurNoVersionCourante(ref strCreateDatabaseArg);
            if (strCreateDatabaseArg.bTraitOK)
            {
                if (bTesterNoVersionAppliInterneInferieureNoVersionCourante(ref strCreateDatabaseArg))
                {
                    // No run-once flag here: the billing settings are rewritten on every pending
                    // step of this kind, except on a portable database.
                    if (!strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                    {
                        ChgtVersionBaseAffCompteur(ref strCreateDatabaseArg);
                        // Both billing updates receive strArg and true. They run on every pending
                        // step of this kind, and the FinLIB list has one.
                        ClassesDAO.ParametreGI01.UpdateFacturation2RegrpMissionsDossierWithJalterio(strCreateDatabaseArg.strArg, true);
                        ClassesDAO.ParametreGI01.UpdateFacturation2TraitementsMenusCourtsWithJalterio(strCreateDatabaseArg.strArg, true);
                    }
                    ChgtVersionBaseSqlExecute(ref strCreateDatabaseArg);
                    bChgtVersionBaseSqlTesterFin(ref strCreateDatabaseArg);
                }
            }
        }
        /// <summary>
        /// Moves ini settings into the database through ParametreGI03 on every pending step, with
        /// no run-once flag; the FinLIB list calls it three times. EnumCloseDatabase.Yes is passed,
        /// and the version procedure afterwards opens its own connection.
        /// </summary>
        private void MajDatasAcomptesFacturesMaroc(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            ChgtVersionAddCompteurNoVersionCourante(ref strCreateDatabaseArg);
            if (strCreateDatabaseArg.bTraitOK)
            {
                if (bTesterNoVersionAppliInterneInferieureNoVersionCourante(ref strCreateDatabaseArg))
                {
                    if (!strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                    {
                        ChgtVersionBaseAffCompteur(ref strCreateDatabaseArg);
                        ClassesDAO.ParametreGI03.TransfDatasCoalaIniInJalterio(ConstantsTypes.EnumCloseDatabase.Yes);
                    }
                    ChgtVersionBaseSqlExecute(ref strCreateDatabaseArg);
                    bChgtVersionBaseSqlTesterFin(ref strCreateDatabaseArg);
                }
            }
        }
        /// <summary>
        /// Legal obligations resync, done once per run and listed seven times in the FinLIB
        /// sequence. Its flag is separate from TesterMajObligationsLegales, which decides from a
        /// row count instead.
        /// </summary>
        private void MajObligationsLegalesObligationsLegalesOnChgtVersion(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            ChgtVersionAddCompteurNoVersionCourante(ref strCreateDatabaseArg);
            if (strCreateDatabaseArg.bTraitOK)
            {
                if (bTesterNoVersionAppliInterneInferieureNoVersionCourante(ref strCreateDatabaseArg))
                {
                    if (!strCreateDatabaseArg.bMajObligationsLegalesObligationsLegales)
                    {
                        if (!strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                        {
                            ChgtVersionBaseAffCompteur(ref strCreateDatabaseArg);
                            ClassesDAO.SynchroObligations01.LancerSynchroObligationsLegales(ref strCreateDatabaseArg.strArg);
                            strCreateDatabaseArg.bMajObligationsLegalesObligationsLegales = true;
                        }
                    }
                    ChgtVersionBaseSqlExecute(ref strCreateDatabaseArg);
                    bChgtVersionBaseSqlTesterFin(ref strCreateDatabaseArg);
                }
            }
        }
        private bool bChgtVersionBaseSqlServerGestCab(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            bool bChgtVersionBaseSqlServerGestCabRet = default;
            try
            {
                // GestCab numbering is independent of FinLIB: the counter restarts at 0 and is
                // compared with the Version rows whose vrsNomApplication is "GestCab", so the
                // fourteen calls below map to GestCab versions 1 to 14.
                strCreateDatabaseArg.vlNoVersionCourante = 0;
                strCreateDatabaseArg.szVrsNomApplication = "GestCab";
                string szMessTemp;
                szMessTemp = "Le changement de version de la base n'a pas été effectué (ChgtVersion";
                szMessTemp = szMessTemp + Strings.Space(1) + "GestCab).";
                // szDebMess01 becomes the first line of any failure dialog raised by the version
                // check, so it must name the sequence that is running.
                strCreateDatabaseArg.szDebMess01 = szMessTemp;
                // Read the current GestCab version before stepping, otherwise
                // lVrsNoVersionAppliInterne would still hold the FinLIB value and the wrong steps
                // would be skipped or replayed.
                RechNoVersionAppliInterneSqlServer(ref strCreateDatabaseArg);
                // bTraitOK is not set here. The only caller runs this method after the FinLIB list
                // has left the flag true.
                bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
            }
            catch (Exception appException)
            {
                // An exception sets bTraitOK false, so the caller then skips
                // TesterMajObligationsLegales.
                strCreateDatabaseArg.bTraitOK = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(appException, "bChgtVersionBaseSqlServerGestCab", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            bChgtVersionBaseSqlServerGestCabRet = strCreateDatabaseArg.bTraitOK;
            return bChgtVersionBaseSqlServerGestCabRet;
        }
        /// <summary>
        /// Entry point of the version upgrade. It returns bTraitOK, which also stays in the
        /// structure for the caller.
        /// </summary>
        public bool bChgtVersionBaseSqlServerFinLIB(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            bool bChgtVersionBaseSqlServerFinLIBRet = default;
            string szMessTemp;
            string szMessErr;
            try
            {
                // Reset at the start so a failure left by an earlier call does not block this one.
                strCreateDatabaseArg.bTraitOK = true;
                if (!strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm)
                {
                    // automatisation des CMI
                    var NumAutoUser = new NumAutoUser01(ArgumentsDAO, ClassesDAO);
                    // Only the server database gets this setup; for the portable database the
                    // whole upgrade block is skipped and bTraitOK stays true.
                    NumAutoUser.PrepareNumAutoUser(ref strCreateDatabaseArg.strArg, "CHGT_VERSION_FINLIB", true);
                    // bCmiCollArchivesFrm and bRelancerCmiAllCollSiteFrm are set on strArg before
                    // the structure update. bMajStructureBaseAllAppli clones strArg after that, so
                    // the copy carries both flags too.
                    strCreateDatabaseArg.strArg.strArgTrait.bCmiCollArchivesFrm = true;



                    // maj versions communes
                    strCreateDatabaseArg.strArg.strArgTrait.bRelancerCmiAllCollSiteFrm = true;
                    // Version numbers are positional: vlNoVersionCourante restarts at 0 and every
                    // step below adds exactly 1, so step N always targets version N. Inserting,
                    // removing or reordering a call shifts every later step onto a different
                    // version number; new steps go only at the end of the list.
                    strCreateDatabaseArg.vlNoVersionCourante = 0;
                    strCreateDatabaseArg.szVrsNomApplication = "FinLIB";
                    szMessTemp = "Le changement de version de la base n'a pas été effectué (ChgtVersion";
                    szMessTemp = szMessTemp + Strings.Space(1) + "FinLIB).";
                    strCreateDatabaseArg.szDebMess01 = szMessTemp;
                    // Built before the structure update so that its failure message can include
                    // it.
                    szMessErr = szMessErrChgtVersionSql(ref strCreateDatabaseArg);
                    // Both are cleared before bMajStructureBaseAllAppli reads them, so the copied
                    // arguments get false for bMajStructureBaseFrm and bMajStructureBaseForcerFrm.
                    strCreateDatabaseArg.bMajTout = false;
                    strCreateDatabaseArg.bMajBase = false;
                    // Structure update runs with bMajTout and bMajBase both false; if it fails,
                    // bTraitOK becomes false and no version step below runs, since each one checks
                    // bTraitOK first.
                    if (!bMajStructureBaseAllAppli(ref strCreateDatabaseArg))
                    {
                        szMessTemp = strCreateDatabaseArg.szDebMess01 + "\r\n\r\n";
                        szMessTemp = szMessTemp + "La mise à jour de la structure de la base est incomplète.\r\n\r\n" + szMessErr;
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessTemp, "Veltra Gestion Cabinet Experts");
                        strCreateDatabaseArg.bTraitOK = false;
                        // After the dialog, the same text also goes to the temporary file and the
                        // log through ChgtVersionEditerErreur.
                        ChgtVersionEditerErreur(ref strCreateDatabaseArg, szMessTemp);
                    }
                    if (strCreateDatabaseArg.bTraitOK)
                    {
                        // il faut que ceci soit le premier traitement du ChgtVersion
                        TesterPresenceDossierMajBase(ref strCreateDatabaseArg);
                        // Read after the data check, with szVrsNomApplication already "FinLIB", so
                        // every step compares against the FinLIB version.
                        RechNoVersionAppliInterneSqlServer(ref strCreateDatabaseArg);
                        // Each call advances the counter even when the database is already past
                        // that version, so already-applied steps are skipped but still counted;
                        // only steps whose number exceeds lVrsNoVersionAppliInterne run their work
                        // and the stored procedure.
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        // Example with stored version 10: the eight plain calls above are steps 1
                        // to 8, this entity step is 9 and the time-entry step below is 10, so all
                        // are skipped. The next plain call, step 11, is the first to run its
                        // procedure.
                        MajDatasEntitesOnChgtVersion(ref strCreateDatabaseArg);
                        MajLocalBasesSaisieTPOnChgtVersion(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        MajObligationsLegalesPaysDevisesDptsOnChgtVersion(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        MajDatasEntitesOnChgtVersion(ref strCreateDatabaseArg);
                        MajDatasCollabosOnChgtVersion(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        MajDatasCollabosOnChgtVersion(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        MajDatasEntitesOnChgtVersion(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        MajLocalBasesSaisieTPOnChgtVersion(ref strCreateDatabaseArg);
                        MajDatasEntitesOnChgtVersion(ref strCreateDatabaseArg);
                        MajObligationsLegalesPaysDevisesDptsOnChgtVersion(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        MajDatasCollabosOnChgtVersion(ref strCreateDatabaseArg);
                        MajDatasEntitesOnChgtVersion(ref strCreateDatabaseArg);
                        MajLocalBasesSaisieTPOnChgtVersion(ref strCreateDatabaseArg);
                        MajLocalBasesSaisieTPOnChgtVersion(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        MajDatasCollabosOnChgtVersion(ref strCreateDatabaseArg);
                        MajLocalBasesSaisieTPOnChgtVersion(ref strCreateDatabaseArg);
                        MajObligationsLegalesLettreMissionOnChgtVersion(ref strCreateDatabaseArg);
                        MajObligationsLegalesLettreMissionOnChgtVersion(ref strCreateDatabaseArg);
                        MajLocalBasesSaisieTPOnChgtVersion(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        // Not a step: it leaves the counter alone and runs on every call of this
                        // method, whatever the stored version and even when bTraitOK is already
                        // false.
                        ClassesDAO.MajStruBase03.SetDefaultDbUserSaToMaster(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        MajDatasEntitesOnChgtVersion(ref strCreateDatabaseArg);
                        MajObligationsLegalesLettreMissionOnChgtVersion(ref strCreateDatabaseArg);
                        MajDatasCollabosOnChgtVersion(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        MajObligationsLegalesLettreMissionOnChgtVersion(ref strCreateDatabaseArg);
                        // Counted once, as step 58, through the plain step inside it.
                        MajMiaNoEnregPrdModeValorisationOnChgtVersion(ref strCreateDatabaseArg);
                        MajObligationsLegalesLettreMissionOnChgtVersion(ref strCreateDatabaseArg);
                        MajObligationsLegalesLettreMissionOnChgtVersion(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        MajObligationsLegalesObligationsLegalesOnChgtVersion(ref strCreateDatabaseArg);
                        MajObligationsLegalesLettreMissionOnChgtVersion(ref strCreateDatabaseArg);
                        MajDatasCollabosOnChgtVersion(ref strCreateDatabaseArg);
                        MajDatasProfilsOnChgtVersion(ref strCreateDatabaseArg);
                        MajObligationsLegalesLettreMissionOnChgtVersion(ref strCreateDatabaseArg);
                        MajObligationsLegalesLettreMissionOnChgtVersion(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        MajObligationsLegalesObligationsLegalesOnChgtVersion(ref strCreateDatabaseArg);
                        MajObligationsLegalesObligationsLegalesOnChgtVersion(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        MajObligationsLegalesLettreMissionOnChgtVersion(ref strCreateDatabaseArg);
                        MajLocalBasesSaisieTPOnChgtVersion(ref strCreateDatabaseArg);
                        MajObligationsLegalesObligationsLegalesOnChgtVersion(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        MajObligationsLegalesLettreMissionOnChgtVersion(ref strCreateDatabaseArg);
                        MajObligationsLegalesObligationsLegalesOnChgtVersion(ref strCreateDatabaseArg);
                        MajObligationsLegalesObligationsLegalesOnChgtVersion(ref strCreateDatabaseArg);
                        MajDatasEntitesOnChgtVersion(ref strCreateDatabaseArg);
                        MajMenusCourtsAndRegrptMissDossOnChgtVersion(ref strCreateDatabaseArg);
                        MajObligationsLegalesLettreMissionOnChgtVersion(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        MajObligationsLegalesLettreMissionOnChgtVersion(ref strCreateDatabaseArg);
                        MajDatasEnumeresSocSDEOnChgtVersion(ref strCreateDatabaseArg);
                        MajDatasMongoToSqlOnChgtVersion(ref strCreateDatabaseArg, true);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        MajObligationsLegalesObligationsLegalesOnChgtVersion(ref strCreateDatabaseArg);
                        bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
                        MajDatasAcomptesFacturesMaroc(ref strCreateDatabaseArg);
                        MajDatasMongoToSqlOnChgtVersion(ref strCreateDatabaseArg, true);
                        MajObligationsLegalesPaysDevisesDptsOnChgtVersion(ref strCreateDatabaseArg);
                        MajDatasAcomptesFacturesMaroc(ref strCreateDatabaseArg);
                        MajObligationsLegalesPaysDevisesDptsOnChgtVersion(ref strCreateDatabaseArg);
                        MajObligationsLegalesPaysDevisesDptsOnChgtVersion(ref strCreateDatabaseArg);
                        // Last entry. Leaving out the one non-step call above, the list holds 95
                        // steps, so the highest FinLIB version it asks for is 95.
                        MajDatasAcomptesFacturesMaroc(ref strCreateDatabaseArg);
                    }
                    if (strCreateDatabaseArg.bTraitOK)
                    {
                        // Runs only when every FinLIB step succeeded; a FinLIB failure leaves
                        // bTraitOK false and GestCab versions untouched.
                        bChgtVersionBaseSqlServerGestCab(ref strCreateDatabaseArg);
                    }
                    if (strCreateDatabaseArg.bTraitOK)
                    {
                        // Runs last, and only after both the FinLIB and GestCab sequences left
                        // bTraitOK true.
                        TesterMajObligationsLegales(ref strCreateDatabaseArg);
                    }
                    // Marks views for regeneration even when a step failed, so the next run
                    // rebuilds them.
                    ClassesDAO.MajStruBase01.SetbViewesAMettreAJourOnBdd(ref strCreateDatabaseArg);
                }
            }
            catch (Exception appException)
            {
                strCreateDatabaseArg.bTraitOK = false;
                // Any exception, including one from an export inside a step, ends the list here
                // and returns false, and the view flag above is then not set.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(appException, "bChgtVersionBaseSqlServerFinLIB", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            bChgtVersionBaseSqlServerFinLIBRet = strCreateDatabaseArg.bTraitOK;
            return bChgtVersionBaseSqlServerFinLIBRet;
        }
        private void MajMiaNoEnregPrdModeValorisationOnChgtVersion(ref ConstantsTypes.StruCreateDatabase strCreateDatabaseArg)
        {
            // This step advances the counter through the generic step, and marks views for
            // regeneration only if it succeeded.
            bChgtVersionBaseWithFullTSQL(ref strCreateDatabaseArg);
            if (strCreateDatabaseArg.bTraitOK)
            {
                // pour éliminer erreurs dans proc sql....
                ClassesDAO.MajStruBase01.SetbViewesAMettreAJourOnBdd(ref strCreateDatabaseArg);
            }
        }
    }
}
