/*
 * Coordinates exclusive processing between processes by placing empty lock files in a temporary
 * directory, with one naming scheme per EnumLockAppli mode. In Collaborateurs and Dossiers modes a
 * file is named after a user id, with the collaborator or folder code as its extension. In Profils
 * and MongoToSql modes a file is named after a code plus a fixed suffix. A run takes the lock
 * through BoucleAttente, which retries MettreCodeCollaborateur with a jittered sleep; that method
 * gives up when GetCodeCollaboEnSynchro finds another holder, otherwise writes its own file and
 * lists the directory again to withdraw if a foreign file has appeared.
 * DeleteOldFilesLockBeforeBoucle removes stale files by age, and FinallyTraitement either releases
 * the lock or, after a MajStruBase run, leaves a MajStruBase lock behind. The state shared between
 * processes lives only in the file system; file operation failures are logged through
 * CopyFilesOdbcVALBEDOR and returned as false.
 */
using CalneLia.BillingCore.FileCopier;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace CalneLia.BillingCore.Database
{
    /// <summary>
    /// One instance serves one EnumLockAppli mode, which almost every private helper reads through
    /// a switch. With an unknown mode those helpers return empty strings or null, and
    /// IsBloquerTester then reports the lock as held because its result starts true.
    /// </summary>
    public class LockMongoToSql
    {
        // Chaque action de traitement modifiant la structure de base avec les modifs issues de la BD
        // doit pouvoir savoir s'il y a déja une action (Profils / Code Collaborateur)

        public const string constantMongoToSql = "MongoToSql";

        /// <summary>
        /// Lowercase suffix of MongoToSql lock files. It must stay lowercase, because
        /// CompareFileNameMongoToSql lowercases the file name before calling EndsWith with it.
        /// GetCodeCollaboFromFileName strips exactly its 11 characters, so "abc.mongotosql" yields
        /// "abc".
        /// </summary>
        public const string pointMongotosql = ".mongotosql";
        /// <summary>
        /// Lowercase suffix of Profils lock files, kept lowercase for the same EndsWith test.
        /// GetCodeCollaboFromFileName strips its 13 characters, so "abc.profilstosql" (16
        /// characters) yields "abc".
        /// </summary>
        public const string pointProfilsToSql = ".profilstosql";
        /// <summary>
        /// Code under which FinallyTraitement creates the MajStruBase lock file.
        /// IsFileLockCanBeDeleted recognises it case-insensitively from the file name and then
        /// applies the 720-minute allowance.
        /// </summary>
        public const string CodeCollaboMajStruBaseSql = "CodeCollaboMajStruBaseSql";

        /// <summary>
        /// Text forms of the processing types, read by GetEnumTypeTraitMongoToSqlWithString and
        /// written in lowercase by GetEnumTypeTraitMongoToSqlWithEnum. The enum value
        /// MajStruBaseForce maps to the text MajStruBaseForcer.
        /// </summary>
        public const string typeTraitMongoToSqlForce = "Force";
        public const string typeTraitMongoToSqlUpdate = "Update";
        public const string typeTraitMongoToSqlMajStruBaseUpdate = "MajStruBaseUpdate";
        public const string typeTraitMongoToSqlMajStruBaseForcer = "MajStruBaseForcer";
        public const int SECONDES_AVANT_TIMEOUT = 15;
        public const int SECONDES_ENTRE_VERIFICATIONS = 3;
        public const int SECONDES_AVANT_TIMEOUT_MAJ_STRU_BASE = 240;
        /// <summary>
        /// Age allowance in minutes that IsFileLockCanBeDeleted gives the MajStruBase lock file, in
        /// place of MinutesMaxOldFile.
        /// </summary>
        public const int Minutes_FileOldFile_MAJ_STRU_BASE = 720; // 12h

        /// <summary>
        /// Supplies PathTemporaryFiles, the root of every lock directory. It also supplies
        /// UserIDCoala, the current user's id, used in Collaborateurs and Dossiers file names and
        /// as the random seed in those modes.
        /// </summary>
        public DatasCopyFilesOdbcVALBEDOR DatasCopyFilesOdbcVALBEDOR { get; set; }
        /// <summary>
        /// Fallback code whenever a method's codeCollaboMgoToSql argument is blank. In
        /// Collaborateurs mode it is also the extension of every lock file, whatever that argument
        /// holds.
        /// </summary>
        public string CodeCollaboMgoToSql { get; set; }
        /// <summary>
        /// Extension of every lock file in Dossiers mode, in the same way CodeCollaboMgoToSql is in
        /// Collaborateurs mode.
        /// </summary>
        public string CodeDossierMgoToSql { get; set; }
        /// <summary>
        /// User ids whose lock files are recognised in Collaborateurs and Dossiers modes, both to
        /// identify the holder and to accept their files. It starts empty, so until a caller fills
        /// it only the current user's own file is recognised.
        /// </summary>
        public List<string> LstUserIdCoala { get; set; }

        /// <summary>
        /// Logger for every information, warning and error entry; the constructor sets its error
        /// log code from the mode.
        /// </summary>
        public CopyFilesOdbcVALBEDOR CopyFilesOdbcVALBEDOR { get; set; }
        /// <summary>
        /// Used only by MongoToSqlDeleteOldFiles, for its deletions.
        /// </summary>
        private CopyLibraries CopyLibraries { get; set; }

        /// <summary>
        /// Age in minutes beyond which IsFileLockCanBeDeleted allows deleting a lock file. The
        /// constructor sets it to 10, and it is public, so callers can change it.
        /// </summary>
        public int MinutesMaxOldFile { get; set; }
        /// <summary>
        /// Selects the directory, file naming, search pattern and blocking rule. The error log code
        /// is derived from it once in the constructor, so changing it later does not update that
        /// code.
        /// </summary>
        public EnumLockAppli EnumLockAppli { get;set; }


        /// <summary>
        /// Assigns EnumLockAppli before building the helpers, because the code passed to
        /// SetAttributesErreursLog is computed from it. Both helpers receive the same data object.
        /// </summary>
        public LockMongoToSql(DatasCopyFilesOdbcVALBEDOR datasCopyFilesOdbcVALBEDOR, string codeCollaboMgoToSql, string codeDossierMgoToSql, EnumLockAppli enumLockAppli)
        {
            this.DatasCopyFilesOdbcVALBEDOR = datasCopyFilesOdbcVALBEDOR;
            this.CodeCollaboMgoToSql = codeCollaboMgoToSql;
            this.CodeDossierMgoToSql = codeDossierMgoToSql;
            this.MinutesMaxOldFile = 10;
            this.EnumLockAppli = enumLockAppli;
            this.LstUserIdCoala = new List<string>();

            this.CopyFilesOdbcVALBEDOR = new CopyFilesOdbcVALBEDOR(datasCopyFilesOdbcVALBEDOR);
            this.CopyLibraries = new CopyLibraries(datasCopyFilesOdbcVALBEDOR);
            this.CopyFilesOdbcVALBEDOR.SetAttributesErreursLog(GetCodeForErreurLogWithEnumLockAppli());
        }

        #region Trait MongoToSql

        /// <summary>
        /// True for Force and MajStruBaseForce. False for Update, MajStruBaseUpdate, None and any
        /// other value.
        /// </summary>
        public static bool GetIsEnumTypeTraitMongoToSqlToForce(EnumTypeTraitMongoToSql enumTypeTraitMongoToSqlArg)
        {
            bool isOk = false;
            switch (enumTypeTraitMongoToSqlArg)
            {
                case EnumTypeTraitMongoToSql.Force:
                    isOk = true;
                    break;
                case EnumTypeTraitMongoToSql.Update:
                    isOk = false;
                    break;
                case EnumTypeTraitMongoToSql.MajStruBaseForce:
                    isOk = true;
                    break;
                case EnumTypeTraitMongoToSql.MajStruBaseUpdate:
                    isOk = false;
                    break;
                default:
                    break;
            }
            return isOk;
        }

        /// <summary>
        /// True only for the two MajStruBase types. IsFileLockCanBeDeleted and FinallyTraitement
        /// use it to give MajStruBase runs their own allowance and release path.
        /// </summary>
        public static bool GetIsEnumTypeTraitMongoToSqlToMajStruBase(EnumTypeTraitMongoToSql enumTypeTraitMongoToSqlArg)
        {
            bool isOk = false;
            switch (enumTypeTraitMongoToSqlArg)
            {
                case EnumTypeTraitMongoToSql.Force:
                    isOk = false;
                    break;
                case EnumTypeTraitMongoToSql.Update:
                    isOk = false;
                    break;
                case EnumTypeTraitMongoToSql.MajStruBaseForce:
                    isOk = true;
                    break;
                case EnumTypeTraitMongoToSql.MajStruBaseUpdate:
                    isOk = true;
                    break;
                default:
                    break;
            }
            return isOk;
        }

        /// <summary>
        /// Case-insensitive parse, since both sides are lowercased: "FORCE" or "force" yields
        /// Force, "MajStruBaseForcer" yields MajStruBaseForce, and any unmatched text yields None.
        /// A null value throws on ToLower.
        /// </summary>
        public static EnumTypeTraitMongoToSql GetEnumTypeTraitMongoToSqlWithString(string value)
        {
            string value2 = value.ToLower();
            if (value2 == typeTraitMongoToSqlForce.ToLower())
            {
                return EnumTypeTraitMongoToSql.Force;
            }
            if (value2 == typeTraitMongoToSqlUpdate.ToLower())
            {
                return EnumTypeTraitMongoToSql.Update;
            }
            if (value2 == typeTraitMongoToSqlMajStruBaseForcer.ToLower())
            {
                return EnumTypeTraitMongoToSql.MajStruBaseForce;
            }
            if (value2 == typeTraitMongoToSqlMajStruBaseUpdate.ToLower())
            {
                return EnumTypeTraitMongoToSql.MajStruBaseUpdate;
            }
            return EnumTypeTraitMongoToSql.None;
        }

        /// <summary>
        /// Inverse of the parser: Force gives "force", which GetEnumTypeTraitMongoToSqlWithString
        /// maps back to Force. None and unlisted values give an empty string. The result is used
        /// only to label log entries.
        /// </summary>
        public static string GetEnumTypeTraitMongoToSqlWithEnum(EnumTypeTraitMongoToSql enumTypeTraitMongoToSqlArg)
        {
            string val = string.Empty;
            switch (enumTypeTraitMongoToSqlArg)
            {
                case EnumTypeTraitMongoToSql.Force:
                    val = typeTraitMongoToSqlForce;
                    break;
                case EnumTypeTraitMongoToSql.Update:
                    val = typeTraitMongoToSqlUpdate;
                    break;
                case EnumTypeTraitMongoToSql.MajStruBaseForce:
                    val = typeTraitMongoToSqlMajStruBaseForcer;
                    break;
                case EnumTypeTraitMongoToSql.MajStruBaseUpdate:
                    val = typeTraitMongoToSqlMajStruBaseUpdate;
                    break;
                default:
                    break;
            }
            return val.ToLower();
        }
        #endregion

        #region Function

        /// <summary>
        /// Directory holding the lock files. Each mode uses its own subfolder of
        /// PathTemporaryFiles, except MongoToSql, whose files sit directly in PathTemporaryFiles,
        /// so only the .mongotosql pattern and suffix separate them from other files there. An
        /// unknown mode gives an empty path.
        /// </summary>
        private string GetPathForLockWithEnumLockAppli()
        {
            string pathLock = string.Empty;
            switch (this.EnumLockAppli)
            {
                case EnumLockAppli.Collaborateurs:
                    pathLock = Path.Combine(this.DatasCopyFilesOdbcVALBEDOR.PathTemporaryFiles, "LockCol");
                    break;
                case EnumLockAppli.Dossiers:
                    pathLock = Path.Combine(this.DatasCopyFilesOdbcVALBEDOR.PathTemporaryFiles, "LockDos");
                    break;
                case EnumLockAppli.Profils:
                    pathLock = Path.Combine(this.DatasCopyFilesOdbcVALBEDOR.PathTemporaryFiles, "LockProf");
                    break;
                case EnumLockAppli.MongoToSql:
                    pathLock = this.DatasCopyFilesOdbcVALBEDOR.PathTemporaryFiles;
                    break;
                default:
                    break;
            }
            return pathLock;
        }

        /// <summary>
        /// Code handed to SetAttributesErreursLog by the constructor; empty for an unknown mode.
        /// </summary>
        private string GetCodeForErreurLogWithEnumLockAppli()
        {
            string code = string.Empty;
            switch (this.EnumLockAppli)
            {
                case EnumLockAppli.Collaborateurs:
                    code = "LockCol";
                    break;
                case EnumLockAppli.Dossiers:
                    code = "LockDos";
                    break;
                case EnumLockAppli.Profils:
                    code = "LockProf";
                    break;
                case EnumLockAppli.MongoToSql:
                    code = "LockMgoToSql";
                    break;
                default:
                    break;
            }
            return code;
        }

        /// <summary>
        /// Random source for the retry jitter in BoucleAttente. It is seeded from the hash of the
        /// user id in Collaborateurs and Dossiers modes, and of the code in Profils and MongoToSql
        /// modes, falling back to CodeCollaboMgoToSql when the argument is blank. Different seeds
        /// give competing processes different sleep lengths.
        /// </summary>
        private System.Random GetRandomMongoToSql(string codeCollaboMgoToSql)
        {
            System.Random rnd = null;
            switch (this.EnumLockAppli)
            {
                case EnumLockAppli.Collaborateurs:
                    rnd = new System.Random(this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala.GetHashCode());
                    break;
                case EnumLockAppli.Dossiers:
                    rnd = new System.Random(this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala.GetHashCode());
                    break;
                case EnumLockAppli.Profils:
                    if (!string.IsNullOrWhiteSpace(codeCollaboMgoToSql))
                    {
                        rnd = new System.Random(codeCollaboMgoToSql.GetHashCode());
                    }
                    else
                    {
                        rnd = new System.Random(this.CodeCollaboMgoToSql.GetHashCode());
                    }
                    break;
                case EnumLockAppli.MongoToSql:
                    if (!string.IsNullOrWhiteSpace(codeCollaboMgoToSql))
                    {
                        rnd = new System.Random(codeCollaboMgoToSql.GetHashCode());
                    }
                    else
                    {
                        rnd =new System.Random(this.CodeCollaboMgoToSql.GetHashCode());
                    }
                    break;
                default:
                    break;
            }
            return rnd;
        }

        /// <summary>
        /// Recovers the holder from a lock file name. Collaborateurs and Dossiers rebuild each
        /// listed user id's file name and compare case-insensitively; the last match wins and no
        /// match gives an empty string. Profils and MongoToSql cut off the suffix length without
        /// checking the suffix itself.
        /// </summary>
        private string GetCodeCollaboFromFileName(string fileName)
        {
            string result = string.Empty;
            switch (this.EnumLockAppli)
            {
                case EnumLockAppli.Collaborateurs:
                    foreach (string userIdCoala in this.LstUserIdCoala)
                    {
                        if (this.GetFileNameMongoToSql(userIdCoala, this.CodeCollaboMgoToSql).ToLower() == fileName.ToLower())
                        {
                            result = userIdCoala;
                        }
                    }
                    break;
                case EnumLockAppli.Dossiers:
                    foreach (string userIdCoala in this.LstUserIdCoala)
                    {
                        if (this.GetFileNameMongoToSql(userIdCoala, this.CodeDossierMgoToSql).ToLower() == fileName.ToLower())
                        {
                            result = userIdCoala;
                        }
                    }
                    break;
                case EnumLockAppli.Profils:
                    result = fileName.Substring(0, fileName.Length - pointProfilsToSql.Length);
                    break;
                case EnumLockAppli.MongoToSql:
                    result = fileName.Substring(0, fileName.Length - pointMongotosql.Length);
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Builds a lock file name. In Collaborateurs and Dossiers the codeCollaboMgoToSql argument
        /// is not read: the name is the given user id (or UserIDCoala when blank), a dot, and the
        /// instance's collaborator or folder code. In Profils and MongoToSql the user id is not
        /// read: the name is the given code (or CodeCollaboMgoToSql when blank) plus the suffix.
        /// </summary>
        private string GetFileNameMongoToSql(string userIdCoala, string codeCollaboMgoToSql)
        {
            string result = string.Empty;
            switch (this.EnumLockAppli)
            {
                case EnumLockAppli.Collaborateurs:
                    if (string.IsNullOrWhiteSpace(userIdCoala))
                    {
                        result = this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala  + "." + this.CodeCollaboMgoToSql;
                    }
                    else
                    {
                        result = userIdCoala + "." + this.CodeCollaboMgoToSql;
                    }
                    break;
                case EnumLockAppli.Dossiers:
                    if (string.IsNullOrWhiteSpace(userIdCoala))
                    {
                        result = this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala + "." + this.CodeDossierMgoToSql;
                    }
                    else
                    {
                        result = userIdCoala + "." + this.CodeDossierMgoToSql;
                    }
                    break;
                case EnumLockAppli.Profils:
                    if (!string.IsNullOrWhiteSpace(codeCollaboMgoToSql))
                    {
                        result = codeCollaboMgoToSql + pointProfilsToSql;
                    }
                    else
                    {
                        result = this.CodeCollaboMgoToSql + pointProfilsToSql;
                    }
                    break;
                case EnumLockAppli.MongoToSql:
                    if (!string.IsNullOrWhiteSpace(codeCollaboMgoToSql))
                    {
                        result = codeCollaboMgoToSql + pointMongotosql;
                    }
                    else
                    {
                        result = this.CodeCollaboMgoToSql + pointMongotosql;
                    }
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Full path of this process's lock file. The empty user id makes Collaborateurs and
        /// Dossiers use UserIDCoala, so in those modes the path does not depend on the code
        /// argument at all.
        /// </summary>
        private string GetPathFileNameMongoToSql(string codeCollaboMgoToSql)
        {
            return Path.Combine(GetPathForLockWithEnumLockAppli(), GetFileNameMongoToSql(string.Empty, codeCollaboMgoToSql));
        }

        /// <summary>
        /// Search pattern for listing lock files; the Profils and MongoToSql patterns are literals
        /// matching the suffix constants.
        /// </summary>
        private string GetJoketForListFilesMongoToSql()
        {
            string result = string.Empty;
            switch (this.EnumLockAppli)
            {
                case EnumLockAppli.Collaborateurs:
                    result = "*." + this.CodeCollaboMgoToSql;
                    break;
                case EnumLockAppli.Dossiers:
                    result = "*." + this.CodeDossierMgoToSql;
                    break;
                case EnumLockAppli.Profils:
                    result = "*.profilstosql";
                    break;
                case EnumLockAppli.MongoToSql:
                    result = "*.mongotosql";
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// True when currentFileName, compared case-insensitively, is the lock file name of any
        /// user in LstUserIdCoala; with an empty list it is always false. In the two modes that
        /// call it, GetFileNameMongoToSql builds those names from the instance's own code fields.
        /// </summary>
        private bool IsCurrentFileNameIsLocked(string codeDossierOrCollabo, string currentFileName)
        {
            bool isOk = false;
            foreach (string userIdCoala in this.LstUserIdCoala)
            {
                string fileName = this.GetFileNameMongoToSql(userIdCoala, codeDossierOrCollabo);
                if (currentFileName.ToLower() == fileName.ToLower())
                {
                    return true;
                }
            }
            return isOk;
        }

        /// <summary>
        /// Decides whether a file name counts as a lock of interest. In Collaborateurs and Dossiers
        /// the current user's own file always matches, and other listed users' files match only
        /// when the code argument is blank. In Profils and MongoToSql a blank code matches any file
        /// with the suffix, and a given code matches only its exact file name.
        /// MettreCodeCollaborateur passes its code to spot foreign files; the other callers pass an
        /// empty string to see every lock.
        /// </summary>
        private bool CompareFileNameMongoToSql(string codeCollaboMgoToSql, string currentFileName)
        {
            bool result = false;
            switch (this.EnumLockAppli)
            {
                case EnumLockAppli.Collaborateurs:
                    if (currentFileName.ToLower() == this.GetFileNameMongoToSql(this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala, codeCollaboMgoToSql).ToLower())
                    {
                        result = true;
                    }
                    else if (string.IsNullOrWhiteSpace(codeCollaboMgoToSql))
                    {
                        result = this.IsCurrentFileNameIsLocked(this.CodeCollaboMgoToSql, currentFileName);
                    }
                    break;
                case EnumLockAppli.Dossiers:
                    if (currentFileName.ToLower() == this.GetFileNameMongoToSql(this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala, codeCollaboMgoToSql).ToLower())
                    {
                        result = true;
                    }
                    else if (string.IsNullOrWhiteSpace(codeCollaboMgoToSql))
                    {
                        result = this.IsCurrentFileNameIsLocked(this.CodeDossierMgoToSql, currentFileName);
                    }
                    break;
                case EnumLockAppli.Profils:
                    if (string.IsNullOrWhiteSpace(codeCollaboMgoToSql))
                    {
                        if (currentFileName.ToLower().EndsWith(pointProfilsToSql))
                        {
                            result = true;
                        }
                    }
                    else if (currentFileName.ToLower() == this.GetFileNameMongoToSql(string.Empty, codeCollaboMgoToSql).ToLower())
                    {
                        result = true;
                    }
                    break;
                case EnumLockAppli.MongoToSql:
                    if (string.IsNullOrWhiteSpace(codeCollaboMgoToSql))
                    {
                        if (currentFileName.ToLower().EndsWith(pointMongotosql))
                        {
                            result = true;
                        }
                    }
                    else if (currentFileName.ToLower() == this.GetFileNameMongoToSql(string.Empty, codeCollaboMgoToSql).ToLower())
                    {
                        result = true;
                    }
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// A file qualifies only if CompareFileNameMongoToSql accepts it with an empty code. Age is
        /// measured from CreationTime. With the default 10 minutes, a lock created 11 minutes ago
        /// is deletable. The MajStruBase lock of the same age is kept when the current processing
        /// type is a MajStruBase one, since its allowance becomes 720 minutes. Under Force or
        /// Update it gets only MinutesMaxOldFile.
        /// </summary>
        private bool IsFileLockCanBeDeleted(FileInfo fi, EnumTypeTraitMongoToSql enumTypeTraitMongoToSql)
        {
            bool result = false;
            DateTime timeNow = DateTime.Now;
            int minutesMaxOldFile = this.MinutesMaxOldFile;
            // Cas spécial pour la MajStruBase
            if (this.CompareFileNameMongoToSql(string.Empty, fi.Name))
            {
                switch (this.EnumLockAppli)
                {
                    case EnumLockAppli.Collaborateurs:
                        minutesMaxOldFile = this.MinutesMaxOldFile;
                        break;
                    case EnumLockAppli.Dossiers:
                        minutesMaxOldFile = this.MinutesMaxOldFile;
                        break;
                    case EnumLockAppli.Profils:
                        // The holder is read from the file name, so only a file named with
                        // CodeCollaboMajStruBaseSql plus the suffix gets the longer allowance.
                        if (this.GetCodeCollaboFromFileName(fi.Name).ToLower() == CodeCollaboMajStruBaseSql.ToLower()
                            && LockMongoToSql.GetIsEnumTypeTraitMongoToSqlToMajStruBase(enumTypeTraitMongoToSql) == true)
                        {
                            minutesMaxOldFile = LockMongoToSql.Minutes_FileOldFile_MAJ_STRU_BASE; // 12h
                        }
                        break;
                    case EnumLockAppli.MongoToSql:
                        if (this.GetCodeCollaboFromFileName(fi.Name).ToLower() == CodeCollaboMajStruBaseSql.ToLower()
                            && LockMongoToSql.GetIsEnumTypeTraitMongoToSqlToMajStruBase(enumTypeTraitMongoToSql) == true)
                        {
                            minutesMaxOldFile = LockMongoToSql.Minutes_FileOldFile_MAJ_STRU_BASE; // 12h
                        }
                        break;
                    default:
                        break;
                }
                TimeSpan val = timeNow - fi.CreationTime;
                TimeSpan timeSpan2 = new TimeSpan(0, minutesMaxOldFile, 0);
                // A file exactly at the limit is kept, because the comparison is strictly greater.
                if (val > timeSpan2)
                {
                    result = fi.Exists;
                }
            }
            return result;
        }

        /// <summary>
        /// Reports the current holder. It lists the lock directory with the mode's pattern and
        /// returns the code or user id from the first file, in GetFiles order, that
        /// CompareFileNameMongoToSql accepts with an empty code. It returns null when the directory
        /// is missing or no file qualifies. In Collaborateurs and Dossiers, a qualifying file whose
        /// user id is not in LstUserIdCoala yields an empty string rather than null.
        /// </summary>
        public string GetCodeCollaboEnSynchro()
        {
            if (Directory.Exists(this.GetPathForLockWithEnumLockAppli()))
            {
                DirectoryInfo di = new DirectoryInfo(this.GetPathForLockWithEnumLockAppli());
                FileInfo[] lstFiles = di.GetFiles(this.GetJoketForListFilesMongoToSql());
                FileInfo[] array = lstFiles;
                foreach (FileInfo currentFile in array)
                {
                    if (this.CompareFileNameMongoToSql(string.Empty, currentFile.Name))
                    {
                        return this.GetCodeCollaboFromFileName(currentFile.Name);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Deletes the accepted lock files listed by RechContenuRepertoireTrieDateModifWithJoker,
        /// with no age check, and logs each successful deletion. A false result from
        /// DetruireFichierFileDeleteAndTest is skipped silently. Any exception stops the pass, is
        /// logged, and makes the method return false.
        /// </summary>
        public bool MongoToSqlDeleteOldFiles()
        {
            bool isOk = true;
            StruListFiles struListFiles = new StruListFiles();
            try
            {
                struListFiles.Initialize();
                this.CopyFilesOdbcVALBEDOR.RechContenuRepertoireTrieDateModifWithJoker(this.GetPathForLockWithEnumLockAppli(), this.GetJoketForListFilesMongoToSql(), struListFiles);
                int i;
                // The bound stops at lNbreFiles - 1, so the last entry of the list is never
                // deleted here; with one file or none the loop body does not run.
                for (i = 0; i < struListFiles.lNbreFiles - 1; i++)
                {
                    string currentFileName = struListFiles.szTabNameFile[i];
                    if (this.CompareFileNameMongoToSql(string.Empty, currentFileName))
                    {
                        string archiveFile = Path.Combine(this.GetPathForLockWithEnumLockAppli(), struListFiles.szTabNameFile[i]);
                        if (this.CopyLibraries.DetruireFichierFileDeleteAndTest(archiveFile, EnumAffDialogException.No))
                        {
                            string message = "MongoToSql : suppression du fichier " + archiveFile;
                            string classMethod = string.Format("MongoToSqlDeleteOldFiles / {0}", this.EnumLockAppli);
                            this.CopyFilesOdbcVALBEDOR.logErreur(message, classMethod, (MethodBase)null, (Exception)null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                isOk = false;
                this.CopyFilesOdbcVALBEDOR.logErreur(ex, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
            }
            return isOk;
        }

        /// <summary>
        /// Retries MettreCodeCollaborateur until it succeeds, returning true, or the accumulated
        /// wait exceeds secondesAttenteArg seconds, returning false. tempsTotalAttenduArg is a
        /// starting amount in milliseconds to which the sleeps are added. With 0 and 15, each sleep
        /// lasts 3000 to 3249 ms, five sleeps total at least 15000 ms, and the sixth failed attempt
        /// returns false unless all five jitters were zero.
        /// </summary>
        public bool BoucleAttente(string codeCollaboMgoToSql, int tempsTotalAttenduArg, int secondesAttenteArg, EnumTypeTraitMongoToSql enumTypeTraitMongoToSql)
        {
            int tempsTotalAttendu = tempsTotalAttenduArg;
            System.Random rnd = this.GetRandomMongoToSql(codeCollaboMgoToSql);
            bool first = false;
            // The first attempt happens before any sleep, so a free lock is taken at once.
            while (!this.MettreCodeCollaborateur(codeCollaboMgoToSql, enumTypeTraitMongoToSql))
            {
                if (tempsTotalAttendu > secondesAttenteArg * 1000)
                {
                    return false;
                }
                // Only the first failure is logged, naming the holder found by
                // GetCodeCollaboEnSynchro, so a long wait writes a single warning.
                if (!first)
                {
                    first = true;
                    string message = string.Empty;
                    string classMethod = string.Empty;
                    message = "MongoToSql : Le collaborateur " + this.GetCodeCollaboEnSynchro() + string.Format(" a un verrou sur ce traitement {0}.", this.EnumLockAppli);
                    switch (this.EnumLockAppli)
                    {
                        case EnumLockAppli.Collaborateurs:
                            classMethod = this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala + " " + this.CodeCollaboMgoToSql;
                            break;
                        case EnumLockAppli.Dossiers:
                            classMethod = this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala + " " + this.CodeDossierMgoToSql;
                            break;
                        case EnumLockAppli.Profils:
                            classMethod = this.CodeCollaboMgoToSql ?? string.Empty;
                            break;
                        case EnumLockAppli.MongoToSql:
                            // MongoToSql warnings also name the processing type as lowercase text.
                            classMethod = this.CodeCollaboMgoToSql + " / " + LockMongoToSql.GetEnumTypeTraitMongoToSqlWithEnum(enumTypeTraitMongoToSql);
                            break;
                        default:
                            break;
                    }
                    this.CopyFilesOdbcVALBEDOR.logErreur(message, classMethod, (MethodBase)null, (Exception)null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Warning);
                }
                // Adds 0 to 249 ms to 3 seconds, drawn from the mode's seeded Random, so processes
                // with different seeds spread their retries.
                int toSleep = 3000 + Convert.ToInt32(Math.Floor(250d * rnd.NextDouble()));
                System.Threading.Thread.Sleep(toSleep);
                tempsTotalAttendu += toSleep;
            }
            return true;
        }

        // Avant la boucle de synchro : Pour chaque fichier verrou
        // Si il est vieux on le supprime
        public bool DeleteOldFilesLockBeforeBoucle(EnumTypeTraitMongoToSql enumTypeTraitMongoToSql)
        {
            // Each file that IsFileLockCanBeDeleted judges deletable is cleared of ReadOnly and
            // deleted. A failure on one file is logged and sets the result to false, but the loop
            // continues with the rest, so false means at least one step failed somewhere.
            bool isOk = true;
            try
            {
                if (Directory.Exists(this.GetPathForLockWithEnumLockAppli()))
                {
                    DirectoryInfo di = new DirectoryInfo(this.GetPathForLockWithEnumLockAppli());
                    FileInfo[] lstFiles = di.GetFiles(this.GetJoketForListFilesMongoToSql());
                    FileInfo[] array = lstFiles;
                    foreach (FileInfo currentFile in array)
                    {
                        if (IsFileLockCanBeDeleted(currentFile, enumTypeTraitMongoToSql))
                        {
                            // ReadOnly is cleared first because FileInfo.Delete fails on a
                            // read-only file. If clearing fails, the delete is still attempted,
                            // and the result stays false even if that delete succeeds.
                            if ((currentFile.Attributes & FileAttributes.ReadOnly) != 0)
                            {
                                try
                                {
                                    currentFile.Attributes &= ~FileAttributes.ReadOnly;
                                }
                                catch (Exception ex)
                                {
                                    isOk = false;
                                    this.CopyFilesOdbcVALBEDOR.logErreur(ex, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
                                }
                            }
                            try
                            {
                                currentFile.Delete();
                                string message = string.Empty;
                                string classMethod = string.Empty;
                                switch (this.EnumLockAppli)
                                {
                                    case EnumLockAppli.Collaborateurs:
                                        message = "MongoToSql : suppression du fichier " + currentFile.FullName + " / " + this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala;
                                        classMethod = string.Format("DeleteOldFilesLockBeforeBoucle / {0} / {1}", this.CodeCollaboMgoToSql, this.EnumLockAppli);
                                        break;
                                    case EnumLockAppli.Dossiers:
                                        message = "MongoToSql : suppression du fichier " + currentFile.FullName + " / " + this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala;
                                        classMethod = string.Format("DeleteOldFilesLockBeforeBoucle / {0} / {1}", this.CodeDossierMgoToSql, this.EnumLockAppli);
                                        break;
                                    case EnumLockAppli.Profils:
                                        // Profils and MongoToSql entries log both the holder read
                                        // from the file name and this instance's code.
                                        message = "MongoToSql : suppression du fichier " + currentFile.FullName + " / " + this.GetCodeCollaboFromFileName(currentFile.Name) + " / " + this.CodeCollaboMgoToSql;
                                        classMethod = string.Format("DeleteOldFilesLockBeforeBoucle / {0}", this.EnumLockAppli);
                                        break;
                                    case EnumLockAppli.MongoToSql:
                                        message = "MongoToSql : suppression du fichier " + currentFile.FullName + " / " + this.GetCodeCollaboFromFileName(currentFile.Name) + " / " + this.CodeCollaboMgoToSql;
                                        classMethod = string.Format("DeleteOldFilesLockBeforeBoucle / {0} / {1}", LockMongoToSql.GetEnumTypeTraitMongoToSqlWithEnum(enumTypeTraitMongoToSql), this.EnumLockAppli);
                                        break;
                                    default:
                                        break;
                                }
                                this.CopyFilesOdbcVALBEDOR.logErreur(message, classMethod, (MethodBase)null, (Exception)null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Information);
                            }
                            catch (Exception ex)
                            {
                                this.CopyFilesOdbcVALBEDOR.logErreur(ex, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
                                isOk = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.CopyFilesOdbcVALBEDOR.logErreur(ex, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
                isOk = false;
            }
            return isOk;
        }

        /// <summary>
        /// Blocking rule. Collaborateurs, Dossiers and Profils block on any holder with a non-blank
        /// name, including the current user or code itself. MongoToSql blocks only when the holder
        /// differs, case-insensitively, from the requested code, so a process can take its own lock
        /// again.
        /// </summary>
        private bool IsBloquerTester(string codeCollaboMgoToSql)
        {
            bool result = true;
            string codeCollaboEnSynchro = this.GetCodeCollaboEnSynchro();
            switch (this.EnumLockAppli)
            {
                case EnumLockAppli.Collaborateurs:
                    if (!string.IsNullOrWhiteSpace(codeCollaboEnSynchro))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    break;
                case EnumLockAppli.Dossiers:
                    if (!string.IsNullOrWhiteSpace(codeCollaboEnSynchro))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    break;
                case EnumLockAppli.Profils:
                    if (!string.IsNullOrWhiteSpace(codeCollaboEnSynchro))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    break;
                case EnumLockAppli.MongoToSql:
                    // Only the first holder found is compared, so with several lock files present
                    // the outcome depends on GetFiles order.
                    if (codeCollaboEnSynchro == null || codeCollaboEnSynchro.ToLower() == codeCollaboMgoToSql.ToLower())
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                    break;
                default:
                    break;
            }
            return result;
        }

        // Return true si la synchro a démarrée
        public bool MettreCodeCollaborateur(string codeCollaboMgoToSql, EnumTypeTraitMongoToSql enumTypeTraitMongoToSql)
        {
            // Takes the lock in two steps. When nothing blocks, it writes its own file, then lists
            // the directory again. If any file is not accepted by CompareFileNameMongoToSql for
            // this code, it deletes its own file and reports false. The second look withdraws when
            // another process wrote its file between the blocking test and this write; both
            // processes may withdraw, and the jittered retries in BoucleAttente then separate
            // them.
            bool isOk = true;
            try
            {
                if (!this.IsBloquerTester(codeCollaboMgoToSql))
                {
                    // If writing the file fails, false is returned without listing the directory
                    // again.
                    isOk = this.AddFileMongoToSql(codeCollaboMgoToSql, enumTypeTraitMongoToSql);
                    if (isOk)
                    {
                        if (Directory.Exists(this.GetPathForLockWithEnumLockAppli()))
                        {
                            DirectoryInfo di = new DirectoryInfo(this.GetPathForLockWithEnumLockAppli());
                            FileInfo[] lstFiles = di.GetFiles(this.GetJoketForListFilesMongoToSql());

                            foreach (FileInfo currentFile in lstFiles)
                            {
                                // In Profils and MongoToSql any other file, the MajStruBase lock
                                // included, forces withdrawal. DeleteLockFile may run several
                                // times; later calls find nothing and return true.
                                if (!this.CompareFileNameMongoToSql(codeCollaboMgoToSql, currentFile.Name))
                                {
                                    this.DeleteLockFile(codeCollaboMgoToSql, enumTypeTraitMongoToSql);
                                    isOk = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    isOk = false;
                }
            }
            catch (Exception ex)
            {
                this.CopyFilesOdbcVALBEDOR.logErreur(ex, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
                isOk = false;
            }

            return isOk;
        }

        /// <summary>
        /// Writes this process's lock as an empty file. It first deletes an existing file of the
        /// same name and creates the directory when missing. If that deletion fails, nothing is
        /// written and false is returned. FinallyTraitement also uses it to leave the MajStruBase
        /// lock.
        /// </summary>
        public bool AddFileMongoToSql(string codeCollaboMgoToSql, EnumTypeTraitMongoToSql enumTypeTraitMongoToSql)
        {
            bool isOk = true;
            try
            {
                isOk = this.DeleteLockFile(codeCollaboMgoToSql, enumTypeTraitMongoToSql);
                if (isOk)
                {
                    if (!Directory.Exists(this.GetPathForLockWithEnumLockAppli()))
                    {
                        Directory.CreateDirectory(this.GetPathForLockWithEnumLockAppli());
                    }

                    FileInfo fiLockMongoToSql = new FileInfo(this.GetPathFileNameMongoToSql(codeCollaboMgoToSql));
                    // Create returns an open stream that is closed at once, leaving an empty file
                    // whose creation time feeds the age check in IsFileLockCanBeDeleted.
                    fiLockMongoToSql.Create().Close();
                    string message=string.Empty;
                    string classMethod = string.Empty;
                    switch (this.EnumLockAppli)
                    {
                        case EnumLockAppli.Collaborateurs:
                            message = "MongoToSql : ajout du fichier " + fiLockMongoToSql.FullName + " / " + this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala;
                            classMethod=string.Format("AddFileMongoToSql / {0} / {1}", this.CodeCollaboMgoToSql, this.EnumLockAppli);
                            break;
                        case EnumLockAppli.Dossiers:
                            message = "MongoToSql : ajout du fichier " + fiLockMongoToSql.FullName + " / " + this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala;
                            classMethod = string.Format("AddFileMongoToSql / {0} / {1}", this.CodeDossierMgoToSql, this.EnumLockAppli);
                            break;
                        case EnumLockAppli.Profils:
                            message = "MongoToSql : ajout du fichier " + fiLockMongoToSql.FullName + " / " + codeCollaboMgoToSql + " / " + this.CodeCollaboMgoToSql;
                            classMethod = string.Format("AddFileMongoToSql / {0}", this.EnumLockAppli);
                            break;
                        case EnumLockAppli.MongoToSql:
                            message = "MongoToSql : ajout du fichier " + fiLockMongoToSql.FullName + " / " + codeCollaboMgoToSql + " / " + this.CodeCollaboMgoToSql;
                            classMethod = string.Format("AddFileMongoToSql / {0} / {1}", LockMongoToSql.GetEnumTypeTraitMongoToSqlWithEnum(enumTypeTraitMongoToSql), this.EnumLockAppli);
                            break;
                        default:
                            break;
                    }
                    this.CopyFilesOdbcVALBEDOR.logErreur(message, classMethod, (MethodBase)null, (Exception)null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Information);
                }
            }
            catch (Exception ex)
            {
                this.CopyFilesOdbcVALBEDOR.logErreur(ex, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
                isOk = false;
            }
            return isOk;
        }

        /// <summary>
        /// Releases the lock at the end of a run. The branch depends on enumTypeTraitBisMongoToSql,
        /// not on EnumLockAppli. Collaborateur, Dossier and unknown values just delete the lock
        /// file for the code. For Profils and MongoToSql, a MajStruBase processing type creates the
        /// file named by CodeCollaboMajStruBaseSql, and the file for codeCollaboMgoToSql is not
        /// deleted in that branch; other types delete it. The results of these calls are ignored.
        /// </summary>
        public void FinallyTraitement(string codeCollaboMgoToSql, EnumTypeTraitMongoToSql enumTypeTraitMongoToSql, EnumTypeTraitBisMongoToSql enumTypeTraitBisMongoToSql)
        {
            bool cond;
            switch (enumTypeTraitBisMongoToSql)
            {

                case EnumTypeTraitBisMongoToSql.Collaborateur:
                    cond = false;
                    break;
                case EnumTypeTraitBisMongoToSql.Dossier:
                    cond = false;
                    break;
                case EnumTypeTraitBisMongoToSql.Profils:
                    cond = true;
                    break;
                case EnumTypeTraitBisMongoToSql.MongoToSql:
                    cond = true;
                    break;
                default:
                    cond = false;
                    break;
            }
            if (!cond)
            {
                this.DeleteLockFile(codeCollaboMgoToSql, enumTypeTraitMongoToSql);
                return;
            }

            // Si c'est une MajStruBase
            // On ajoute un fichier de lock MajStruBase
            // On ne supprimera ce fichier que s'il est trop vieux (le port blocant s'est arreté brutalement ou redémarré en cours)
            if (GetIsEnumTypeTraitMongoToSqlToMajStruBase(enumTypeTraitMongoToSql))
            {
                // A holder named by this file blocks other requested codes in IsBloquerTester
                // until IsFileLockCanBeDeleted finds it older than its allowance.
                this.AddFileMongoToSql(CodeCollaboMajStruBaseSql, enumTypeTraitMongoToSql);
            }
            else
            {
                this.DeleteLockFile(codeCollaboMgoToSql, enumTypeTraitMongoToSql);
            }
        }

        /// <summary>
        /// Deletes the lock file at GetPathFileNameMongoToSql for the code; a missing file returns
        /// true. A failure to clear ReadOnly is logged, but the delete is still attempted and its
        /// outcome alone sets the result, so a successful delete returns true.
        /// </summary>
        public bool DeleteLockFile(string codeCollaboMgoToSql, EnumTypeTraitMongoToSql enumTypeTraitMongoToSql)
        {
            bool isOk = true;
            FileInfo fiLockMongoToSql = new FileInfo(this.GetPathFileNameMongoToSql(codeCollaboMgoToSql));
            if (fiLockMongoToSql.Exists)
            {
                if ((fiLockMongoToSql.Attributes & FileAttributes.ReadOnly) != 0)
                {
                    try
                    {
                        fiLockMongoToSql.Attributes &= ~FileAttributes.ReadOnly;
                    }
                    catch (Exception ex)
                    {
                        this.CopyFilesOdbcVALBEDOR.logErreur(ex, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
                        isOk = false;
                    }
                }
                try
                {
                    fiLockMongoToSql.Delete();
                    string message = string.Empty;
                    string classMethod = string.Empty;
                    switch (this.EnumLockAppli)
                    {
                        case EnumLockAppli.Collaborateurs:
                            message = "MongoToSql : suppression du fichier " + fiLockMongoToSql.FullName + " / " + this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala;
                            classMethod = string.Format("DeleteLockFile / {0} / {1}", this.CodeCollaboMgoToSql, this.EnumLockAppli);
                            break;
                        case EnumLockAppli.Dossiers:
                            message = "MongoToSql : suppression du fichier " + fiLockMongoToSql.FullName + " / " + this.DatasCopyFilesOdbcVALBEDOR.UserIDCoala;
                            classMethod = string.Format("DeleteLockFile / {0} / {1}", this.CodeDossierMgoToSql, this.EnumLockAppli);
                            break;
                        case EnumLockAppli.Profils:
                            message = "MongoToSql : suppression du fichier " + fiLockMongoToSql.FullName + " / " + codeCollaboMgoToSql + " / " + this.CodeCollaboMgoToSql;
                            classMethod = string.Format("DeleteLockFile / {0}", this.EnumLockAppli);
                            break;
                        case EnumLockAppli.MongoToSql:
                            message = "MongoToSql : suppression du fichier " + fiLockMongoToSql.FullName + " / " + codeCollaboMgoToSql + " / " + this.CodeCollaboMgoToSql;
                            classMethod = string.Format("DeleteLockFile / {0} / {1}", LockMongoToSql.GetEnumTypeTraitMongoToSqlWithEnum(enumTypeTraitMongoToSql), this.EnumLockAppli);
                            break;
                        default:
                            break;
                    }
                    this.CopyFilesOdbcVALBEDOR.logErreur(message, classMethod, (MethodBase)null, (Exception)null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Information);
                    isOk = true;
                }
                catch (Exception ex)
                {
                    this.CopyFilesOdbcVALBEDOR.logErreur(ex, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
                    isOk = false;
                }
            }

            return isOk;
        }
        #endregion Function
    }
}
