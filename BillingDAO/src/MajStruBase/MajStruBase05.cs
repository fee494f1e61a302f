/*
 * Checks backup and database paths, and resolves the SQL Server name, database name and password
 * for either the main server or a local portable instance. Settings come from two ini readers on
 * ClassesDAO.CoalaIni: a client file with a PORTABLE section, and a local bin file with GI and SQL
 * sections. Registry values under HKLM\SOFTWARE\Microsoft\Microsoft SQL Server are also read. The
 * portable lookups share one helper that accepts the ini instance only when its machine part is
 * this computer and the instance is registered; otherwise they fall back to the LANVAFEN instance.
 * The public selectors choose server or portable values by flags, and a disconnected-mode flag on
 * the argument struct overrides those flags.
 */
using System;
using Microsoft.Win32;
using Microsoft.VisualBasic;

namespace BillingDAO.MajStruBase
{ 
    /// <summary>
    /// Holds no state of its own beyond the two helpers passed to the constructor; every registry,
    /// ini, disk and dialog call below goes through ClassesDAO.
    /// </summary>
    public class MajStruBase05
    {
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Entry point to the ini readers (CoalaIni, CoalaIni02), the SQL helpers (LibraryBdd) and
        /// the disk and dialog helpers (Library, CopyLibrary) used by all methods.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Stores the references as given, with no null check, so a null ClassesDAO only fails with
        /// a NullReferenceException at the first method call that uses it.
        /// </summary>
        public MajStruBase05(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        #region bTesterPathFileNameSauvegardeGI
        /// <summary>
        /// Validates a backup target in three steps, each run only if the previous one passed: the
        /// folder exists, there is room for the database plus a margin, and any existing file may
        /// be overwritten. When the backup goes to the database folder and this computer's name
        /// differs from the SQL server name (compared in upper case), nothing is checked. In that
        /// case it returns true and the ref flag stays false.
        /// </summary>
        public bool bTesterPathFileNameSauvegardeGI(BillingDAO.ConstantsTypes.StruArg strArgArg, string szPathSauvegardeGiArg, string szFileNameSauvegardeGiArg, bool bGenerOnFolderDatabaseArg, ref bool bTesterFileExistsAfterBackupArg)
        {
            bool bReturn = true;
            string szMess, szNomServeurData, szPath;
            long lEspaceDispoDiskLoc;
            int lEspaceSqlSignifLoc;
            // In the same unit as the database size and the free space divided by 1024; the
            // message shows 512000 / 1024 = 500 Mo.
            int lEspaceMargeLoc = 512000; // 500 Mo d'espace libre
            // Reset first so the caller sees false whenever the checks were skipped; it is set
            // true as soon as the local checks start, even if they then fail.
            bTesterFileExistsAfterBackupArg = false;
            szNomServeurData = ClassesDAO.LibraryBdd.szRechServerNameSqlServer(strArgArg, true);
            if (!bGenerOnFolderDatabaseArg || Microsoft.VisualBasic.Strings.UCase(ClassesDAO.Library.szGetComputerName()) == Microsoft.VisualBasic.Strings.UCase(szNomServeurData)) {
                bTesterFileExistsAfterBackupArg = true;
                // A missing folder is reported and turns bReturn false, which skips both the space
                // test and the overwrite prompt.
                if (!System.IO.Directory.Exists(szPathSauvegardeGiArg)) {
                    szMess = "Le répertoire " + szPathSauvegardeGiArg + "\r\n";
                    szMess += "n'existe pas.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    bReturn = false;
                }
                if (bReturn) {
                    lEspaceSqlSignifLoc = ClassesDAO.LibraryBdd.lRechDataBaseSizeGIOnSqlServerOnKB(strArgArg);
                    // A database size of zero or less means it could not be read, so the space
                    // test is skipped and only the overwrite check remains.
                    if (lEspaceSqlSignifLoc > 0) {
                        lEspaceDispoDiskLoc = System.Convert.ToInt64(ClassesDAO.Library.lGetDiskSpaceAvailable(szPathSauvegardeGiArg) / 1024L);
                        // A negative value means the free space could not be measured; the user
                        // may still accept the path, with No as the default button.
                        if (lEspaceDispoDiskLoc < 0) {
                            // il n'a pas été possible de déterminer la place disponible sur le chemin sélectionné
                            szMess = "Il n'a pas été possible de déterminer la place disponible sur le chemin sélectionné :\r\n";
                            szMess = szMess + szPathSauvegardeGiArg + "\r\n";
                            szMess += "Confirmez-vous le chemin de sauvegarde ?";
                            if (!ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No)) {
                                bReturn = false;
                            }
                        } else if (lEspaceDispoDiskLoc < lEspaceSqlSignifLoc + lEspaceMargeLoc) {
                            szMess = "La place disponible sur le disque du serveur (" + ClassesDAO.Library.vszFixWithInteger(System.Convert.ToInt32(lEspaceDispoDiskLoc / 1024)) + " Mo)\r\n";
                            szMess += "n'est pas suffisante. Taille de la base ";
                            szMess = szMess + ClassesDAO.Library.vszFixWithInteger(System.Convert.ToInt32(lEspaceSqlSignifLoc / 1024d)) + " Mo.\r\n";
                            szMess = szMess + "Ce test inclu une marge de " + ClassesDAO.Library.vszFixWithInteger(System.Convert.ToInt32(lEspaceMargeLoc / 1024d)) + " Mo.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                            bReturn = false;
                        }
                    }
                }
                if (bReturn) {
                    // Folder and file name are joined through szRajouteAntiBarre before the
                    // existence test.
                    szPath = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathSauvegardeGiArg) + szFileNameSauvegardeGiArg;
                    if (System.IO.File.Exists(szPath)) {
                        szMess = "Le fichier " + szPath + " existe déjà.\r\n";
                        szMess += "Confirmez-vous son écrasement ?";
                        // An existing file needs confirmation with Yes as the default button;
                        // declining makes the whole check return false.
                        if (!ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes)) {
                            bReturn = false;
                        }
                    }
                }
            }
            return bReturn;
        }
        #endregion
        #region bTesterPathDatabaseGI
        // cas d'emploi, installation base de données
        public bool bTesterPathDatabaseGI(BillingDAO.ConstantsTypes.StruArg strArgArg, string szPathDatabaseGiArg, bool bTesterEspaceLibreDisqueArg)
        {
            // Returns false without any message; szMessErreurChoixPathDatabaseSQL builds the text
            // to show. A path passes only if it is at least two characters long after
            // null-to-empty and Trim, is not a UNC path, and is on a fixed drive. When the flag
            // asks for it, the drive also needs enough free space.
            bool bReturn = true;
            string szLoc = Microsoft.VisualBasic.Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(szPathDatabaseGiArg));
            if (Microsoft.VisualBasic.Strings.Len(szLoc) < 2) {
                bReturn = false;
            }
            // The C# literal is two backslashes, so this rejects paths of the form \\server\share.
            if (bReturn && Microsoft.VisualBasic.Strings.Mid(szLoc, 1, 2) == "\\\\") {
                bReturn = false;
            }
            if (bReturn && !ClassesDAO.Library.bGetDriveTypeFixed(szLoc)) {
                bReturn = false;
            }
            if (bReturn) {
                if (bTesterEspaceLibreDisqueArg) {
                    // The space is divided by 1024 here and by 1024 again below before being
                    // compared with 2048. Example: vl = 2,000,000 gives 1953, below 2048, so the
                    // path is rejected. A negative value means the space is unknown and is
                    // rejected outright, with no prompt as in the backup check.
                    long vl = System.Convert.ToInt64(ClassesDAO.Library.lGetDiskSpaceAvailable(szLoc) / 1024L);
                    if (vl < 0) {
                        bReturn = false;
                    } else if (vl / 1024 < 2048) {
                        bReturn = false;
                    }
                }
            }
            return bReturn;
        }
        #endregion
        #region szMessErreurChoixPathDatabaseSQL
        /// <summary>
        /// Builds a French multi-line message starting with contexteArg followed by ". ", then the
        /// quoted path and the local-disk and 2 Go rules.
        /// </summary>
        public string szMessErreurChoixPathDatabaseSQL(string szPathDatabaseGIArg, string contexteArg)
        {
            string szReturn = contexteArg + ". Le chemin trouvé pour installer la base de données est un chemin réseau, pointe sur un lecteur réseau, ";
            szReturn += "ou n'a pas au moins 2 Go d'espace libre\r\n";
            szReturn = szReturn + "Pour information, chemin trouvé : " + ClassesDAO.Library.szEntourerChaineWithGuillemets(szPathDatabaseGIArg) + "\r\n\r\n";
            szReturn += "Pour créer la base de données, le chemin doit pointer sur un DISQUE LOCAL (exemple : C: ou D:).\r\n";
            szReturn += "Veuillez indiquer le chemin d'installation de la base après avoir cliquer sur OK.\r\n\r\n";
            // Same UNC prefix test as bTesterPathDatabaseGI; only for such paths is the local data
            // path from CoalaIni.szPathLocalBasesData suggested.
            if (Microsoft.VisualBasic.Strings.Mid(szPathDatabaseGIArg, 1, 2) == "\\\\") {
                szReturn += "NB: a) le disque sélectionné doit avoir un espace disponible de 2 Go\r\n";
                szReturn = szReturn + "b) il est vivement conseillé de choisir le chemin " + ClassesDAO.CoalaIni.szPathLocalBasesData();
            } else {
                szReturn += "NB: le disque sélectionné doit avoir un espace disponible de 2 Go\r\n";
            }
            return szReturn;
        }
        #endregion
        #region bInstanceSqlServerInstalleeOnRegistry
        // vérifier si l'instance est installée
        public bool bInstanceSqlServerInstalleeOnRegistry(string szInstanceNameIniArg)
        {
            // An instance counts as installed when either Setup\SQLPath or
            // MSSQLServer\CurrentVersion\CurrentVersion under its key has a non-empty value.
            // Registry.GetValue returns the "" default for a missing value and null for a missing
            // key, and Convert.ToString turns null into an empty string. Either way the result is
            // false.
            string szLoc, szLoc1;
            bool bReturn = false;
            // Registry.GetValue reads the registry view that matches the bitness of the running
            // process.
            szLoc1 = System.Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Microsoft SQL Server\\" + szInstanceNameIniArg + "\\Setup", "SQLPath", ""));
            if (ClassesDAO.CopyLibrary.szNullVide(szLoc1) != "") {
                bReturn = true;
            } else {
                // on regarde aussi la version
                szLoc = System.Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Microsoft SQL Server\\" + szInstanceNameIniArg + "\\MSSQLServer\\CurrentVersion", "CurrentVersion", ""));
                if (ClassesDAO.CopyLibrary.szNullVide(szLoc) != "") {
                    bReturn = true;
                }
            }
            return bReturn;
        }
        #endregion
        #region szNomServeurPortableWithCoalaIni
        /// <summary>
        /// Returns PORTABLE/NOMSERVEUR from the client ini only when PORTABLE/AUTRE_INSTANCE_SQL is
        /// "1" and that name is non-empty. Example: "PC1\INST" splits into machine PC1 and instance
        /// INST, and is returned unchanged, with INST in the ref argument, if PC1 equals the
        /// computer name and INST is registered. Otherwise the result is "".
        /// </summary>
        private string szNomServeurPortableWithCoalaIni(ref BillingDAO.ConstantsTypes.StruArg strArgArg, ref string szNameOtherInstanceSQLArg)
        {
            string szNomServeur, szNomMachine, szNomMachineIni, szInstanceIni, szAutreInstance;
            int lPosAntiBarre, lLongueur;
            string szReturn = "";
            szNomMachineIni = "";
            szInstanceIni = "";
            // Cleared first so every caller sees an empty instance name whenever the ini entry is
            // not accepted.
            szNameOtherInstanceSQLArg = "";
            szAutreInstance = ClassesDAO.CoalaIni.szGetStringValueOnCoalaClientCoalaIni("PORTABLE", "AUTRE_INSTANCE_SQL");
            szNomServeur = ClassesDAO.CoalaIni.szGetStringValueOnCoalaClientCoalaIni("PORTABLE", "NOMSERVEUR");
            if (ClassesDAO.CopyLibrary.szNullVide(szAutreInstance) == "1" && ClassesDAO.CopyLibrary.szNullVide(szNomServeur) != "") {
                lPosAntiBarre = Microsoft.VisualBasic.Strings.InStr(szNomServeur, "\\", Microsoft.VisualBasic.CompareMethod.Binary);
                lLongueur = Microsoft.VisualBasic.Strings.Len(szNomServeur);
                // The backslash must be present and not the last character; otherwise both parts
                // stay empty and the machine name falls back to the whole value below.
                if (lPosAntiBarre != 0 && lPosAntiBarre < lLongueur) {
                    szNomMachineIni = Microsoft.VisualBasic.Strings.Mid(szNomServeur, 1, lPosAntiBarre - 1);
                    szInstanceIni = Microsoft.VisualBasic.Strings.Mid(szNomServeur, lPosAntiBarre + 1);
                }
                if (ClassesDAO.CopyLibrary.szNullVide(szNomMachineIni) == "") {
                    szNomMachineIni = szNomServeur;
                }
                szNomMachine = ClassesDAO.Library.szGetComputerNameOnRegistryDatabase();
                // The string == comparison is ordinal and case-sensitive, unlike the UCase
                // comparison used in the backup check.
                if (szNomMachineIni == szNomMachine && bInstanceSqlServerInstalleeOnRegistry(szInstanceIni)) {
                    szNameOtherInstanceSQLArg = szInstanceIni;
                    szReturn = szNomServeur;
                }
            }
            return szReturn;
        }
        #endregion
        #region szNomServeurPortable
        /// <summary>
        /// Prefers the ini-configured instance; otherwise builds computer name + "\LANVAFEN" when
        /// that instance is registered, else returns "".
        /// </summary>
        private string szNomServeurPortable(ref BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            string szReturn;
            string szNameOtherInstanceSQL = "";
            szReturn = szNomServeurPortableWithCoalaIni(ref strArgArg, ref szNameOtherInstanceSQL);
            if (ClassesDAO.CopyLibrary.szNullVide(szReturn) == "") {
                if (bInstanceSqlServerInstalleeOnRegistry("LANVAFEN")) {
                    szReturn = ClassesDAO.Library.szGetComputerNameOnRegistryDatabase() + "\\LANVAFEN";
                } else if (bInstanceSqlServerInstalleeOnRegistry("LANVAFEN")) {
                    szReturn = ClassesDAO.Library.szGetComputerNameOnRegistryDatabase() + "\\LANVAFEN";
                } else {
                    szReturn = "";
                }
            }
            return szReturn;
        }
        #endregion
        #region szSqlServerDataBaseNamePortableWithCoalaIni
        /// <summary>
        /// Gives PORTABLE/DATABASENAME only when PORTABLE/AUTRE_DATABASENAME_SQL is "1" and the
        /// name is non-empty; otherwise "".
        /// </summary>
        private string szSqlServerDataBaseNamePortableWithCoalaIni(ref BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            string szDataBaseName, szAutreDataBaseName;
            string szReturn = "";
            szAutreDataBaseName = ClassesDAO.CoalaIni.szGetStringValueOnCoalaClientCoalaIni("PORTABLE", "AUTRE_DATABASENAME_SQL");
            szDataBaseName = ClassesDAO.CoalaIni.szGetStringValueOnCoalaClientCoalaIni("PORTABLE", "DATABASENAME");
            if (ClassesDAO.CopyLibrary.szNullVide(szAutreDataBaseName) == "1" && ClassesDAO.CopyLibrary.szNullVide(szDataBaseName) != "") {
                szReturn = szDataBaseName;
            }
            return szReturn;
        }
        #endregion
        #region szSqlServerDataBaseNamePortable
        /// <summary>
        /// Falls back to "GI" so the portable database name is never empty.
        /// </summary>
        private string szSqlServerDataBaseNamePortable(ref BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            string szReturn = szSqlServerDataBaseNamePortableWithCoalaIni(ref strArgArg);
            if (ClassesDAO.CopyLibrary.szNullVide(szReturn) == "") {
                szReturn = "GI";
            }
            return szReturn;
        }
        #endregion
        #region szSqlServerDataBaseName
        /// <summary>
        /// The server name comes from GI/DATABASENAME in the local bin ini, and the portable name
        /// from the helpers above. bNomBaseServeurArg wins over bNomBasePortableArg.
        /// bTenirCompteModeDeconnecteArg overrides both, choosing portable when
        /// strArgConst.bModeDeconnecteFrm is set. Example: all three flags false leaves "", which
        /// becomes "GI".
        /// </summary>
        public string szSqlServerDataBaseName(BillingDAO.ConstantsTypes.StruArg strArgArg, bool bNomBaseServeurArg, bool bNomBasePortableArg, bool bTenirCompteModeDeconnecteArg)
        {
            string szNomServeur, szNomPortable;
            string szReturn = "";
            szNomServeur = "";
            szNomPortable = szSqlServerDataBaseNamePortable(ref strArgArg);
            if (ClassesDAO.CopyLibrary.szNullVide(szNomServeur) == "") {
                szNomServeur = ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("GI", "DATABASENAME");
            }
            if (bNomBaseServeurArg) {
                szReturn = szNomServeur;
            } else if (bNomBasePortableArg) {
                szReturn = szNomPortable;
            }
            if (bTenirCompteModeDeconnecteArg) {
                if (strArgArg.strArgConst.bModeDeconnecteFrm) {
                    szReturn = szNomPortable;
                } else {
                    szReturn = szNomServeur;
                }
            }
            if (ClassesDAO.CopyLibrary.szNullVide(szReturn) == "") {
                szReturn = "GI";
            }
            return szReturn;
        }
        #endregion
        #region szNomServeurSQL
        /// <summary>
        /// The server name is read from SQL/NOMSERVEUR, then GI/NOMSERVEUR if that is empty; flag
        /// precedence is the same as in szSqlServerDataBaseName. Unlike the database name, there is
        /// no default, so "" is returned when no flag applies or nothing is configured.
        /// </summary>
        public string szNomServeurSQL(BillingDAO.ConstantsTypes.StruArg strArgArg, bool bNomBaseServeurArg, bool bNomBasePortableArg, bool bTenirCompteModeDeconnecteArg, bool bServeurSqlEstPortableArg)
        {
            string szNomServeur, szNomPortable;
            string szReturn = "";
            szNomServeur = "";
            szNomPortable = szNomServeurPortable(ref strArgArg);
            if (ClassesDAO.CopyLibrary.szNullVide(szNomServeur) == "") {
                szNomServeur = ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("SQL", "NOMSERVEUR");
            }
            if (ClassesDAO.CopyLibrary.szNullVide(szNomServeur) == "") {
                szNomServeur = ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("GI", "NOMSERVEUR");
            }
            if (bNomBaseServeurArg) {
                szReturn = szNomServeur;
                bServeurSqlEstPortableArg = false;
            } else if (bNomBasePortableArg) {
                szReturn = szNomPortable;
                bServeurSqlEstPortableArg = true;
            }
            if (bTenirCompteModeDeconnecteArg) {
                if (strArgArg.strArgConst.bModeDeconnecteFrm) {
                    szReturn = szNomPortable;
                    bServeurSqlEstPortableArg = true;
                } else {
                    szReturn = szNomServeur;
                    bServeurSqlEstPortableArg = false;
                }
            }
            return szReturn;
        }
        #endregion
        #region szMotDePassePortable
        /// <summary>
        /// Resolves the portable instance password in order: SQLPasswordSa in the instance's
        /// registry Setup key, then PORTABLE/PASSWORD from the client ini, then one of two fixed
        /// values. The fixed value depends on whether the instance came from the ini or is
        /// LANVAFEN. Returns "" when no portable instance is found.
        /// </summary>
        public string szMotDePassePortable(ref BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            string szReturn;
            bool bInstanceTrouvee;
            string szMotDePasseIni, szMotDePasseRegistre;
            bool bAutreInstance;
            string szNameOtherInstanceSQL = "";
            // Repeats the ini and registry lookup of szNomServeurPortable; the ref argument
            // supplies the instance name whose Setup key holds the password.
            if (szNomServeurPortableWithCoalaIni(ref strArgArg, ref szNameOtherInstanceSQL) != "") {
                bInstanceTrouvee = true;
                bAutreInstance = true;
                szMotDePasseRegistre = System.Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Microsoft SQL Server\\" + szNameOtherInstanceSQL + "\\Setup", "SQLPasswordSa", ""));
            } else {
                bAutreInstance = false;
                if (bInstanceSqlServerInstalleeOnRegistry("LANVAFEN")) {
                    szMotDePasseRegistre = System.Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Microsoft SQL Server\\LANVAFEN\\Setup", "SQLPasswordSa", ""));
                    bInstanceTrouvee = true;
                } else if (bInstanceSqlServerInstalleeOnRegistry("LANVAFEN")) {
                    szMotDePasseRegistre = System.Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Microsoft SQL Server\\LANVAFEN\\Setup", "SQLPasswordSa", ""));
                    bInstanceTrouvee = true;
                } else {
                    szMotDePasseRegistre = "";
                    bInstanceTrouvee = false;
                }
            }
            // bAutreInstance is true only for the ini-configured instance and picks which fixed
            // value is used when neither registry nor ini gives a password.
            if (bInstanceTrouvee) {
                if (ClassesDAO.CopyLibrary.szNullVide(szMotDePasseRegistre) == "") {
                    szMotDePasseIni = ClassesDAO.CoalaIni.szGetStringValueOnCoalaClientCoalaIni("PORTABLE", "PASSWORD");
                    if (ClassesDAO.CopyLibrary.szNullVide(szMotDePasseIni) == "") {
                        if (!bAutreInstance) {
                            szReturn = "<DEFAULT_PORTABLE_PASSWORD>";
                        } else {
                            szReturn = "<OTHER_INSTANCE_PORTABLE_PASSWORD>";
                        }
                    } else {
                        szReturn = szMotDePasseIni;
                    }
                } else {
                    szReturn = szMotDePasseRegistre;
                }
            } else {
                szReturn = "";
            }
            return szReturn;
        }
        #endregion
        #region szMotDePasseSQLCrypte
        /// <summary>
        /// The server password is read from GI/PASSWORD, then SQL/SAPWD if that is empty, and the
        /// portable one from szMotDePassePortable. Values are returned as read, with the same flag
        /// precedence as szNomServeurSQL and "" when no flag applies.
        /// </summary>
        public string szMotDePasseSQLCrypte(BillingDAO.ConstantsTypes.StruArg strArgArg, bool bNomBaseServeurArg, bool bNomBasePortableArg, bool bTenirCompteModeDeconnecteArg)
        {
            string szMotDePasseServeur, szMotDePassePortableLoc;
            string szReturn = "";
            szMotDePasseServeur = "";
            szMotDePassePortableLoc = szMotDePassePortable(ref strArgArg);
            if (ClassesDAO.CopyLibrary.szNullVide(szMotDePasseServeur) == "") {
                szMotDePasseServeur = ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("GI", "PASSWORD");
            }
            if (ClassesDAO.CopyLibrary.szNullVide(szMotDePasseServeur) == "") {
                szMotDePasseServeur = ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("SQL", "SAPWD");
            }
            if (bNomBaseServeurArg) {
                szReturn = szMotDePasseServeur;
            } else if (bNomBasePortableArg) {
                szReturn = szMotDePassePortableLoc;
            }
            if (bTenirCompteModeDeconnecteArg) {
                if (strArgArg.strArgConst.bModeDeconnecteFrm) {
                    szReturn = szMotDePassePortableLoc;
                } else {
                    szReturn = szMotDePasseServeur;
                }
            }
            return szReturn;
        }
        #endregion
        #region bTesterAutreDataBaseNameSvrSql
        /// <summary>
        /// True only when GI/AUTRE_DATABASENAME_SVRSQL is exactly "1"; the value is neither trimmed
        /// nor passed through szNullVide.
        /// </summary>
        private bool bTesterAutreDataBaseNameSvrSql(ref BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            bool bReturn;
            if (ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("GI", "AUTRE_DATABASENAME_SVRSQL") == "1") {
                bReturn = true;
            } else {
                bReturn = false;
            }
            return bReturn;
        }
        #endregion
        #region bDroitsForModifyIdentifiantsBaseSqlServerServeur
        /// <summary>
        /// Allows the operation by default and refuses it only when the multibase flag is set and
        /// CoalaIni02.bUtilisateurSysteme returns false. On refusal, bDialogMessArg is passed as
        /// the first argument of DialogMess together with the message.
        /// </summary>
        public bool bDroitsForModifyIdentifiantsBaseSqlServerServeur(ref BillingDAO.ConstantsTypes.StruArg strArgArg, bool bDialogMessArg)
        {
            bool bReturn = true;
            if (bTesterAutreDataBaseNameSvrSql(ref strArgArg) && !ClassesDAO.CoalaIni02.bUtilisateurSysteme(strArgArg)) {
                bReturn = false;
            }
            if (!bReturn) {
                string szMess = "Vous n'avez pas les droits pour lancer cette option (multibase).";
                ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMess, "Sage Gestion Cabinet Experts");
            }
            return bReturn;
        }
        #endregion
    }
}
