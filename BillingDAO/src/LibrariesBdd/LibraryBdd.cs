/*
 * Gives a billing program one place to reach its databases through three stacks: DAO recordsets,
 * ADODB connections and recordsets, and ADO.NET SqlConnection and OleDbConnection objects. Open
 * state lives in flags on the argument structures (bOpenCnnSqlServer01, Bis, Ter, bOpenRcdDest,
 * bBddOpenGiTempsMdbADO). The Ouvrir/Open methods set these flags only after a successful open,
 * and the Close methods clear them, so a second open call does nothing. Most catalogue lookups
 * open the main ADODB connection on master or on the configured base, read one column through the
 * null-aware getters, then close that connection again. Failures are handed to
 * ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException and turned into false, zero or an
 * empty string. The last regions build paged and grouped SELECT text from StruRuptBclePro and
 * StruTpiRupt.
 */
namespace BillingDAO.LibrariesBdd
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using CalneLia.Billing.Model;
    using CalneLia.BillingCore.Database;

    using Microsoft.VisualBasic;

    using ADODB;

    using BillingDAO;
    using BillingDAO.ConstantsTypes;
    using BillingDAO.Libraries;

    /// <summary>
    /// Each instance works from two collaborators given to the constructor. ArgumentsDAO supplies
    /// strArg, the status-label call AffCompteurInFrmMain01 and billingService. ClassesDAO supplies
    /// CopyLibrary, CopyLibraries, Library, RenvQryTablesTempo01 and a LibraryBdd reference that
    /// the recordset error paths call back into.
    /// </summary>
    public class LibraryBdd
    {
        /// <summary>
        /// This is separate from the StruArg parameters many methods take. The ADO.NET builders,
        /// the GetCoalaEnDevFrm logging checks and several error paths read this copy, while the
        /// ADODB methods read the argument they are given, so the two can differ.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Everything here that shows an error dialog, writes a log line, quotes SQL text or tests
        /// for null goes through the helper libraries reached from this object.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Neither reference is checked for null here; a null one only fails later, at the first
        /// member that uses it.
        /// </summary>
        public LibraryBdd(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        #region RechIfNull

        /// <summary>
        /// bTesteIsNullDbDAO
        /// </summary>
        /// <param name="rcdDAOArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <returns></returns>
        public bool bTesteIsNullDbDAO(DAO.Recordset rcdDAOArg, string szNameFieldArg)
        {
            // Field lookup is by name, and a name missing from the recordset throws rather than
            // returning false. IsDBNull is true only for DBNull.Value, and the DAO getters below
            // use this as their single null test.
            return Microsoft.VisualBasic.Information.IsDBNull(rcdDAOArg.Fields[szNameFieldArg].Value);
        }

        /// <summary>
        /// vszNullValueDbDAO
        /// </summary>
        /// <param name="rcdDAOArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <returns></returns>
        public string vszNullValueDbDAO(DAO.Recordset rcdDAOArg, string szNameFieldArg)
        {
            string szValeur;
            // DBNull gives null, so callers can tell a missing value from an empty string. A field
            // holding "" returns "" through the else branch.
            if (bTesteIsNullDbDAO(rcdDAOArg, szNameFieldArg))
            {
                szValeur = null;
            }
            else
            {
                // The field value is converted to string at run time on assignment. A stored type
                // with no such conversion throws here instead of coming back as null.
                szValeur = rcdDAOArg.Fields[szNameFieldArg].Value;
            }
            return szValeur;
        }

        /// <summary>
        /// vlNullValueDbDAO
        /// </summary>
        /// <param name="rcdDAOArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <returns></returns>
        public int? vlNullValueDbDAO(DAO.Recordset rcdDAOArg, string szNameFieldArg)
        {
            int? lValeur;
            // DBNull gives null. Otherwise the stored value goes into int? as it stands, for
            // example a field holding 12 returns 12.
            if (bTesteIsNullDbDAO(rcdDAOArg, szNameFieldArg))
            {
                lValeur = null;
            }
            else
            {
                // No Convert call is made on this path. A value that cannot become int? at run
                // time raises an exception rather than being rounded or parsed.
                lValeur = rcdDAOArg.Fields[szNameFieldArg].Value;
            }
            return lValeur;
        }

        /// <summary>
        /// vlfNullValueDbDAO
        /// </summary>
        /// <param name="rcdDAOArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <returns></returns>
        public double? vlfNullValueDbDAO(DAO.Recordset rcdDAOArg, string szNameFieldArg)
        {
            double? lfValeur;
            // DBNull gives null, otherwise the stored number is returned; a field holding 3.5
            // yields 3.5.
            if (bTesteIsNullDbDAO(rcdDAOArg, szNameFieldArg))
            {
                lfValeur = null;
            }
            else
            {
                // The raw field value goes into double? without an explicit conversion, so the
                // stored type must be accepted as a double at run time.
                lfValeur = rcdDAOArg.Fields[szNameFieldArg].Value;
            }
            return lfValeur;
        }

        /// <summary>
        /// vDateNullValueDbDAO
        /// </summary>
        /// <param name="rcdDAOArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <returns></returns>
        public DateTime? vDateNullValueDbDAO(DAO.Recordset rcdDAOArg, string szNameFieldArg)
        {
            DateTime? dValeur;
            // DBNull gives null, otherwise the stored date and time come back unchanged, with no
            // time-zone or format work done here.
            if (bTesteIsNullDbDAO(rcdDAOArg, szNameFieldArg))
            {
                dValeur = null;
            }
            else
            {
                dValeur = rcdDAOArg.Fields[szNameFieldArg].Value;
            }
            return dValeur;
        }

        /// <summary>
        /// vbNullValueDbDAO
        /// </summary>
        /// <param name="rcdDAOArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <returns></returns>
        public bool? vbNullValueDbDAO(DAO.Recordset rcdDAOArg, string szNameFieldArg)
        {
            bool? bValeur;
            // DBNull gives null, otherwise the stored boolean is returned, so a nullable bit
            // column maps to null, true or false.
            if (bTesteIsNullDbDAO(rcdDAOArg, szNameFieldArg))
            {
                bValeur = null;
            }
            else
            {
                bValeur = rcdDAOArg.Fields[szNameFieldArg].Value;
            }
            return bValeur;
        }

        #endregion

        #region SetValueDAO

        /// <summary>
        /// SetDbValueStringToFieldDAO
        /// </summary>
        /// <param name="rcdDAOArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <param name="vszChaineArg"></param>
        public void SetDbValueStringToFieldDAO(DAO.Recordset rcdDAOArg, string szNameFieldArg, string vszChaineArg)
        {
            // Only a null reference becomes DBNull; an empty string is written as an empty string.
            // With DAO the recordset must already be in Edit or AddNew mode before any field
            // write.
            if (vszChaineArg == null)
            {
                rcdDAOArg.Fields[szNameFieldArg].Value = DBNull.Value;
            }
            else
            {
                rcdDAOArg.Fields[szNameFieldArg].Value = vszChaineArg;
            }
        }
        /// <summary>
        /// SetDbValueIntegerToFieldDAO
        /// </summary>
        /// <param name="rcdDAOArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <param name="vszChaineArg"></param>
        public void SetDbValueIntegerToFieldDAO(DAO.Recordset rcdDAOArg, string szNameFieldArg, int? vszChaineArg = null)
        {
            // The parameter defaults to null, so a call with only a recordset and field name
            // clears the field to DBNull.
            if (!vszChaineArg.HasValue)
            {
                rcdDAOArg.Fields[szNameFieldArg].Value = DBNull.Value;
            }
            else
            {
                rcdDAOArg.Fields[szNameFieldArg].Value = vszChaineArg;
            }
        }
        /// <summary>
        /// SetDbValueDoubleToFieldDAO
        /// </summary>
        /// <param name="rcdDAOArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <param name="vszChaineArg"></param>
        public void SetDbValueDoubleToFieldDAO(DAO.Recordset rcdDAOArg, string szNameFieldArg, double? vszChaineArg)
        {
            // A double? without a value clears the field to DBNull, otherwise the number is
            // written as given.
            if (!vszChaineArg.HasValue)
            {
                rcdDAOArg.Fields[szNameFieldArg].Value = DBNull.Value;
            }
            else
            {
                rcdDAOArg.Fields[szNameFieldArg].Value = vszChaineArg;
            }
        }
        /// <summary>
        /// SetDbValueDateTimeToFieldDAO
        /// </summary>
        /// <param name="rcdDAOArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <param name="vszChaineArg"></param>
        public void SetDbValueDateTimeToFieldDAO(DAO.Recordset rcdDAOArg, string szNameFieldArg, DateTime? vszChaineArg)
        {
            // A DateTime? without a value clears the field to DBNull, otherwise the date is
            // written unchanged.
            if (!vszChaineArg.HasValue)
            {
                rcdDAOArg.Fields[szNameFieldArg].Value = DBNull.Value;
            }
            else
            {
                rcdDAOArg.Fields[szNameFieldArg].Value = vszChaineArg;
            }
        }
        /// <summary>
        /// SetDbValueRcdToRcdADODB
        /// </summary>
        /// <param name="rcdDestArg"></param>
        /// <param name="szNameFieldDestArg"></param>
        /// <param name="rcdOrigArg"></param>
        /// <param name="szNameFieldOrigArg"></param>
        public void SetDbValueRcdToRcdADODB(Recordset rcdDestArg, string szNameFieldDestArg, ADODB.Recordset rcdOrigArg, string szNameFieldOrigArg)
        {
            // The value is copied as an object with no type or null handling, so a DBNull source
            // writes DBNull and the destination column must accept the source type. Both field
            // names are looked up independently and may differ.
            rcdDestArg.Fields[szNameFieldDestArg].Value = rcdOrigArg.Fields[szNameFieldOrigArg].Value;
        }
        /// <summary>
        /// SetDbValueRcdToRcdDAO
        /// </summary>
        /// <param name="rcdDAODestArg"></param>
        /// <param name="szNameFieldDestArg"></param>
        /// <param name="rcdDAOOrigArg"></param>
        /// <param name="szNameFieldOrigArg"></param>
        public void SetDbValueRcdToRcdDAO(DAO.Recordset rcdDAODestArg, string szNameFieldDestArg, DAO.Recordset rcdDAOOrigArg, string szNameFieldOrigArg)
        {
            // This is the DAO twin of the ADODB copy above. The destination must be in Edit or
            // AddNew mode, and DBNull passes through unchanged.
            rcdDAODestArg.Fields[szNameFieldDestArg].Value = rcdDAOOrigArg.Fields[szNameFieldOrigArg].Value;
        }

        #endregion

        #region OpenBase

        /// <summary>
        /// szChaineConnectionSqlADODB
        /// </summary>
        /// <returns></returns>
        public string szChaineConnectionSqlADODB()
        {
            // The text from ConnectionString() already holds the decrypted password when one is
            // stored, so the result carries credentials in clear text.
            return "Provider=sqloledb;" + ConnectionString();
        }

        /// <summary>
        /// This returns exactly the same text as szChaineConnectionSqlADODB, Provider keyword
        /// included.
        /// </summary>
        public string szChaineConnectionSqlSystemData()
        {
            return szChaineConnectionSqlADODB();
        }

        //------ADONet

        public SqlConnection GetSqlConnection()
        {
            // The password goes through SqlCredential rather than the connection string.
            // SqlCredential cannot be combined with User ID, Password or Integrated Security in
            // the string, which is why ConnectionStringWithoutPassword leaves all three out.
            // SqlCredential also requires a read-only SecureString password.
            return new SqlConnection(ConnectionStringWithoutPassword(), new SqlCredential(ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm, ArgumentsDAO.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassword()));
        }

        /// <summary>
        /// This builds the server, base and language part of a connection string with no credential
        /// keys, for use with GetSqlConnection.
        /// </summary>
        public string ConnectionStringWithoutPassword()
        {
            var builder = new SqlConnectionStringBuilder();

            // "Current Language" sets the SQL Server session language, and with it the date format
            // and month names the server uses to parse date literals sent as text.
            builder.CurrentLanguage = "French";
            // traitement mal supporté (Tjs ouvrir avec French) 

            if (!string.IsNullOrEmpty(ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm))
            {
                // A server name is written only when it is non-empty; otherwise the Data Source
                // key is left out rather than set blank.
                builder.DataSource = ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm;
            }

            if (!string.IsNullOrEmpty(ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm))
            {
                // Likewise an empty base name leaves Initial Catalog out, so the login's default
                // database is used.
                builder.InitialCatalog = ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
            }

            return builder.ConnectionString;
        }

        /// <summary>
        /// This is the same builder as above plus User ID and Password read from
        /// ArgumentsDAO.strArg. It never sets Integrated Security, so empty credentials leave no
        /// login keys at all.
        /// </summary>
        public string ConnectionString()
        {
            var builder = new SqlConnectionStringBuilder();

            builder.CurrentLanguage = "French";
            // traitement mal supporté (Tjs ouvrir avec French) 

            if (!string.IsNullOrEmpty(ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm))
            {
                builder.DataSource = ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm;
            }

            if (!string.IsNullOrEmpty(ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm))
            {
                builder.InitialCatalog = ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
            }

            // Presence is tested on the encrypted form, while the decrypted form is what gets
            // written. An empty stored value leaves the Password key out entirely.
            if (!string.IsNullOrEmpty(ArgumentsDAO.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordCrypte()))
            {
                builder.Password = ArgumentsDAO.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordDecrypte();
            }

            if (!string.IsNullOrEmpty(ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm))
            {
                builder.UserID = ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm;
            }

            return builder.ConnectionString;
        }

        //------ADODB

        public bool IsDataBaseOpenedInTrustedConnection(StruArg strArgArg, StruSqlSvr strSqlSvrArg)
        {
            // This is true only when bOtherDataBaseNameSqlFrm is set and the server is not flagged
            // portable. For example, flag set and not portable gives true; flag set and portable
            // gives false; flag clear gives false whatever the server.
            return strArgArg.strArgConst.bOtherDataBaseNameSqlFrm && !strSqlSvrArg.bServeurSqlEstPortableFrm;
        }

        /// <summary>
        /// The integer connection type picks between Windows authentication and a SQL login, and
        /// the choice is written into the caller's builder. The method returns nothing; its only
        /// effect is on that builder object.
        /// </summary>
        private void GetIdentifSqlConnection(StruArg strArgArg, StruSqlSvr strSqlSvrArg, int lTypeConnectionArg, SqlConnectionStringBuilder sqlConnectionStringBuilder)
        {
            bool trustedConnection = false;
            
            // UserId and any unknown value both fall to a SQL login. Only
            // TrustedConnectionOrUserId defers to the configuration test in
            // IsDataBaseOpenedInTrustedConnection.
            switch (lTypeConnectionArg)
            {
                case (int)EnumTypeConnectionSql.TrustedConnection:
                    trustedConnection = true;
                    break;
                case (int)EnumTypeConnectionSql.UserId:
                    trustedConnection = false;
                    break;
                case (int)EnumTypeConnectionSql.TrustedConnectionOrUserId:
                    trustedConnection = IsDataBaseOpenedInTrustedConnection(strArgArg, strSqlSvrArg);
                    break;
                default:
                    trustedConnection = false;
                    break;
            }

            // With integrated security, User ID and Password are left untouched even if
            // configured, so the two modes never mix in one string.
            if (trustedConnection)
            {
                sqlConnectionStringBuilder.IntegratedSecurity = true;
            }
            else
            {
                // Each credential is set only when present. A UserId-type connection with no
                // stored user therefore carries neither a login nor Integrated Security.
                if (!string.IsNullOrEmpty(strSqlSvrArg.vszUserIdSvrFrm))
                {
                    sqlConnectionStringBuilder.UserID = strSqlSvrArg.vszUserIdSvrFrm;
                }

                if (!string.IsNullOrEmpty(strSqlSvrArg.StruPwd.GetPassWordCrypte()))
                {
                    sqlConnectionStringBuilder.Password = strSqlSvrArg.StruPwd.GetPassWordDecrypte();
                }
            }
        }

        /// <summary>
        /// GetSqlConnectionString
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strSqlSvrArg"></param>
        /// <param name="connectionType"></param>
        /// <returns></returns>
        public string GetSqlConnectionString(StruArg strArgArg, StruSqlSvr strSqlSvrArg, int connectionType)
        {
            // The public overload always targets the base named in strSqlSvrArg.vszBaseSvrFrm; the
            // private one lets callers name another catalog.
            return GetSqlConnectionString(strArgArg, strSqlSvrArg, connectionType, strSqlSvrArg.vszBaseSvrFrm);
        }

        /// <summary>
        /// This builds server, catalog, credentials and language in that order on one builder, then
        /// returns its text. An empty dataBaseName leaves Initial Catalog out.
        /// </summary>
        private string GetSqlConnectionString(StruArg strArgArg, StruSqlSvr strSqlSvrArg, int connectionType, string dataBaseName)
        {
            var sqlConnectionStringBuilder = new SqlConnectionStringBuilder();

            if (!string.IsNullOrEmpty(strSqlSvrArg.vszServeurSvrFrm))
            {
                sqlConnectionStringBuilder.DataSource = strSqlSvrArg.vszServeurSvrFrm;
            }

            if (!string.IsNullOrEmpty(dataBaseName))
            {
                sqlConnectionStringBuilder.InitialCatalog = dataBaseName;
            }

            // Authentication depends on connectionType and the two structures; see
            // GetIdentifSqlConnection for each case.
            GetIdentifSqlConnection(strArgArg, strSqlSvrArg, connectionType, sqlConnectionStringBuilder);

            sqlConnectionStringBuilder.CurrentLanguage = "French";
            // traitement mal supporté (Tjs ouvrir avec French) 

            return sqlConnectionStringBuilder.ConnectionString;
        }

        public string GetSqlOldbConnectionString(StruArg strArgArg, StruSqlSvr strSqlSvrArg, int connectionType)
        {
            // The builder output is prefixed with OLE DB keywords so ADODB can use it. Persist
            // Security Info=False makes ADO drop the password from the connection's
            // ConnectionString once it is open, and the error paths read that property later.
            return "Provider=SQLOLEDB.1;Persist Security Info=False;" + GetSqlConnectionString(strArgArg, strSqlSvrArg, connectionType);
        }

        private string GetSqlOldbConnectionStringMaster(StruArg strArgArg, StruSqlSvr strSqlSvrArg, int connectionType)
        {
            // The literal "master" replaces the configured base name as catalog, and credentials
            // are chosen the same way as for the main base.
            return "Provider=SQLOLEDB.1;Persist Security Info=False;" + GetSqlConnectionString(strArgArg, strSqlSvrArg, connectionType, "master");
        }

        /// <summary>
        /// The defaults are no QUOTED_IDENTIFIER, no program exit, no dialog, and logging to
        /// LocalBaseErreursLog.
        /// </summary>
        public bool OpenConnectionSQLWithSqlConnection(ref SqlConnection sqlConnection, int lTypeConnectionArg = 3)
        {
            return OpenConnectionSQLWithSqlConnection(ref sqlConnection, lTypeConnectionArg, EnumWithQuotedId.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
        }

        /// <summary>
        /// The caller's variable is replaced before Open is attempted. On failure the method
        /// returns false, but the caller still holds the new, unopened SqlConnection and is
        /// responsible for it.
        /// </summary>
        public bool OpenConnectionSQLWithSqlConnection(ref SqlConnection sqlConnection, int lTypeConnectionArg, EnumWithQuotedId withQuotedIdArg, EnumEndPrgException enumEndPrgExceptionArg, EnumAffDialogException enumAffDialogExceptionArg, EnumFileNameLog enumFileNameLogArg)
        {
            bool bSuccesCnnStatus = true;

            try
            {
                // The connection string and credentials come from ArgumentsDAO.strArg, not from
                // lTypeConnectionArg.
                sqlConnection = GetSqlConnection();

                sqlConnection.Open();

                // SET QUOTED_IDENTIFIER ON affects only this session. The command object is
                // disposed after running, but the connection stays open for the caller.
                if (withQuotedIdArg == EnumWithQuotedId.Yes)
                {
                    using (var cmd = new SqlCommand())
                    {
                        cmd.Connection = sqlConnection;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "SET QUOTED_IDENTIFIER ON";

                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                bSuccesCnnStatus = false;

                // The null-conditional access covers the case where GetSqlConnection itself threw
                // and the ref variable still holds whatever the caller passed, possibly null. The
                // string passed on contains no password, because none was put in it.
                string szConnectionString = szRenvChaineConnectionForErreurLog(ArgumentsDAO.strArg, ArgumentsDAO.strArg.strTbaSql.strSqlSvr, sqlConnection?.ConnectionString);

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "OpenConnectionSQLWithSqlConnection", szConnectionString, EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, enumAffDialogExceptionArg, enumFileNameLogArg);
            }

            return bSuccesCnnStatus;
        }

        //------ADODB

        public void ExecuterOrdreSqlSqlServerADO(StruArg strArgArg)
        {
            // This runs the statement stored in strArgTrait.vszOrdreSqlSqlServerFrm on the main
            // ADODB connection, which must already be open (LanceOrdreSql opens it first).
            try
            {
                object lNoEnreg;

                // The affected-record count returned through the out argument is read into
                // lNoEnreg and not used further.
                strArgArg.strTbaSql.cnnSqlServer.Execute(strArgArg.strArgTrait.vszOrdreSqlSqlServerFrm, out lNoEnreg);

                // Logging happens only after Execute succeeds, so a failing statement is reported
                // only through the error path below.
                if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
                {
                    ClassesDAO.CopyLibraries.logErreur("ExecuterOrdreSqlSqlServerADO", strArgArg.strArgTrait.vszOrdreSqlSqlServerFrm);
                }
            }
            catch (Exception ex)
            {
                // The error is reported with the exit-program option set. CloseDatabases then
                // runs, so the Bis connection and the bddOrigSqlSrv01 base are closed too, and the
                // main connection unless its keep-open flag is set.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ExecuterOrdreSqlSqlServerADO", strArgArg.strArgTrait.vszOrdreSqlSqlServerFrm, EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                CloseDatabases(strArgArg);
            }
        }

        //------ADODB
        public void CloseDatabases(StruArg strArgArg)
        {
            // The closing order is bddOrigSqlSrv01 first, then the main connection, then Bis. The
            // Ter connection is not closed here.
            try
            {
                if (strArgArg.strTbaSql.bOpenBddOrigSqlSrv01)
                {
                    strArgArg.strTbaSql.bddOrigSqlSrv01.Close();
                    strArgArg.strTbaSql.bOpenBddOrigSqlSrv01 = false;
                }

                // Both ADO close helpers catch their own exceptions, so a failure in one does not
                // stop the other.
                CloseBaseSqlServerADO(strArgArg.strTbaSql);
                CloseBaseSqlServerADOBis(strArgArg.strTbaSql);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CloseDatabases", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// CloseBaseSqlServerObjetSqlConnection
        /// </summary>
        /// <param name="sqlConnection"></param>
        /// <returns></returns>
        public bool CloseBaseSqlServerObjetSqlConnection(SqlConnection sqlConnection)
        {
            // The defaults are no program exit, no dialog, and logging to LocalBaseErreursLog.
            return CloseBaseSqlServerObjetSqlConnection(sqlConnection, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
        }

        /// <summary>
        /// CloseBaseSqlServerObjetSqlConnection
        /// </summary>
        /// <param name="sqlConnection"></param>
        /// <param name="enumEndPrgExceptionArg"></param>
        /// <param name="enumAffDialogExceptionArg"></param>
        /// <param name="enumFileNameLogArg"></param>
        /// <returns></returns>
        public bool CloseBaseSqlServerObjetSqlConnection(SqlConnection sqlConnection, EnumEndPrgException enumEndPrgExceptionArg, EnumAffDialogException enumAffDialogExceptionArg, EnumFileNameLog enumFileNameLogArg)
        {
            bool bSuccesCnnStatus = true;

            try
            {
                // A null connection is skipped and counts as success.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(sqlConnection))
                {
                    // Close and Dispose run only for a connection in the Open state; a connection
                    // in any other state is left as it is and the result is still true.
                    if (sqlConnection.State == ConnectionState.Open)
                    {
                        sqlConnection.Close();
                        sqlConnection.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                bSuccesCnnStatus = false;

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CloseBaseSqlServerObjetSqlConnection", "", EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, enumAffDialogExceptionArg, enumFileNameLogArg);
            }

            return bSuccesCnnStatus;
        }

        //------ADODB

        /// <summary>
        /// CloseBaseSqlServerADO
        /// </summary>
        /// <param name="strTbaSqlArg"></param>
        public void CloseBaseSqlServerADO(StruTbaSql strTbaSqlArg)
        {
            // The bool result of the two-argument overload is discarded, so callers of this form
            // cannot see a failed close.
            CloseBaseSqlServerADO(strTbaSqlArg, EnumEndPrgException.No);
        }

        /// <summary>
        /// CloseBaseSqlServerADO
        /// </summary>
        /// <param name="strTbaSqlArg"></param>
        /// <param name="enumEndPrgExceptionArg"></param>
        public bool CloseBaseSqlServerADO(StruTbaSql strTbaSqlArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                // Closing is driven by the flag, not by the connection's own State, so the flag
                // must match reality for this to act.
                if (strTbaSqlArg.bOpenCnnSqlServer01)
                {
                    // When bNoCloseDatabaseSqlServerOnClose is set, the main connection stays open
                    // and its flag stays true, yet the method still returns true. Every catalogue
                    // lookup below relies on this to leave a caller's open connection alone.
                    if (!strTbaSqlArg.bNoCloseDatabaseSqlServerOnClose)
                    {
                        strTbaSqlArg.cnnSqlServer.Close();
                        strTbaSqlArg.bOpenCnnSqlServer01 = false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, null, null, EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }

        /// <summary>
        /// CloseBaseSqlServerADOBis
        /// </summary>
        /// <param name="strTbaSqlArg"></param>
        public void CloseBaseSqlServerADOBis(StruTbaSql strTbaSqlArg)
        {
            try
            {
                // The Bis connection has no keep-open switch; the flag alone decides whether it is
                // closed.
                if (strTbaSqlArg.bOpenCnnSqlServerBis)
                {
                    strTbaSqlArg.cnnSqlServerBis.Close();
                    strTbaSqlArg.bOpenCnnSqlServerBis = false;
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, null, null, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// CloseBaseSqlServerADOTer
        /// </summary>
        /// <param name="strTbaSqlArg"></param>
        public void CloseBaseSqlServerADOTer(StruTbaSql strTbaSqlArg)
        {
            try
            {
                // Same pattern for the Ter connection: close only when flagged open, then clear
                // the flag.
                if (strTbaSqlArg.bOpenCnnSqlServerTer)
                {
                    strTbaSqlArg.cnnSqlServerTer.Close();
                    strTbaSqlArg.bOpenCnnSqlServerTer = false;
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, null, null, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// This returns the numeric value of one of the five named ADO object states, or -1 for
        /// anything else. A combined value such as open plus executing matches no case and gives
        /// -1.
        /// </summary>
        public int lADODBObjectStateEnum(ObjectStateEnum enumArg)
        {
            int lObjectStateEnumArg = -1;

            switch (enumArg)
            {
                case ObjectStateEnum.adStateClosed: lObjectStateEnumArg = (int)ObjectStateEnum.adStateClosed; break;
                case ObjectStateEnum.adStateOpen: lObjectStateEnumArg = (int)ObjectStateEnum.adStateOpen; break;
                case ObjectStateEnum.adStateConnecting: lObjectStateEnumArg = (int)ObjectStateEnum.adStateConnecting; break;
                case ObjectStateEnum.adStateExecuting: lObjectStateEnumArg = (int)ObjectStateEnum.adStateExecuting; break;
                case ObjectStateEnum.adStateFetching: lObjectStateEnumArg = (int)ObjectStateEnum.adStateFetching; break;
            }

            return lObjectStateEnumArg;
        }

        /// <summary>
        /// This converts one of seven ADO execute options to its integer. adOptionUnspecified is
        /// itself -1 in ADO, so that option and an unknown value both come back as -1.
        /// </summary>
        public int lADODBExecuteOptionEnum(ExecuteOptionEnum enumArg)
        {
            int lExecuteOptionEnumArg = -1;

            switch (enumArg)
            {
                case ExecuteOptionEnum.adAsyncExecute: lExecuteOptionEnumArg = (int)ExecuteOptionEnum.adAsyncExecute; break;
                case ExecuteOptionEnum.adAsyncFetch: lExecuteOptionEnumArg = (int)ExecuteOptionEnum.adAsyncFetch; break;
                case ExecuteOptionEnum.adAsyncFetchNonBlocking: lExecuteOptionEnumArg = (int)ExecuteOptionEnum.adAsyncFetchNonBlocking; break;
                case ExecuteOptionEnum.adOptionUnspecified: lExecuteOptionEnumArg = (int)ExecuteOptionEnum.adOptionUnspecified; break;
                case ExecuteOptionEnum.adExecuteNoRecords: lExecuteOptionEnumArg = (int)ExecuteOptionEnum.adExecuteNoRecords; break;
                case ExecuteOptionEnum.adExecuteStream: lExecuteOptionEnumArg = (int)ExecuteOptionEnum.adExecuteStream; break;
                case ExecuteOptionEnum.adExecuteRecord: lExecuteOptionEnumArg = (int)ExecuteOptionEnum.adExecuteRecord; break;
            }

            return lExecuteOptionEnumArg;
        }

        public void CloseRecordSetADO(Recordset rcdArg)
        {
            // A null recordset is ignored.
            if (rcdArg != null)
            {
                // Only the exact open state matches. A state combining open with another flag does
                // not match, and the recordset is then left as it is.
                if (rcdArg.State == (int)ObjectStateEnum.adStateOpen)
                {
                    rcdArg.Close();
                }
            }
        }

        /// <summary>
        /// The close logic is the same as CloseRecordSetADO.
        /// </summary>
        public void CloseNothingRecordSetADO(Recordset rcdArg)
        {
            if (rcdArg != null)
            {
                if (rcdArg.State == (int)ObjectStateEnum.adStateOpen)
                {
                    rcdArg.Close();
                }

                rcdArg = null;
            }
        }

        /// <summary>
        /// This passes the trusted-connection decision for the given server, the GetCoalaEnDevFrm
        /// flag and the raw connection text to CopyLibrary.szRenvChaineConnectionForErreurLog,
        /// which produces the text shown in error reports.
        /// </summary>
        public string szRenvChaineConnectionForErreurLog(StruArg strArgArg, StruSqlSvr strSqlSvrArg, string szCnnArg)
        {
            return ClassesDAO.CopyLibrary.szRenvChaineConnectionForErreurLog(IsDataBaseOpenedInTrustedConnection(strArgArg, strSqlSvrArg), strArgArg.GetCoalaEnDevFrm(), szCnnArg);
        }

        /// <summary>
        /// This opens the main ADODB connection either on the configured base (BaseGI) or on
        /// master. If bOpenCnnSqlServer01 is already true it returns true at once, so a connection
        /// opened earlier on another base keeps that base.
        /// </summary>
        public bool OuvrirBaseSqlServerADO(StruArg strArgArg, int lTypeConnectionArg = 3, EnumBaseOpened enuBaseOpenedArg = EnumBaseOpened.BaseGI, EnumAffDialogException enumAffDialogExceptionArg = EnumAffDialogException.No, EnumEndPrgException enumEndPrgExceptionArg = EnumEndPrgException.No)
        {
            string szConnectString = "";

            try
            {
                if (!strArgArg.strTbaSql.bOpenCnnSqlServer01)
                {
                    // Any value other than BaseGI targets master.
                    if (enuBaseOpenedArg == EnumBaseOpened.BaseGI)
                    {
                        szConnectString = GetSqlOldbConnectionString(strArgArg, strArgArg.strTbaSql.strSqlSvr, lTypeConnectionArg);
                    }
                    else
                    {
                        szConnectString = GetSqlOldbConnectionStringMaster(strArgArg, strArgArg.strTbaSql.strSqlSvr, lTypeConnectionArg);
                    }

                    strArgArg.strTbaSql.cnnSqlServer.ConnectionString = szConnectString;
                    // A client-side cursor fetches rows to the client, which is what lets callers
                    // rely on Recordset.RecordCount instead of getting -1 from a server cursor.
                    strArgArg.strTbaSql.cnnSqlServer.CursorLocation = CursorLocationEnum.adUseClient;
                    strArgArg.strTbaSql.cnnSqlServer.Mode = ConnectModeEnum.adModeReadWrite;
                    // ADO counts CommandTimeout in seconds. The value set here applies to commands
                    // run through Execute on this connection.
                    strArgArg.strTbaSql.cnnSqlServer.CommandTimeout = 45200;
                    // Empty user and password arguments leave credentials to the connection
                    // string, and -1 is ADO's unspecified-option value, so the open is
                    // synchronous.
                    strArgArg.strTbaSql.cnnSqlServer.Open("", "", "", -1);

                    // The flag is set only after Open returns, so an exception leaves it false.
                    strArgArg.strTbaSql.bOpenCnnSqlServer01 = true;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Forcing the flag false on failure lets the next call try to open again instead
                // of assuming an open connection.
                strArgArg.strTbaSql.bOpenCnnSqlServer01 = false;
                string szConnectionString = szRenvChaineConnectionForErreurLog(strArgArg, strArgArg.strTbaSql.strSqlSvr, szConnectString);

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szConnectionString, null, EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }

        /// <summary>
        /// This is the same procedure as OuvrirBaseSqlServerADO, applied to strSqlSvrBis and
        /// cnnSqlServerBis. It returns nothing, so callers test bOpenCnnSqlServerBis to learn
        /// whether the open worked.
        /// </summary>
        public void OuvrirBaseSqlServerADOBis(StruArg strArgArg, int lTypeConnectionArg, EnumBaseOpened enuBaseOpenedArg, EnumAffDialogException enumAffDialogExceptionArg = EnumAffDialogException.No, EnumEndPrgException enumEndPrgExceptionArg = EnumEndPrgException.No)
        {
            string szConnectString = "";

            try
            {
                if (!strArgArg.strTbaSql.bOpenCnnSqlServerBis)
                {
                    if (enuBaseOpenedArg == EnumBaseOpened.BaseGI)
                    {
                        szConnectString = GetSqlOldbConnectionString(strArgArg, strArgArg.strTbaSql.strSqlSvrBis, lTypeConnectionArg);
                    }
                    else
                    {
                        szConnectString = GetSqlOldbConnectionStringMaster(strArgArg, strArgArg.strTbaSql.strSqlSvrBis, lTypeConnectionArg);
                    }

                    strArgArg.strTbaSql.cnnSqlServerBis.ConnectionString = szConnectString;
                    strArgArg.strTbaSql.cnnSqlServerBis.CursorLocation = CursorLocationEnum.adUseClient;
                    strArgArg.strTbaSql.cnnSqlServerBis.Mode = ConnectModeEnum.adModeReadWrite;
                    strArgArg.strTbaSql.cnnSqlServerBis.CommandTimeout = 45200;
                    strArgArg.strTbaSql.cnnSqlServerBis.Open("", "", "", -1);

                    strArgArg.strTbaSql.bOpenCnnSqlServerBis = true;
                }
            }
            catch (Exception ex)
            {
                strArgArg.strTbaSql.bOpenCnnSqlServerBis = false;
                string szConnectionString = szRenvChaineConnectionForErreurLog(strArgArg, strArgArg.strTbaSql.strSqlSvrBis, szConnectString);

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szConnectionString, null, EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// This is the same procedure again for strSqlSvrTer and cnnSqlServerTer. All five
        /// parameters must be given, and success shows only in bOpenCnnSqlServerTer.
        /// </summary>
        public void OuvrirBaseSqlServerADOTer(StruArg strArgArg, int lTypeConnectionArg, EnumBaseOpened enuBaseOpenedArg, EnumAffDialogException enumAffDialogExceptionArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            string szConnectString = "";

            try
            {
                if (!strArgArg.strTbaSql.bOpenCnnSqlServerTer)
                {
                    if (enuBaseOpenedArg == EnumBaseOpened.BaseGI)
                    {
                        szConnectString = GetSqlOldbConnectionString(strArgArg, strArgArg.strTbaSql.strSqlSvrTer, lTypeConnectionArg);
                    }
                    else
                    {
                        szConnectString = GetSqlOldbConnectionStringMaster(strArgArg, strArgArg.strTbaSql.strSqlSvrTer, lTypeConnectionArg);
                    }

                    strArgArg.strTbaSql.cnnSqlServerTer.ConnectionString = szConnectString;
                    strArgArg.strTbaSql.cnnSqlServerTer.CursorLocation = CursorLocationEnum.adUseClient;
                    strArgArg.strTbaSql.cnnSqlServerTer.Mode = ConnectModeEnum.adModeReadWrite;
                    strArgArg.strTbaSql.cnnSqlServerTer.CommandTimeout = 45200;
                    strArgArg.strTbaSql.cnnSqlServerTer.Open("", "", "", -1);

                    strArgArg.strTbaSql.bOpenCnnSqlServerTer = true;
                }
            }
            catch (Exception ex)
            {
                strArgArg.strTbaSql.bOpenCnnSqlServerTer = false;
                string szConnectionString = szRenvChaineConnectionForErreurLog(strArgArg, strArgArg.strTbaSql.strSqlSvrTer, szConnectString);

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szConnectionString, null, EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        public void OpenRecordSetADODB(Recordset rcdADODBDestArg, string szQryArg, StruArg strArgArg)
        {
            // The success flag of the four-argument overload is discarded.
            OpenRecordSetADODB(rcdADODBDestArg, szQryArg, strArgArg, EnumEndPrgException.No);
        }

        public bool OpenRecordSetADODB(Recordset rcdADODBDestArg, string szQryArg, StruArg strArgArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                // A static cursor with optimistic locking gives a scrollable, updatable recordset,
                // which AddNew and Update in the error-table and RcdDest methods depend on. The
                // options argument is the integer of adAsyncFetch.
                rcdADODBDestArg.Open(szQryArg, strArgArg.strTbaSql.cnnSqlServer, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockOptimistic, lADODBExecuteOptionEnum(ExecuteOptionEnum.adAsyncFetch));

                // The query is logged only after it has opened without error.
                if (strArgArg.GetCoalaEnDevFrm())
                {
                    ClassesDAO.CopyLibraries.logErreur("SQL", szQryArg);
                }

                return true;
            }
            catch (Exception ex)
            {
                // The trusted-connection test reads ArgumentsDAO.strArg, while the server and
                // connection text come from strArgArg.
                string szConnectionString = ClassesDAO.LibraryBdd.szRenvChaineConnectionForErreurLog(ArgumentsDAO.strArg, strArgArg.strTbaSql.strSqlSvr, strArgArg.strTbaSql.cnnSqlServer.ConnectionString);

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szQryArg, szConnectionString, EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }

        public void OpenRecordSetADODBBis(Recordset rcdADODBDestArg, string szQryArg, StruArg strArgArg)
        {
            try
            {
                // This is the same open on cnnSqlServerBis. Failure is only reported and the
                // caller gets no status back.
                rcdADODBDestArg.Open(szQryArg, strArgArg.strTbaSql.cnnSqlServerBis, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockOptimistic, lADODBExecuteOptionEnum(ExecuteOptionEnum.adAsyncFetch));

                if (strArgArg.GetCoalaEnDevFrm())
                {
                    ClassesDAO.CopyLibraries.logErreur("SQL", szQryArg);
                }
            }
            catch (Exception ex)
            {
                string szConnectionString = ClassesDAO.LibraryBdd.szRenvChaineConnectionForErreurLog(ArgumentsDAO.strArg, strArgArg.strTbaSql.strSqlSvrBis, strArgArg.strTbaSql.cnnSqlServer.ConnectionString);


                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szQryArg, szConnectionString, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        public void OpenRecordSetADODBTer(Recordset rcdADODBDestArg, string szQryArg, StruArg strArgArg)
        {
            try
            {
                // This is the same open on cnnSqlServerTer, again without a status result.
                rcdADODBDestArg.Open(szQryArg, strArgArg.strTbaSql.cnnSqlServerTer, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockOptimistic, lADODBExecuteOptionEnum(ExecuteOptionEnum.adAsyncFetch));

                if (strArgArg.GetCoalaEnDevFrm())
                {
                    ClassesDAO.CopyLibraries.logErreur("SQL", szQryArg);
                }
            }
            catch (Exception ex)
            {
                string szConnectionString = ClassesDAO.LibraryBdd.szRenvChaineConnectionForErreurLog(ArgumentsDAO.strArg, strArgArg.strTbaSql.strSqlSvrTer, strArgArg.strTbaSql.cnnSqlServer.ConnectionString);

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szQryArg, szConnectionString, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// The caller chooses the ADODB connection, so nothing here checks that it is open. The
        /// optional exit and dialog settings are passed to the error report.
        /// </summary>
        public void OpenRecordSetADODBWithCnnArg(StruArg strArgArg, Recordset rcdADODBDestArg, string szQryArg, Connection cnnArg, EnumEndPrgException enumEndPrgExceptionArg = EnumEndPrgException.No, EnumAffDialogException enumAffDialogExceptionArg = EnumAffDialogException.No)
        {
            try
            {
                rcdADODBDestArg.Open(szQryArg, cnnArg, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockOptimistic, lADODBExecuteOptionEnum(ExecuteOptionEnum.adAsyncFetch));

                if (strArgArg.GetCoalaEnDevFrm())
                {
                    ClassesDAO.CopyLibraries.logErreur("SQL", szQryArg);
                }
            }
            catch (Exception ex)
            {
                // Error text combines the main server's trusted-connection setting with the given
                // connection's own string.
                string szConnectionString = ClassesDAO.LibraryBdd.szRenvChaineConnectionForErreurLog(ArgumentsDAO.strArg, strArgArg.strTbaSql.strSqlSvr, cnnArg.ConnectionString);

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szQryArg, szConnectionString, EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);

            }
        }

        /// <summary>
        /// bExecuteRequeteSqlSvrADO
        /// </summary>
        /// <param name="szReqSqlArg"></param>
        /// <param name="strTbaSqlArg"></param>
        /// <param name="enumWithArgLineCmdeArg"></param>
        /// <param name="enumAffDialogExceptionArg"></param>
        /// <param name="enumEndPrgExceptionArg"></param>
        /// <param name="enumAffButtonContinueQuitArg"></param>
        /// <returns></returns>
        public bool bExecuteRequeteSqlSvrADO(string szReqSqlArg, StruTbaSql strTbaSqlArg, EnumWithArgLineCmde enumWithArgLineCmdeArg, EnumAffDialogException enumAffDialogExceptionArg, EnumEndPrgException enumEndPrgExceptionArg, EnumAffButtonContinueQuit enumAffButtonContinueQuitArg)
        {
            // This returns false when Execute throws. The error report gets the eight-argument
            // form that also carries enumAffButtonContinueQuitArg.
            bool bExecuteRequetestatus = true;

            try
            {
                object lNoEnregArg;

                // The statement runs on strTbaSqlArg.cnnSqlServer, which must already be open.
                strTbaSqlArg.cnnSqlServer.Execute(szReqSqlArg, out lNoEnregArg);

                if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
                {
                    ClassesDAO.CopyLibraries.logErreur("SQL", szReqSqlArg);
                }
            }
            catch (Exception ex)
            {
                bExecuteRequetestatus = false;

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bExecuteRequeteSqlSvrADO", szReqSqlArg, enumWithArgLineCmdeArg, enumEndPrgExceptionArg, enumAffButtonContinueQuitArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);
            }

            return bExecuteRequetestatus;
        }

        /// <summary>
        /// The caller chooses the connection. Errors are reported but not returned, and the
        /// command-line option is off in the report.
        /// </summary>
        public void ExecuteRequeteSqlSvrADOWithCnnArg(string szReqSqlArg, Connection cnnArg, EnumAffDialogException enumAffDialogExceptionArg = EnumAffDialogException.No, EnumEndPrgException enumEndPrgExceptionArg = EnumEndPrgException.No)
        {
            try
            {
                object lNoEnreg;

                cnnArg.Execute(szReqSqlArg, out lNoEnreg);

                if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
                {
                    ClassesDAO.CopyLibraries.logErreur("SQL", szReqSqlArg);
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ExecuteRequeteSqlSvrADOWithCnnArg", szReqSqlArg, EnumWithArgLineCmde.No, enumEndPrgExceptionArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// The optional QUOTED_IDENTIFIER switch is sent to the main connection at most once while
        /// b_QUOTED_IDENTIFIER_01 stays true.
        /// </summary>
        public bool ExecuteRequeteSqlSvrADO(string szReqSqlArg, StruTbaSql strTbaSqlArg, EnumAffDialogException enumAffDialogExceptionArg = EnumAffDialogException.No, EnumEndPrgException enumEndPrgExceptionArg = EnumEndPrgException.No, EnumQUOTED_IDENTIFIER enumQUOTED_IDENTIFIER = EnumQUOTED_IDENTIFIER.No)
        {
            try
            {
                object lNoEnreg;

                // The SET statement runs before the caller's statement, so the caller's statement
                // already sees the setting.
                if (enumQUOTED_IDENTIFIER == EnumQUOTED_IDENTIFIER.Yes && !strTbaSqlArg.b_QUOTED_IDENTIFIER_01)
                {
                    strTbaSqlArg.cnnSqlServer.Execute("SET QUOTED_IDENTIFIER ON", out lNoEnreg);
                    strTbaSqlArg.b_QUOTED_IDENTIFIER_01 = true;
                }

                strTbaSqlArg.cnnSqlServer.Execute(szReqSqlArg, out lNoEnreg);

                if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
                {
                    ClassesDAO.CopyLibraries.logErreur("SQL", szReqSqlArg);
                }

                return true;
            }
            catch (Exception ex)
            {
                // The report receives the query text first and the method name second.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szReqSqlArg, "ExecuteRequeteSqlSvrADO", EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }

        /// <summary>
        /// This is the Bis twin of ExecuteRequeteSqlSvrADO, with its own b_QUOTED_IDENTIFIER_Bis
        /// flag and no optional parameters.
        /// </summary>
        public bool ExecuteRequeteSqlSvrADOBis(string szReqSqlArg, StruTbaSql strTbaSqlArg, EnumAffDialogException enumAffDialogExceptionArg, EnumEndPrgException enumEndPrgExceptionArg, EnumQUOTED_IDENTIFIER enumQUOTED_IDENTIFIER)
        {
            try
            {
                object lNoEnreg;

                if (enumQUOTED_IDENTIFIER == EnumQUOTED_IDENTIFIER.Yes && !strTbaSqlArg.b_QUOTED_IDENTIFIER_Bis)
                {
                    strTbaSqlArg.cnnSqlServerBis.Execute("SET QUOTED_IDENTIFIER ON", out lNoEnreg);
                    strTbaSqlArg.b_QUOTED_IDENTIFIER_Bis = true;
                }

                strTbaSqlArg.cnnSqlServerBis.Execute(szReqSqlArg, out lNoEnreg);

                if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
                {
                    ClassesDAO.CopyLibraries.logErreur("SQL", szReqSqlArg);
                }

                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szReqSqlArg, "ExecuteRequeteSqlSvrADOBis", EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }

        /// <summary>
        /// This is the Ter twin, with its own b_QUOTED_IDENTIFIER_Ter flag.
        /// </summary>
        public bool ExecuteRequeteSqlSvrADOTer(string szReqSqlArg, StruTbaSql strTbaSqlArg, EnumAffDialogException enumAffDialogExceptionArg, EnumEndPrgException enumEndPrgExceptionArg, EnumQUOTED_IDENTIFIER enumQUOTED_IDENTIFIER)
        {
            try
            {
                object lNoEnreg;

                if (enumQUOTED_IDENTIFIER == EnumQUOTED_IDENTIFIER.Yes && !strTbaSqlArg.b_QUOTED_IDENTIFIER_Ter)
                {
                    strTbaSqlArg.cnnSqlServerTer.Execute("SET QUOTED_IDENTIFIER ON", out lNoEnreg);
                    strTbaSqlArg.b_QUOTED_IDENTIFIER_Ter = true;
                }

                strTbaSqlArg.cnnSqlServerTer.Execute(szReqSqlArg, out lNoEnreg);

                if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
                {
                    ClassesDAO.CopyLibraries.logErreur("SQL", szReqSqlArg);
                }

                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szReqSqlArg, "ExecuteRequeteSqlSvrADOTer", EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);

                return false;
            }
        }

        public double? vlfNullValueDbADODB(Recordset rcdADODBArg, string szNameFieldArg)
        {
            double? lfValeur;

            if (bTesteIsNullDbADODB(rcdADODBArg, szNameFieldArg))
            {
                lfValeur = null;
            }
            else
            {
                lfValeur = System.Convert.ToDouble(rcdADODBArg.Fields[szNameFieldArg].Value);
            }

            return lfValeur;
        }

        /// <summary>
        /// DBNull gives null. Otherwise the ADO field type selects how the boxed value becomes an
        /// int.
        /// </summary>
        public int? vlNullValueDbADODB(Recordset rcdADODBArg, string szNameFieldArg)
        {
            int? lValeur;

            if (bTesteIsNullDbADODB(rcdADODBArg, szNameFieldArg))
            {
                lValeur = null;
            }
            else
            {
                Field fldRecordChamp = rcdADODBArg.Fields[szNameFieldArg];

                switch (fldRecordChamp.Type)
                {
                    // A boxed short cannot be unboxed straight to int?, so it is converted to
                    // Int16 first and then widened, for example 7 stays 7.
                    case DataTypeEnum.adSmallInt:
                        {
                            Int16 vaIntChampNull;
                            vaIntChampNull = System.Convert.ToInt16(fldRecordChamp.Value);
                            lValeur = vaIntChampNull;
                            break;
                        }
                    case DataTypeEnum.adInteger:
                        {
                            // Unboxing with (int?) works only when the boxed value is exactly an
                            // int, which is what an adInteger field such as Count(*) delivers.
                            lValeur = (int?)fldRecordChamp.Value;
                            break;
                        }
                    // A tinyint arrives as a byte and is converted before widening, so 255 returns
                    // 255.
                    case DataTypeEnum.adUnsignedTinyInt:
                        {
                            byte bytChampNull;
                            bytChampNull = System.Convert.ToByte(fldRecordChamp.Value);
                            lValeur = bytChampNull;
                            break;
                        }
                    default:
                        {
                            // The fallback unboxes too, so a field of any other type (bigint,
                            // decimal, text) raises InvalidCastException here.
                            lValeur = (int?)fldRecordChamp.Value;
                            break;
                        }
                }
            }

            return lValeur;
        }

        /// <summary>
        /// This maps each listed DAO field type to a literal code from 1 to 23, with 13 and 14 not
        /// produced. For example dbText gives 10, and any unlisted type gives -1.
        /// </summary>
        public Int16 iRenvTypeFieldDAO(DAO.DataTypeEnum enumArg)
        {
            Int16 vaIntType;

            switch (enumArg)
            {
                case DAO.DataTypeEnum.dbBoolean: vaIntType = 1; break;
                case DAO.DataTypeEnum.dbByte: vaIntType = 2; break;
                case DAO.DataTypeEnum.dbInteger: vaIntType = 3; break;
                case DAO.DataTypeEnum.dbLong: vaIntType = 4; break;
                case DAO.DataTypeEnum.dbCurrency: vaIntType = 5; break;
                case DAO.DataTypeEnum.dbSingle: vaIntType = 6; break;
                case DAO.DataTypeEnum.dbDouble: vaIntType = 7; break;
                case DAO.DataTypeEnum.dbDate: vaIntType = 8; break;
                case DAO.DataTypeEnum.dbBinary: vaIntType = 9; break;
                case DAO.DataTypeEnum.dbText: vaIntType = 10; break;
                case DAO.DataTypeEnum.dbLongBinary: vaIntType = 11; break;
                case DAO.DataTypeEnum.dbMemo: vaIntType = 12; break;
                case DAO.DataTypeEnum.dbGUID: vaIntType = 15; break;
                case DAO.DataTypeEnum.dbBigInt: vaIntType = 16; break;
                case DAO.DataTypeEnum.dbVarBinary: vaIntType = 17; break;
                case DAO.DataTypeEnum.dbChar: vaIntType = 18; break;
                case DAO.DataTypeEnum.dbNumeric: vaIntType = 19; break;
                case DAO.DataTypeEnum.dbDecimal: vaIntType = 20; break;
                case DAO.DataTypeEnum.dbFloat: vaIntType = 21; break;
                case DAO.DataTypeEnum.dbTime: vaIntType = 22; break;
                case DAO.DataTypeEnum.dbTimeStamp: vaIntType = 23; break;
                default: vaIntType = -1; break;
            }

            return vaIntType;
        }

        public bool? vbNullValueDbADODB(Recordset rcdADODBArg, string szNameFieldArg)
        {
            bool? bValeur;

            if (bTesteIsNullDbADODB(rcdADODBArg, szNameFieldArg))
            {
                bValeur = null;
            }
            else
            {
                // Unboxing requires the field value to be a boxed bool; any other stored type
                // throws InvalidCastException.
                bValeur = (bool?)rcdADODBArg.Fields[szNameFieldArg].Value;
            }

            return bValeur;
        }

        public DateTime? vDateNullValueDbADODB(Recordset rcdADODBArg, string szNameFieldArg)
        {
            DateTime? dValeur;

            if (bTesteIsNullDbADODB(rcdADODBArg, szNameFieldArg))
            {
                dValeur = null;
            }
            else
            {
                // Unboxing requires a boxed DateTime, which ADO delivers for date fields; other
                // stored types throw.
                dValeur = (DateTime?)rcdADODBArg.Fields[szNameFieldArg].Value;
            }

            return dValeur;
        }

        #endregion

        #region RechIfNull

        /// <summary>
        /// bTesteIsNullDb
        /// </summary>
        /// <param name="objValeurArg"></param>
        /// <returns></returns>
        public bool bTesteIsNullDb(object objValeurArg)
        {
            // This is true only for DBNull.Value; a plain null reference returns false.
            return Microsoft.VisualBasic.Information.IsDBNull(objValeurArg);
        }

        /// <summary>
        /// bTesteIsNull
        /// </summary>
        /// <param name="objValeurArg"></param>
        /// <returns></returns>
        public bool bTesteIsNull(object objValeurArg)
        {
            // A nullable value without a value boxes to null, so an empty int? or DateTime? passed
            // here returns true. The rupture code uses it that way.
            if (objValeurArg == null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// bTesteIsNullDbADODB
        /// </summary>
        /// <param name="rcdADODBArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <returns></returns>
        public bool bTesteIsNullDbADODB(Recordset rcdADODBArg, string szNameFieldArg)
        {
            // The field is looked up by name, and a missing name throws; the result is the test
            // every ADODB getter uses.
            return Microsoft.VisualBasic.Information.IsDBNull(rcdADODBArg.Fields[szNameFieldArg].Value);
        }

        /// <summary>
        /// objNullDb
        /// </summary>
        /// <returns></returns>
        public object objNullDb()
        {
            // This supplies DBNull.Value, the value the ADODB setters write to clear a field.
            return DBNull.Value;
        }

        /// <summary>
        /// vszNullValueDbADODB
        /// </summary>
        /// <param name="rcdADODBArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <returns></returns>
        public string vszNullValueDbADODB(Recordset rcdADODBArg, string szNameFieldArg)
        {
            string szValeur;

            if (bTesteIsNullDbADODB(rcdADODBArg, szNameFieldArg))
            {
                szValeur = null;
            }
            else
            {
                // Convert.ToString turns any stored type into text using the current culture, so a
                // number field also comes back as a string.
                szValeur = System.Convert.ToString(rcdADODBArg.Fields[szNameFieldArg].Value);
            }

            return szValeur;
        }
        /// <summary>
        /// vszNullValueDbADODBTraiterNull
        /// </summary>
        /// <param name="rcdADODBArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <returns></returns>
        public string vszNullValueDbADODBTraiterNull(Recordset rcdADODBArg, string szNameFieldArg)
        {
            string szValeur;

            // The plain getter runs first; the result is then checked once more against the
            // literal below.
            szValeur = vszNullValueDbADODB(rcdADODBArg, szNameFieldArg);

            // Whatever CopyLibrary.szNullVide returns for the value is compared with the exact
            // text "Null". On a match the method returns null, so a field whose text is "Null"
            // reads as missing.
            if (ClassesDAO.CopyLibrary.szNullVide(szValeur) == "Null")
            {
                szValeur = null;
            }

            return szValeur;
        }

        #endregion

        #region SetValueADODB

        /// <summary>
        /// SetDbValueStringToFieldADODB
        /// </summary>
        /// <param name="rcdADODBArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <param name="vszChaineArg"></param>
        public void SetDbValueStringToFieldADODB(Recordset rcdADODBArg, string szNameFieldArg, string vszChaineArg)
        {
            // When CopyLibrary.bTesteIsNull reports the argument as null, DBNull is written; any
            // other string, empty included, is written as it is.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vszChaineArg))
            {
                rcdADODBArg.Fields[szNameFieldArg].Value = objNullDb();
            }
            else
            {
                rcdADODBArg.Fields[szNameFieldArg].Value = vszChaineArg;
            }
        }
        /// <summary>
        /// SetDbValueStringUniqueIdentifierToFieldADODB
        /// </summary>
        /// <param name="rcdADODBArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <param name="vszChaineArg"></param>
        public void SetDbValueStringUniqueIdentifierToFieldADODB(Recordset rcdADODBArg, string szNameFieldArg, string vszChaineArg)
        {
            // There are three outcomes: a null value writes DBNull, empty or whitespace text also
            // writes DBNull, and any other text is reformatted by
            // CopyLibrary.szRenvGuidWithAccoladesAndSetLower before being written.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vszChaineArg))
            {
                rcdADODBArg.Fields[szNameFieldArg].Value = objNullDb();
            }
            else if (!string.IsNullOrWhiteSpace(vszChaineArg))
            {
                string szValeurField = ClassesDAO.CopyLibrary.szRenvGuidWithAccoladesAndSetLower(vszChaineArg);

                rcdADODBArg.Fields[szNameFieldArg].Value = szValeurField;
            }
            else
            {
                // Blank text would not convert to a uniqueidentifier, so it is stored as DBNull
                // instead.
                rcdADODBArg.Fields[szNameFieldArg].Value = objNullDb();
            }
        }
        /// <summary>
        /// SetDbValueDoubleToFieldADODB
        /// </summary>
        /// <param name="rcdADODBArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <param name="vlfNbreArg"></param>
        public void SetDbValueDoubleToFieldADODB(Recordset rcdADODBArg, string szNameFieldArg, double? vlfNbreArg)
        {
            // The double? is boxed for CopyLibrary.bTesteIsNull; an empty one boxes to null and
            // the field is cleared.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vlfNbreArg))
            {
                rcdADODBArg.Fields[szNameFieldArg].Value = objNullDb();
            }
            else
            {
                rcdADODBArg.Fields[szNameFieldArg].Value = vlfNbreArg;
            }
        }
        /// <summary>
        /// SetDbValueIntegerToFieldADODB
        /// </summary>
        /// <param name="rcdADODBArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <param name="vlNbreArg"></param>
        public void SetDbValueIntegerToFieldADODB(Recordset rcdADODBArg, string szNameFieldArg, int? vlNbreArg)
        {
            // The int? follows the same rule: no value clears the field, otherwise the integer is
            // written.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vlNbreArg))
            {
                rcdADODBArg.Fields[szNameFieldArg].Value = objNullDb();
            }
            else
            {
                rcdADODBArg.Fields[szNameFieldArg].Value = vlNbreArg;
            }
        }
        /// <summary>
        /// SetDbValueDateTimeToFieldADODB
        /// </summary>
        /// <param name="rcdADODBArg"></param>
        /// <param name="szNameFieldArg"></param>
        /// <param name="vDateArg"></param>
        public void SetDbValueDateTimeToFieldADODB(Recordset rcdADODBArg, string szNameFieldArg, DateTime? vDateArg)
        {
            // The DateTime? follows the same rule. AjoutEnregErreurADOWithRecordSet passes
            // DateTime.Now through here.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
            {
                rcdADODBArg.Fields[szNameFieldArg].Value = objNullDb();
            }
            else
            {
                rcdADODBArg.Fields[szNameFieldArg].Value = vDateArg;
            }
        }

        #endregion

        #region RecordSetRcdDest

        /// <summary>
        /// CloseRecordSetRcdDest
        /// </summary>
        /// <param name="strRcdDestArg"></param>
        /// <param name="strArgArg"></param>
        public void CloseRecordSetRcdDest(StruRcdDest strRcdDestArg, StruArg strArgArg)
        {
            try
            {
                // Closing is guarded by bOpenRcdDest, so a second call does nothing; the strArgArg
                // parameter is not read here.
                if (strRcdDestArg.bOpenRcdDest)
                {
                    strRcdDestArg.rcdDest.Close();
                    strRcdDestArg.bOpenRcdDest = false;
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CloseRecordSetRcdDest", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// CloseOpenRecordSetRcdDest
        /// </summary>
        /// <param name="strRcdDestArg"></param>
        /// <param name="strArgArg"></param>
        public void CloseOpenRecordSetRcdDest(StruRcdDest strRcdDestArg, StruArg strArgArg)
        {
            try
            {
                // The close runs first so that rcdDest can be opened again on the same object.
                CloseRecordSetRcdDest(strRcdDestArg, strArgArg);
                // szQry is run again on the main connection, so that connection must still be
                // open.
                OpenRecordSetADODB(strRcdDestArg.rcdDest, strRcdDestArg.szQry, strArgArg);
                strRcdDestArg.bOpenRcdDest = true;
                // The counter restarts because the reopened recordset holds no rows added since.
                strRcdDestArg.lCpteurRcdDest = 0;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CloseOpenRecordSetRcdDest", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// UpdateAfterAddNewRecordSetRcdDest
        /// </summary>
        /// <param name="strRcdDestArg"></param>
        /// <param name="strArgArg"></param>
        public void UpdateAfterAddNewRecordSetRcdDest(StruRcdDest strRcdDestArg, StruArg strArgArg)
        {
            try
            {
                // This saves the row begun by AddNewRecordSetRcdDest, after the caller has filled
                // its fields through the SetDbValue*ADODB methods.
                strRcdDestArg.rcdDest.Update(Type.Missing, Type.Missing);
                strRcdDestArg.lCpteurRcdDest = strRcdDestArg.lCpteurRcdDest + 1;
                // Once more than lCpteurRcdDestMaxi rows have been saved, the recordset is closed
                // and reopened. With a maximum of 500, the 501st Update triggers the reopen and
                // the counter goes back to 0.
                if (strRcdDestArg.lCpteurRcdDest > strRcdDestArg.lCpteurRcdDestMaxi)
                {
                    CloseOpenRecordSetRcdDest(strRcdDestArg, strArgArg);
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "UpdateAfterAddNewRecordSetRcdDest", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// AddNewRecordSetRcdDest
        /// </summary>
        /// <param name="strRcdDestArg"></param>
        /// <param name="strArgArg"></param>
        public void AddNewRecordSetRcdDest(StruRcdDest strRcdDestArg, StruArg strArgArg)
        {
            try
            {
                // Type.Missing for both arguments starts an empty new row; nothing is sent to the
                // server until Update.
                strRcdDestArg.rcdDest.AddNew(Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddNewRecordSetRcdDest", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// bRechFieldInRecordsetADODB
        /// </summary>
        /// <param name="rcdADODBArg"></param>
        /// <param name="szFieldNameArg"></param>
        /// <returns></returns>
        public bool bRechFieldInRecordsetADODB(Recordset rcdADODBArg, string szFieldNameArg)
        {
            bool bTrouveFieldRecordset = false;

            // The scan visits every field with no early exit, and an empty Fields collection gives
            // false.
            foreach (Field fld in rcdADODBArg.Fields)
            {
                // Strings.UCase on both sides makes the match case-insensitive, so "CliNom" finds
                // a field named "CLINOM".
                if (Strings.UCase(fld.Name) == Strings.UCase(szFieldNameArg))
                {
                    bTrouveFieldRecordset = true;
                }
            }

            return bTrouveFieldRecordset;
        }

        #endregion


        #region EventBaseTempsMdbCmi

        /// <summary>
        /// OpenBaseGiTempsMdbCmi
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        public void OpenBaseGiTempsMdbCmi(StruXmlReadCmi strXmlReadCmiArg)
        {
            string szChaine = string.Empty;

            try
            {
                if (!strXmlReadCmiArg.bBddOpenGiTempsMdbADO)
                {
                    // The flag is set after Open. If Open fails, the flag stays false.
                    szChaine = "Access : " + ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.vszPathNameBddMdbSvr);
                    // The Jet 4.0 OLE DB provider exists only for 32-bit processes. The file path
                    // goes straight into the connection text, and the label for the error log is
                    // built before this call so it is available if the open fails.
                    strXmlReadCmiArg.cnnMdbXml.Open("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strXmlReadCmiArg.vszPathNameBddMdbSvr + ";", "", "", -1);

                    strXmlReadCmiArg.bBddOpenGiTempsMdbADO = true;
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "OpenBaseGiTempsMdbCmi", szChaine, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// CloseBaseGiTempsMdbCmi
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        public void CloseBaseGiTempsMdbCmi(StruXmlReadCmi strXmlReadCmiArg)
        {
            if (strXmlReadCmiArg.bBddOpenGiTempsMdbADO)
            {
                // The connection is closed only when the flag says it is open, and the flag is
                // cleared afterwards.
                strXmlReadCmiArg.cnnMdbXml.Close();
                strXmlReadCmiArg.bBddOpenGiTempsMdbADO = false;
            }
        }

        /// <summary>
        /// ExecuteRequeteDAOWithStruTravBdd
        /// </summary>
        /// <param name="strTravBddArg"></param>
        /// <param name="szQryArg"></param>
        public void ExecuteRequeteDAOWithStruTravBdd(StruTravBdd strTravBddArg, string szQryArg)
        {
            // No try block surrounds this call, so a DAO error from Execute goes straight to the
            // caller. The base must already be open in strOpenGiTempsMdbDAO.bddGiTempsMdb.
            strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.Execute(szQryArg);
        
            // The GetCoalaEnDevFrm flag read here is the one on strTravBddArg.strArg, not
            // ArgumentsDAO.
            if (strTravBddArg.strArg.GetCoalaEnDevFrm())
            {
                ClassesDAO.CopyLibraries.logErreur("ExecuteRequeteDAOWithStruTravBdd", szQryArg);
            }
        }

        /// <summary>
        /// bRechTableInMdbWithStruTravBdd
        /// </summary>
        /// <param name="strTravBddArg"></param>
        /// <param name="szTableRechArg"></param>
        /// <returns></returns>
        public bool bRechTableInMdbWithStruTravBdd(StruTravBdd strTravBddArg, string szTableRechArg)
        {
            int i;
            bool bTrouveTableBdd = false;

            // The loop has no early exit. Each TableDef is stored in dsTableClient as it is
            // visited, so after the call that field holds the last TableDef of the collection,
            // whatever the result.
            for (i = 0; i < strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.TableDefs.Count; i++)
            {
                strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient = strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.TableDefs[i];

                // The comparison is case-insensitive through Strings.UCase.
                if (Strings.UCase(szTableRechArg) == Strings.UCase(strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.Name))
                {
                    bTrouveTableBdd = true;
                }
            }

            return bTrouveTableBdd;
        }

        /// <summary>
        /// bRechFieldOnTableMdbWithStruTravBdd
        /// </summary>
        /// <param name="strTravBddArg"></param>
        /// <returns></returns>
        public bool bRechFieldOnTableMdbWithStruTravBdd(StruTravBdd strTravBddArg)
        {
            int i;
            bool bTrouveTableBdd = false;

            for (i = 0; i < strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.TableDefs.Count; i++)
            {
                strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient = strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.TableDefs[i];

                // The && operator calls bRechFieldBddClient only when the names match, and at that
                // moment dsTableClient holds the matching TableDef. That is the only reason the
                // field search looks at the right table.
                if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strTravBddArg.vszTableName)) == Strings.UCase(strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.Name)
                    && bRechFieldBddClient(strTravBddArg))
                {
                    bTrouveTableBdd = true;
                }
            }

            return bTrouveTableBdd;
        }

        /// <summary>
        /// bRechFieldBddClient
        /// </summary>
        /// <param name="strTravBddArg"></param>
        /// <returns></returns>
        public bool bRechFieldBddClient(StruTravBdd strTravBddArg)
        {
            int i;
            DAO.Field fldChampCl;
            bool bTrouveChampBdd = false;

            // The search runs over whatever TableDef dsTableClient currently holds, so a
            // standalone call depends on a table having been stored there first. Field names are
            // compared case-insensitively.
            for (i = 0; i < strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.Fields.Count; i++)
            {
                fldChampCl = strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.Fields[i];
                if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strTravBddArg.vszFieldName)) == Strings.UCase(fldChampCl.Name))
                {
                    bTrouveChampBdd = true;
                }
            }

            return bTrouveChampBdd;
        }

        #endregion

        #region Oledb

        /// <summary>
        /// When CopyLibrary.bTesteIsNull reports no path, the main SQL Server is used with
        /// TrustedConnectionOrUserId authentication; otherwise the named Access file is opened
        /// through Jet.
        /// </summary>
        private string GetConnectionStringForOleDbRechTable(StruArg strArgArg, string vszPathBaseNameMdbArg)
        {
            string szConnectionString;

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vszPathBaseNameMdbArg))
            {
                szConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + vszPathBaseNameMdbArg;
            }
            else
            {
                szConnectionString = GetSqlOldbConnectionString(strArgArg, strArgArg.strTbaSql.strSqlSvr, (int)EnumTypeConnectionSql.TrustedConnectionOrUserId);
            }

            return szConnectionString;
        }

        /// <summary>
        /// GetSchemaTableOleDb
        /// </summary>
        /// <returns></returns>
        private DataTable GetSchemaTableOleDb(StruArg strArgArg, string vszPathBaseNameMdbArg)
        {
            DataTable tablDataTable = null;

            try
            {
                // The using block closes and disposes the connection, while the DataTable it
                // returned stays usable afterwards.
                using (var cnnOleDb = new OleDbConnection(GetConnectionStringForOleDbRechTable(strArgArg, vszPathBaseNameMdbArg)))
                {
                    cnnOleDb.Open();
                    // The four restrictions are catalog, schema, table name and table type. Only
                    // the type is set, so views and system tables are left out.
                    tablDataTable = cnnOleDb.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                }
            }
            catch (Exception ex)
            {
                // On failure the error is reported and null is returned, which the caller treats
                // as table not found.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "GetSchemaTableOleDb", vszPathBaseNameMdbArg);
            }

            return tablDataTable;
        }

        /// <summary>
        /// bRechTableExisteWithOleDb
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="vszPathBaseNameMdbArg"></param>
        /// <param name="vszTableNameArg"></param>
        /// <returns></returns>
        private bool bRechTableExistsWithOleDb(StruArg strArgArg, string vszPathBaseNameMdbArg, string vszTableNameArg)
        {
            DataTable tablDataTable;
            bool bTableExistsStatus = false;

            try
            {
                tablDataTable = GetSchemaTableOleDb(strArgArg, vszPathBaseNameMdbArg);
                if (tablDataTable != null)
                {
                    // Rows are checked from last to first with no early exit. A null table name
                    // throws inside the try block and ends up as false.
                    for (int i = tablDataTable.Rows.Count - 1; (i >= 0); i--)
                    {
                        DataRow drow = tablDataTable.Rows[i];
                        // TABLE_TYPE is checked again on each row, and names are compared
                        // upper-cased, so "client" matches "CLIENT".
                        if (drow["TABLE_TYPE"].ToString() == "TABLE" && drow["TABLE_NAME"].ToString().ToUpper() == vszTableNameArg.ToUpper())
                        {
                            bTableExistsStatus = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRechTableExisteWithOleDb", vszPathBaseNameMdbArg + "/" + vszTableNameArg);
            }

            return bTableExistsStatus;
        }

        /// <summary>
        /// bRechTableExistsWithOleDbDialogBox
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="szTableNameArg"></param>
        /// <param name="bMessArg"></param>
        /// <param name="vszPathBaseNameMdbArg"></param>
        /// <returns></returns>
        public bool bRechTableExistsWithOleDbDialogBox(StruArg strArgArg, string szTableNameArg, bool bMessArg, string vszPathBaseNameMdbArg)
        {
            bool bTableExistsStatus;
            string szMess;
            string szConnString = "";

            bTableExistsStatus = false;

            try
            {
                // szConnString is used only to label an error report, not to connect.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(vszPathBaseNameMdbArg))
                {
                    szConnString = "Base " + vszPathBaseNameMdbArg + "/" + szTableNameArg;
                }
                else
                {
                    szConnString = "Sql Server";
                }

                bTableExistsStatus = bRechTableExistsWithOleDb(strArgArg, vszPathBaseNameMdbArg, szTableNameArg);

                if (!bTableExistsStatus)
                {
                    if (bMessArg)
                    {
                        // For a missing table "Client" on SQL Server the text becomes "La table
                        // Client n'existe pas dans la base" followed by a line break and "Sql
                        // Server."; for an Access base, the file path replaces "Sql Server.".
                        szMess = "La table " + ClassesDAO.CopyLibrary.szNullVide(szTableNameArg) + Strings.Space(1) + "n'existe pas dans la base\r\n";

                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(vszPathBaseNameMdbArg))
                        {
                            szMess = szMess + ClassesDAO.CopyLibrary.szNullVide(vszPathBaseNameMdbArg);
                        }
                        else
                        {
                            szMess = szMess + "Sql Server.";
                        }

                        // The dialog appears only when the table is missing and bMessArg is true;
                        // a lookup failure reports through the catch block instead.
                        ClassesDAO.CopyLibrary.DialogMess(true, szMess);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRechTableWithOleDbDialogBox", szConnString);
            }

            return bTableExistsStatus;
        }

        #endregion

        #region SqlServer

        public string szRechPathFileNameBaseSqlGI(StruArg strArgArg)
        {
            string szBddNameAct = strArgArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;

            // The configured base name is the one looked up.
            return szRechPathFileNameBaseSqlGIWithBase(ref strArgArg, szBddNameAct);
        }

        /// <summary>
        /// This opens the main connection on master, reads the filename column of sysdatabases for
        /// the given base, and closes the connection again. An empty string means no row or an
        /// error.
        /// </summary>
        public string szRechPathFileNameBaseSqlGIWithBase(ref StruArg strArgArg, string szDataBaseNameArg)
        {
            string szQry;
            Recordset rcdRecordSetLocalADO = new Recordset();
            szQry = string.Empty;
            string szPathFileNameBaseGi = "";

            try
            {
                //Etablir la connexion avec la base maitre Sql Server
                OuvrirBaseSqlServerADO(strArgArg, (int)EnumTypeConnectionSql.UserId, EnumBaseOpened.BaseMaster, EnumAffDialogException.No, EnumEndPrgException.No);

                szQry = "SELECT filename, cmptlevel FROM sysdatabases WHERE name = ";
                szQry += ClassesDAO.Library.szRenvChaineSQL(szDataBaseNameArg);

                // If the main connection was already open, Ouvrir did nothing, and this query runs
                // on whatever base that connection uses.
                OpenRecordSetADODB(rcdRecordSetLocalADO, szQry, strArgArg);

                if (rcdRecordSetLocalADO.RecordCount > 0)
                {
                    rcdRecordSetLocalADO.MoveFirst();
                    // The value is read as "FileName" although the query selects filename; ADO
                    // matches field names without regard to case.
                    szPathFileNameBaseGi = ClassesDAO.CopyLibrary.szNullVide(vszNullValueDbADODB(rcdRecordSetLocalADO, "FileName"));
                }
                // The local recordset is closed before the connection, so the connection has no
                // open recordset left when it closes.
                CloseNothingRecordSetADO(rcdRecordSetLocalADO);

                //Fermeture base maitre Sql Server
                CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            catch (Exception ex)
            {
                szPathFileNameBaseGi = "";

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "szRechPathFileNameBaseSqlGIWithBase", szQry);
            }

            return szPathFileNameBaseGi;
        }

        public bool bTesterBaseGIExisteOnSqlServerADODB(StruArg strArgArg)
        {
            string vszPathFileNameBaseGiArg;
            bool bBaseGIExisteOnSqlServerADODBStatus;

            // Behind this call lies a whole open-query-close cycle on the main connection.
            vszPathFileNameBaseGiArg = szRechPathFileNameBaseSqlGI(strArgArg);

            // Any non-empty file path counts as the base existing, since the path comes from its
            // sysdatabases row.
            if (vszPathFileNameBaseGiArg != "")
            {
                bBaseGIExisteOnSqlServerADODBStatus = true;
            }
            else
            {
                bBaseGIExisteOnSqlServerADODBStatus = false;
            }

            return bBaseGIExisteOnSqlServerADODBStatus;
        }

        /// <summary>
        /// bRechFieldIsUniqueIdentifierSqlServerDatabaseGI
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="szTableNameArg"></param>
        /// <param name="szFieldNameArg"></param>
        /// <returns></returns>
        public bool bRechFieldIsUniqueIdentifierSqlServerDatabaseGI(ref StruArg strArgArg, string szTableNameArg, string szFieldNameArg)
        {
            string szQry;
            Recordset rcdRecordSetLocalADO = new Recordset();
            bool bRechFieldIsUniqueIdentifierSqlServerDatabaseGIStatus = false;

            szQry = string.Empty;

            try
            {
                // The existence check opens and closes the main connection itself; the lookup
                // below then reopens it on the configured base.
                if (bTesterBaseGIExisteOnSqlServerADODB(strArgArg))
                {
                    OuvrirBaseSqlServerADO(strArgArg, (int)EnumTypeConnectionSql.TrustedConnectionOrUserId, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                    szQry = "Select Count(*) As Nbre01 From INFORMATION_SCHEMA.COLUMNS";
                    szQry = szQry + Strings.Space(1) + "Where" + Strings.Space(1);
                    szQry = szQry + "TABLE_NAME = " + ClassesDAO.Library.szRenvChaineSQL(szTableNameArg);
                    szQry = szQry + " And COLUMN_NAME = " + ClassesDAO.Library.szRenvChaineSQL(szFieldNameArg);
                    // All three filters must match, so the count is 0 unless the column exists and
                    // is typed uniqueidentifier.
                    szQry = szQry + " And DATA_TYPE = " + ClassesDAO.Library.szRenvChaineSQL("uniqueidentifier");

                    OpenRecordSetADODB(rcdRecordSetLocalADO, szQry, strArgArg);

                    if (rcdRecordSetLocalADO.RecordCount > 0)
                    {
                        // CopyLibrary.lNullZero turns a null count into a number before the
                        // comparison; any count above 0 means found.
                        if (ClassesDAO.CopyLibrary.lNullZero(vlNullValueDbADODB(rcdRecordSetLocalADO, "Nbre01")) > 0)
                        {
                            bRechFieldIsUniqueIdentifierSqlServerDatabaseGIStatus = true;
                        }
                    }

                    CloseNothingRecordSetADO(rcdRecordSetLocalADO);
                }

                // The close runs even when the base was not found, and it respects
                // bNoCloseDatabaseSqlServerOnClose.
                CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            catch (Exception ex)
            {
                bRechFieldIsUniqueIdentifierSqlServerDatabaseGIStatus = false;

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRechFieldIsUniqueIdentifierSqlServerDatabaseGI", szQry);
            }

            return bRechFieldIsUniqueIdentifierSqlServerDatabaseGIStatus;
        }

        /// <summary>
        /// bRechStoredProcedureInSqlServerDatabaseGI
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="szStoredProcedureNameArg"></param>
        public bool bRechStoredProcedureInSqlServerDatabaseGI(ref StruArg strArgArg, string szStoredProcedureNameArg)
        {
            string szQry;
            Recordset rcdRecordSetLocalADO = new Recordset();
            bool bStoredProcedureExistInSqlServerDatabaseGIStatus = false;

            szQry = string.Empty;

            try
            {
                if (bTesterBaseGIExisteOnSqlServerADODB(strArgArg))
                {
                    OuvrirBaseSqlServerADO(strArgArg, (int)EnumTypeConnectionSql.TrustedConnectionOrUserId, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                    szQry = "Select Count(*) As Nbre01 From dbo.sysobjects where id = object_id(N'[dbo].[";
                    // Single quotes in the name are doubled so the name stays inside the N'...'
                    // literal, and null becomes an empty name. OBJECTPROPERTY IsProcedure = 1
                    // counts only stored procedures.
                    szQry = szQry + (szStoredProcedureNameArg ?? "").Replace("'", "''") + "]') and OBJECTPROPERTY(id, N'IsProcedure') = 1";

                    OpenRecordSetADODB(rcdRecordSetLocalADO, szQry, strArgArg);

                    if (rcdRecordSetLocalADO.RecordCount > 0)
                    {
                        if (ClassesDAO.CopyLibrary.lNullZero(vlNullValueDbADODB(rcdRecordSetLocalADO, "Nbre01")) > 0)
                        {
                            bStoredProcedureExistInSqlServerDatabaseGIStatus = true;
                        }
                    }

                    CloseNothingRecordSetADO(rcdRecordSetLocalADO);
                }

                CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            catch (Exception ex)
            {
                bStoredProcedureExistInSqlServerDatabaseGIStatus = false;

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRechStoredProcedureInSqlServerDatabaseGI", szQry);
            }

            return bStoredProcedureExistInSqlServerDatabaseGIStatus;
        }

        /// <summary>
        /// All five outputs are reset together, so a failed or unknown version leaves zeros and
        /// empty names rather than values from an earlier call.
        /// </summary>
        private void SetToZeroNoVersionSqlServer(ref StruCreateDatabase strCreateDatabaseArg)
        {
            strCreateDatabaseArg.lNoVersionMajorMoteurBaseSqlServer = 0;
            strCreateDatabaseArg.lNoVersionMinorMoteurBaseSqlServer = 0;
            strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer = 0;
            strCreateDatabaseArg.szNomVersionCommercialeSqlServer = "";
            strCreateDatabaseArg.szSubFolderForGiBak = "";
        }

        /// <summary>
        /// This reads SERVERPROPERTY('productversion') on master, parses the major and minor
        /// numbers from it, and maps the major number to an EnumVersionSqlServer value, a display
        /// name and a backup subfolder name.
        /// </summary>
        public void RenvNoVersionBaseSqlServerADODB(ref StruCreateDatabase strCreateDatabaseArg)
        {
            string szQry;
            Recordset rcdRecordSetLocalADO = new Recordset();
            szQry = "SELECT SERVERPROPERTY('productversion') As ProductVersion";

            try
            {
                string szProductVersion = "";
                int iPos;
                string szTmpNum = "";

                // The reset comes first so that every early path, and a missing row, leaves
                // consistent zero values.
                SetToZeroNoVersionSqlServer(ref strCreateDatabaseArg);

                string szMsgErreur = "Erreur. Fonction RenvNoVersionBaseSqlServerADODB : recherche du numero de version ";
                szMsgErreur += "de Sql Server ";
                string szMinorVersion = "";

                //Etablir la connexion avec la base maitre Sql Server
                OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, (int)EnumTypeConnectionSql.UserId, EnumBaseOpened.BaseMaster, EnumAffDialogException.No, EnumEndPrgException.No);

                OpenRecordSetADODB(rcdRecordSetLocalADO, szQry, strCreateDatabaseArg.strArg);

                if (rcdRecordSetLocalADO.RecordCount > 0)
                {
                    rcdRecordSetLocalADO.MoveFirst();
                    szProductVersion = ClassesDAO.CopyLibrary.szNullVide(vszNullValueDbADODB(rcdRecordSetLocalADO, "ProductVersion"));

                    int iLen;

                    // Strings.Len, InStr and Mid are 1-based. For "15.0.4153.1", InStr finds the
                    // first dot at 3, so Mid(s, 1, 2) gives "15".
                    iLen = Strings.Len(szProductVersion);

                    iPos = Strings.InStr(szProductVersion, ".");
                    if (iPos != 0)
                    {
                        szTmpNum = Strings.Mid(szProductVersion, 1, iPos - 1);
                        // Non-numeric text leaves the major number at 0, which later falls to the
                        // default branch and is logged.
                        if (Microsoft.VisualBasic.Information.IsNumeric(szTmpNum))
                        {
                            strCreateDatabaseArg.lNoVersionMajorMoteurBaseSqlServer = System.Convert.ToInt32(szTmpNum);
                        }

                        // This is true only when text follows the first dot. For "15.0.4153.1",
                        // length 11 is greater than 3, so "0.4153.1" is parsed next.
                        if (iLen > iPos)
                        {
                            szMinorVersion = Strings.Mid(szProductVersion, iPos + 1);

                            int iPos2;

                            iLen = Strings.Len(szMinorVersion);

                            // The second dot in "0.4153.1" is at 2, so the minor number is "0". A
                            // version with no second dot leaves the minor number at 0.
                            iPos2 = Strings.InStr(szMinorVersion, ".");
                            if (iPos2 != 0)
                            {
                                szTmpNum = Strings.Mid(szMinorVersion, 1, iPos2 - 1);
                                if (Microsoft.VisualBasic.Information.IsNumeric(szTmpNum))
                                {
                                    strCreateDatabaseArg.lNoVersionMinorMoteurBaseSqlServer = System.Convert.ToInt32(szTmpNum);
                                }
                            }
                        }
                    }
                }
                CloseNothingRecordSetADO(rcdRecordSetLocalADO);

                string szTrace;

                // szTmpNum holds the last piece parsed, so the trace shows the full text, that
                // piece, and the minor number.
                szTrace = string.Format("'{0}' / '{1}' / '{2}'", szProductVersion, szTmpNum, strCreateDatabaseArg.lNoVersionMinorMoteurBaseSqlServer);

                // Major numbers 8 to 16 are mapped. For example, 15 gives Ver2019, and both names
                // hold the text of that enum's integer value.
                switch (strCreateDatabaseArg.lNoVersionMajorMoteurBaseSqlServer)
                {
                    case 8:
                        strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer = (int)EnumVersionSqlServer.Ver2000;
                        strCreateDatabaseArg.szNomVersionCommercialeSqlServer = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                        strCreateDatabaseArg.szSubFolderForGiBak = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                        break;
                    case 9:
                        strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer = (int)EnumVersionSqlServer.Ver2005;
                        strCreateDatabaseArg.szNomVersionCommercialeSqlServer = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                        strCreateDatabaseArg.szSubFolderForGiBak = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                        break;
                    case 10:
                        strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer = (int)EnumVersionSqlServer.Ver2008;
                        // Only major 10 is split by its minor number: minor 0 and minor 50 are
                        // accepted, and any other minor is logged and reset.
                        switch (strCreateDatabaseArg.lNoVersionMinorMoteurBaseSqlServer)
                        {
                            case 0:
                                strCreateDatabaseArg.szNomVersionCommercialeSqlServer = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                                strCreateDatabaseArg.szSubFolderForGiBak = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                                break;
                            case 50:
                                // The display name gets " R2" with a space, while the subfolder
                                // gets "R2" without one, so the two strings differ only there.
                                strCreateDatabaseArg.szNomVersionCommercialeSqlServer = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer) + Strings.Space(1) + "R2";
                                strCreateDatabaseArg.szSubFolderForGiBak = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer) + "R2";
                                break;
                            default:
                                szMsgErreur = szMsgErreur + "2008 impossible " + szTrace + ".";
                                ClassesDAO.CopyLibraries.logErreur(szMsgErreur, "");
                                SetToZeroNoVersionSqlServer(ref strCreateDatabaseArg);
                                break;
                        }
                        break;
                    case 11:
                        strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer = (int)EnumVersionSqlServer.Ver2012;
                        strCreateDatabaseArg.szNomVersionCommercialeSqlServer = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                        strCreateDatabaseArg.szSubFolderForGiBak = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                        break;
                    case 12:
                        strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer = (int)EnumVersionSqlServer.Ver2014;
                        strCreateDatabaseArg.szNomVersionCommercialeSqlServer = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                        strCreateDatabaseArg.szSubFolderForGiBak = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                        break;
                    case 13:
                        strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer = (int)EnumVersionSqlServer.Ver2016;
                        strCreateDatabaseArg.szNomVersionCommercialeSqlServer = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                        strCreateDatabaseArg.szSubFolderForGiBak = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                        break;
                    case 14:
                        strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer = (int)EnumVersionSqlServer.Ver2017;
                        strCreateDatabaseArg.szNomVersionCommercialeSqlServer = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                        strCreateDatabaseArg.szSubFolderForGiBak = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                        break;
                    case 15:
                        strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer = (int)EnumVersionSqlServer.Ver2019;
                        strCreateDatabaseArg.szNomVersionCommercialeSqlServer = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                        strCreateDatabaseArg.szSubFolderForGiBak = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                        break;
                    case 16:
                        strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer = (int)EnumVersionSqlServer.Ver2022;
                        strCreateDatabaseArg.szNomVersionCommercialeSqlServer = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                        strCreateDatabaseArg.szSubFolderForGiBak = System.Convert.ToString(strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer);
                        break;
                    // An unknown major number, including the 0 left by a parse failure, is logged
                    // through logErreur and all outputs are reset.
                    default:
                        szMsgErreur = szMsgErreur + "impossible " + szTrace + ".";
                        ClassesDAO.CopyLibraries.logErreur(szMsgErreur, "");
                        SetToZeroNoVersionSqlServer(ref strCreateDatabaseArg);
                        break;
                }

                // tjs laisser
                CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
            catch (Exception ex)
            {
                // The catch resets the outputs as well, so callers see zeros after a server or
                // parse exception.
                SetToZeroNoVersionSqlServer(ref strCreateDatabaseArg);

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RenvNoVersionBaseSqlServerADODB", szQry);
            }
        }

        /// <summary>
        /// lfRechNoVersionMajorMinorMoteurBaseSqlServer
        /// </summary>
        /// <returns></returns>
        public double lfRechNoVersionMajorMinorMoteurBaseSqlServer(ref StruArg strArgArg)
        {
            string szQry;
            double lfGIRenvNoVersionSqlServer;
            Recordset rcdRecordSetLocalADO = new Recordset();
            string szStoredFunctionArg;

            szQry = string.Empty;

            try
            {
                lfGIRenvNoVersionSqlServer = 0;
                szStoredFunctionArg = "lfGIRenvNoVersionMajorMinorSqlServer";

                // The lookup opens and closes the main connection itself. When the function is
                // missing, no query is sent and 0 is returned.
                if (bRechStoredFunctionInSqlServerDatabaseGI(ref strArgArg, szStoredFunctionArg))
                {
                    // The function name is a fixed literal, so nothing from outside reaches this
                    // SQL text.
                    szQry = "SELECT dbo." + szStoredFunctionArg + "() As Nbre001";

                    OuvrirBaseSqlServerADO(strArgArg, (int)EnumTypeConnectionSql.TrustedConnectionOrUserId, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                    OpenRecordSetADODB(rcdRecordSetLocalADO, szQry, strArgArg);
                    if (rcdRecordSetLocalADO.RecordCount > 0)
                    {
                        rcdRecordSetLocalADO.MoveFirst();
                        // CopyLibrary.lfNullZero turns a null function result into a number, and 0
                        // also stands for a missing function or an error.
                        lfGIRenvNoVersionSqlServer = ClassesDAO.CopyLibrary.lfNullZero(vlfNullValueDbADODB(rcdRecordSetLocalADO, "Nbre001"));
                    }

                    CloseNothingRecordSetADO(rcdRecordSetLocalADO);
                }
                else
                {
                    lfGIRenvNoVersionSqlServer = 0;
                }

                // The connection is closed on both paths, subject to the keep-open flag.
                CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            catch (Exception ex)
            {
                lfGIRenvNoVersionSqlServer = 0;

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "lfRechNoVersionMajorMinorMoteurBaseSqlServer", szQry);
            }

            return lfGIRenvNoVersionSqlServer;
        }

        /// <summary>
        /// lGIRenvNoVersionSqlServer
        /// </summary>
        /// <returns></returns>
        public int lGIRenvNoVersionSqlServer(ref StruArg strArgArg)
        {
            string szQry;
            int lGIRenvNoVersionSqlServerArg;
            Recordset rcdRecordSetLocalADO = new Recordset();
            string szStoredFunctionArg;

            szQry = string.Empty;

            try
            {
                lGIRenvNoVersionSqlServerArg = 0;
                szStoredFunctionArg = "lGIRenvNoVersionSqlServer";

                // The same check-then-call pattern as above, for an integer-valued function.
                if (bRechStoredFunctionInSqlServerDatabaseGI(ref strArgArg, szStoredFunctionArg))
                {
                    szQry = "SELECT dbo." + szStoredFunctionArg + "() As Nbre001";

                    OuvrirBaseSqlServerADO(strArgArg, (int)EnumTypeConnectionSql.TrustedConnectionOrUserId, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                    OpenRecordSetADODB(rcdRecordSetLocalADO, szQry, strArgArg);
                    if (rcdRecordSetLocalADO.RecordCount > 0)
                    {
                        rcdRecordSetLocalADO.MoveFirst();
                        // The function result must arrive as an integer type handled by
                        // vlNullValueDbADODB; a larger or decimal type would throw there and give
                        // 0.
                        lGIRenvNoVersionSqlServerArg = ClassesDAO.CopyLibrary.lNullZero(vlNullValueDbADODB(rcdRecordSetLocalADO, "Nbre001"));
                    }
                    CloseNothingRecordSetADO(rcdRecordSetLocalADO);
                }
                else
                {
                    lGIRenvNoVersionSqlServerArg = 0;
                }

                CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            catch (Exception ex)
            {
                lGIRenvNoVersionSqlServerArg = 0;

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "lGIRenvNoVersionSqlServer", szQry);
            }

            return lGIRenvNoVersionSqlServerArg;
        }

        /// <summary>
        /// This opens master and reads cmptlevel from sysdatabases for the configured base. It
        /// returns 0 when there is no row or an error occurs.
        /// </summary>
        public int lRechComptatibilityLevelBaseSqlGI(ref StruArg strArgArg)
        {
            string szQry;
            int lComptatibilityVersionArg;
            Recordset rcdRecordSetLocalADO = new Recordset();

            szQry = string.Empty;

            try
            {
                lComptatibilityVersionArg = 0;

                //Etablir la connexion avec la base maitre Sql Server
                OuvrirBaseSqlServerADO(strArgArg, (int)EnumTypeConnectionSql.UserId, EnumBaseOpened.BaseMaster, EnumAffDialogException.No, EnumEndPrgException.No);

                szQry = "SELECT cmptlevel FROM sysdatabases WHERE name = ";
                szQry += ClassesDAO.Library.szRenvChaineSQL(strArgArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);

                OpenRecordSetADODB(rcdRecordSetLocalADO, szQry, strArgArg);

                if (rcdRecordSetLocalADO.RecordCount > 0)
                {
                    rcdRecordSetLocalADO.MoveFirst();
                    // The value passes through the type switch of vlNullValueDbADODB, which widens
                    // small integer types to int.
                    lComptatibilityVersionArg = ClassesDAO.CopyLibrary.lNullZero(vlNullValueDbADODB(rcdRecordSetLocalADO, "cmptlevel"));
                }
                CloseNothingRecordSetADO(rcdRecordSetLocalADO);

                //Fermeture base maitre Sql Server
                CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            catch (Exception ex)
            {
                lComptatibilityVersionArg = 0;

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "lRechComptatibilityLevelBaseSqlGI", szQry);
            }

            return lComptatibilityVersionArg;
        }

        /// <summary>
        /// The base name passed in wins whenever it is non-empty; only the fallback differs.
        /// Portability and bOtherDataBaseNameSqlFrm are read from strArgArg's main server settings.
        /// </summary>
        public string szRenvDataBaseNameWithStruSqlSvr(StruArg strArgArg, StruSqlSvr strSqlSvrArg)
        {
            string szNameDatabase;

            if (!strArgArg.strTbaSql.strSqlSvr.bServeurSqlEstPortableFrm)
            {
                // Not portable and flag clear falls back to "GI"; not portable and flag set falls
                // back to "BaseADefinir".
                if (!strArgArg.strArgConst.bOtherDataBaseNameSqlFrm)
                {
                    if (ClassesDAO.CopyLibrary.szNullVide(strSqlSvrArg.vszBaseSvrFrm) == "")
                    {
                        szNameDatabase = "GI";
                    }
                    else
                    {
                        szNameDatabase = strSqlSvrArg.vszBaseSvrFrm;
                    }
                }
                else
                {
                    if (ClassesDAO.CopyLibrary.szNullVide(strSqlSvrArg.vszBaseSvrFrm) == "")
                    {
                        szNameDatabase = "BaseADefinir";
                    }
                    else
                    {
                        szNameDatabase = strSqlSvrArg.vszBaseSvrFrm;
                    }
                }
            }
            else if (ClassesDAO.CopyLibrary.szNullVide(strSqlSvrArg.vszBaseSvrFrm) == "")
            {
                // A portable server with an empty name also falls back to "GI".
                szNameDatabase = "GI";
            }
            else
            {
                szNameDatabase = strSqlSvrArg.vszBaseSvrFrm;
            }

            return szNameDatabase;
        }

        /// <summary>
        /// An empty base name gives "GI.mdf"; otherwise the name is upper-cased, so "gi2" gives
        /// "GI2.mdf".
        /// </summary>
        public string szRenvFileNameGiMdfWithStruSqlSvr(ref StruSqlSvr strSqlSvrArg)
        {
            string szFileName;

            if (ClassesDAO.CopyLibrary.szNullVide(strSqlSvrArg.vszBaseSvrFrm) == "")
            {
                szFileName = "GI.mdf";
            }
            else
            {
                szFileName = Strings.UCase(strSqlSvrArg.vszBaseSvrFrm) + ".mdf";
            }

            return szFileName;
        }

        /// <summary>
        /// The same rule gives "GI_log.ldf", or for "gi2" "GI2_log.ldf".
        /// </summary>
        public string szRenvFileNameGiLogLdfWithStruSqlSvr(ref StruSqlSvr strSqlSvrArg)
        {
            string szFileName;

            if (ClassesDAO.CopyLibrary.szNullVide(strSqlSvrArg.vszBaseSvrFrm) == "")
            {
                szFileName = "GI_log.ldf";
            }
            else
            {
                szFileName = Strings.UCase(strSqlSvrArg.vszBaseSvrFrm) + "_log.ldf";
            }

            return szFileName;
        }

        /// <summary>
        /// szRechServerNameSqlServer
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="bEnleverInstanceNameArg"></param>
        public string szRechServerNameSqlServer(StruArg strArgArg, bool bEnleverInstanceNameArg)
        {
            string szQry;
            Recordset rcdRecordSetLocalADO = new Recordset();

            szQry = string.Empty;
            string szServerName = "";

            try
            {
                // @@SERVERNAME returns the server name, plus an instance name after a backslash
                // when one exists.
                szQry = "SELECT @@SERVERNAME As ServerName001";

                //Etablir la connexion avec la base maitre Sql Server
                OuvrirBaseSqlServerADO(strArgArg, (int)EnumTypeConnectionSql.UserId, EnumBaseOpened.BaseMaster, EnumAffDialogException.No, EnumEndPrgException.No);

                OpenRecordSetADODB(rcdRecordSetLocalADO, szQry, strArgArg);

                if (rcdRecordSetLocalADO.RecordCount > 0)
                {
                    rcdRecordSetLocalADO.MoveFirst();
                    szServerName = ClassesDAO.CopyLibrary.szNullVide(vszNullValueDbADODB(rcdRecordSetLocalADO, "ServerName001"));

                    if (bEnleverInstanceNameArg)
                    {
                        int iPos;

                        // When asked to, everything from the first backslash on is cut:
                        // "HOST\INST" becomes "HOST", and a name without a backslash is left
                        // unchanged.
                        iPos = Strings.InStr(szServerName, "\\");
                        if (iPos != 0)
                        {
                            szServerName = Strings.Mid(szServerName, 1, iPos - 1);
                        }
                    }
                }

                CloseNothingRecordSetADO(rcdRecordSetLocalADO);

                //Fermeture base maitre Sql Server
                CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            catch (Exception ex)
            {
                szServerName = "";

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "szRechServerNameSqlServer", szQry);
            }

            return szServerName;
        }

        /// <summary>
        /// lRechDataBaseSizeGIOnSqlServerOnKB
        /// </summary>
        /// <returns></returns>
        public int lRechDataBaseSizeGIOnSqlServerOnKB(StruArg strArgArg)
        {
            object lNoEnreg;
            int lNoDataBaseSizeOnKB = 0;
            string szQry;
            Recordset rcdRecordSetLocalADO;

            // sp_databases returns one row per database with its size in kilobytes.
            szQry = "EXECUTE sp_databases";

            try
            {
                //Etablir la connexion avec la base maitre Sql Server
                OuvrirBaseSqlServerADO(strArgArg, (int)EnumTypeConnectionSql.UserId, EnumBaseOpened.BaseMaster, EnumAffDialogException.No, EnumEndPrgException.No);

                // Execute returns the result rows directly, so no Recordset object is created
                // first; the main connection must be open for this to work.
                rcdRecordSetLocalADO = strArgArg.strTbaSql.cnnSqlServer.Execute(szQry, out lNoEnreg);

                // The loop walks to EOF instead of testing RecordCount. If two rows matched, the
                // last one would win.
                while (!rcdRecordSetLocalADO.EOF)
                {
                    // Database names are compared upper-cased, with null names turned into text
                    // first.
                    if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszNullValueDbADODB(rcdRecordSetLocalADO, "DATABASE_NAME"))) == Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strArgArg.strTbaSql.strSqlSvr.vszBaseSvrFrm)))
                    {
                        lNoDataBaseSizeOnKB = ClassesDAO.CopyLibrary.lNullZero(vlNullValueDbADODB(rcdRecordSetLocalADO, "DATABASE_SIZE"));
                    }
                    rcdRecordSetLocalADO.MoveNext();
                }
                CloseNothingRecordSetADO(rcdRecordSetLocalADO);

                //Fermeture base maitre Sql Server
                CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            catch (Exception ex)
            {
                lNoDataBaseSizeOnKB = 0;

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "lRechDataBaseSizeGIOnSqlServerOnKB", szQry);
            }

            return lNoDataBaseSizeOnKB;
        }

        /// <summary>
        /// This is the same lookup as for stored procedures, but it counts objects where
        /// IsScalarFunction = 1.
        /// </summary>
        public bool bRechStoredFunctionInSqlServerDatabaseGI(ref StruArg strArgArg, string szStoredProcedureNameArg)
        {
            string szQry;
            Recordset rcdRecordSetLocalADO = new Recordset();
            bool bStoredProcedureExistInSqlServerDatabaseGIStatus = false;

            szQry = string.Empty;

            try
            {
                if (bTesterBaseGIExisteOnSqlServerADODB(strArgArg))
                {
                    OuvrirBaseSqlServerADO(strArgArg, (int)EnumTypeConnectionSql.TrustedConnectionOrUserId, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                    szQry = "Select Count(*) As Nbre01 From dbo.sysobjects where id = object_id(N'[dbo].[";
                    // Quotes in the name are doubled as in the procedure lookup, and null becomes
                    // an empty name.
                    szQry = szQry + (szStoredProcedureNameArg ?? "").Replace("'", "''") + "]') and OBJECTPROPERTY(id, N'IsScalarFunction') = 1";

                    OpenRecordSetADODB(rcdRecordSetLocalADO, szQry, strArgArg);

                    if (rcdRecordSetLocalADO.RecordCount > 0)
                    {
                        if (ClassesDAO.CopyLibrary.lNullZero(vlNullValueDbADODB(rcdRecordSetLocalADO, "Nbre01")) > 0)
                        {
                            bStoredProcedureExistInSqlServerDatabaseGIStatus = true;
                        }
                    }

                    CloseNothingRecordSetADO(rcdRecordSetLocalADO);
                }

                CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            catch (Exception ex)
            {
                bStoredProcedureExistInSqlServerDatabaseGIStatus = false;

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRechStoredFunctionInSqlServerDatabaseGI", szQry);
            }

            return bStoredProcedureExistInSqlServerDatabaseGIStatus;
        }

        //------ADODB
        public void LanceOrdreSql(StruArg strArgArg, EnumBaseOpened enuBaseOpenedArg)
        {
            //Etablir la connexion avec la base Sql Server
            OuvrirBaseSqlServerADO(strArgArg, (int)EnumTypeConnectionSql.TrustedConnectionOrUserId, enuBaseOpenedArg, EnumAffDialogException.No, EnumEndPrgException.No);

            // The open call above catches its own errors, so a failed open surfaces only when the
            // statement runs.
            try
            {
                // ExecuterOrdreSqlSqlServerADO catches its own exceptions, and on failure it has
                // already closed the databases.
                ExecuterOrdreSqlSqlServerADO(strArgArg);
                CloseBaseSqlServerADO(strArgArg.strTbaSql);
                // An empty string clears the status text on the main form after the statement.
                ArgumentsDAO.AffCompteurInFrmMain01("");
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LanceOrdreSql", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                CloseDatabases(strArgArg);
            }
        }

        /// <summary>
        /// bRechFieldInSqlServerDatabaseGI
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="szTableNameArg"></param>
        /// <param name="szFieldNameArg"></param>
        /// <returns></returns>
        public bool bRechFieldInSqlServerDatabaseGI(ref StruArg strArgArg, string szTableNameArg, string szFieldNameArg)
        {
            // This follows the same check-open-count-close pattern as the uniqueidentifier lookup,
            // but without the data type filter.
            string szQry;
            Recordset rcdRecordSetLocalADO = new Recordset();
            bool bTrouveFieldStatus = false;

            szQry = string.Empty;

            try
            {
                if (bTesterBaseGIExisteOnSqlServerADODB(strArgArg))
                {
                    OuvrirBaseSqlServerADO(strArgArg, (int)EnumTypeConnectionSql.TrustedConnectionOrUserId, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                    szQry = "Select Count(*) As Nbre01 From INFORMATION_SCHEMA.COLUMNS";
                    szQry = szQry + Strings.Space(1) + "Where" + Strings.Space(1);
                    szQry = szQry + "TABLE_NAME = " + ClassesDAO.Library.szRenvChaineSQL(szTableNameArg);
                    szQry = szQry + " And COLUMN_NAME = " + ClassesDAO.Library.szRenvChaineSQL(szFieldNameArg);

                    OpenRecordSetADODB(rcdRecordSetLocalADO, szQry, strArgArg);

                    if (rcdRecordSetLocalADO.RecordCount > 0)
                    {
                        if (ClassesDAO.CopyLibrary.lNullZero(vlNullValueDbADODB(rcdRecordSetLocalADO, "Nbre01")) > 0)
                        {
                            bTrouveFieldStatus = true;
                        }
                    }

                    CloseNothingRecordSetADO(rcdRecordSetLocalADO);
                }

                CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            catch (Exception ex)
            {
                bTrouveFieldStatus = false;

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRechFieldInSqlServerDatabaseGI", szQry);
            }

            return bTrouveFieldStatus;
        }

        /// <summary>
        /// bRechTableInSqlServerDatabaseGI
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="szTableNameArg"></param>
        /// <returns></returns>
        public bool bRechTableInSqlServerDatabaseGI(ref StruArg strArgArg, string szTableNameArg)
        {
            string szQry;
            Recordset rcdRecordSetLocalADO = new Recordset();
            bool bTrouveTableStatus = false;

            szQry = string.Empty;

            try
            {
                if (bTesterBaseGIExisteOnSqlServerADODB(strArgArg))
                {
                    OuvrirBaseSqlServerADO(strArgArg, (int)EnumTypeConnectionSql.TrustedConnectionOrUserId, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                    szQry = "Select Count(*) As Nbre01 From dbo.sysobjects where id = object_id(N'[dbo].[";
                    // OBJECTPROPERTY IsTable = 1 limits the count to tables in the dbo schema.
                    szQry = szQry + (szTableNameArg ?? "").Replace("'", "''") + "]') and OBJECTPROPERTY(id, N'IsTable') = 1";

                    OpenRecordSetADODB(rcdRecordSetLocalADO, szQry, strArgArg);

                    if (rcdRecordSetLocalADO.RecordCount > 0)
                    {
                        if (ClassesDAO.CopyLibrary.lNullZero(vlNullValueDbADODB(rcdRecordSetLocalADO, "Nbre01")) > 0)
                        {
                            bTrouveTableStatus = true;
                        }
                    }

                    CloseNothingRecordSetADO(rcdRecordSetLocalADO);
                }

                CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            catch (Exception ex)
            {
                bTrouveTableStatus = false;

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRechTableInSqlServerDatabaseGI", szQry);
            }

            return bTrouveTableStatus;
        }

        #endregion


        /// <summary>
        ///AjoutEnregErreurADOWithRecordSet
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="vszCodeAppliArg"></param>
        /// <param name="szMessageArg"></param>
        public void AjoutEnregErreurADOWithRecordSet(StruArg strArgArg, string vszCodeAppliArg, string szMessageArg)
        {
            // This adds one row to the Erreur table for the current user and application code,
            // numbering it one past the highest existing errNoEnreg.
            Recordset rcdErreurArg = new Recordset();
            string vszReqSqlArg = string.Empty;

            try
            {
                //Lecture du max de l'errNoEnreg
                vszReqSqlArg = ClassesDAO.RenvQryTablesTempo01.szRenvQryErreur(strArgArg, vszCodeAppliArg, true, true);
                // The query text comes from RenvQryTablesTempo01.szRenvQryErreur with ordering and
                // descending requested, and the same updatable recordset takes the new row.
                OpenRecordSetADODB(rcdErreurArg, vszReqSqlArg, strArgArg);

                int lNoMaxi;

                if (rcdErreurArg.RecordCount > 0)
                {
                    rcdErreurArg.MoveFirst();
                    // The first row read supplies the current number: if it holds 7 the new row
                    // gets 8. A null becomes 1 through lNullZero plus one.
                    lNoMaxi = ClassesDAO.CopyLibrary.lNullZero(vlNullValueDbADODB(rcdErreurArg, "errNoEnreg")) + 1;
                }
                else
                {
                    // An empty result starts numbering at 1.
                    lNoMaxi = 1;
                }

                // AddNew on the recordset just read keeps the key fields and the new number in one
                // insert, saved by Update below.
                rcdErreurArg.AddNew(Type.Missing, Type.Missing);
                SetDbValueStringToFieldADODB(rcdErreurArg, "errNoPoste", strArgArg.GetUserIdCoalaFrm());
                SetDbValueStringToFieldADODB(rcdErreurArg, "errCodeApplication", vszCodeAppliArg);
                SetDbValueIntegerToFieldADODB(rcdErreurArg, "errNoEnreg", lNoMaxi);

                // A null or empty message has length 0 and is written as an empty string, not
                // DBNull.
                if (Strings.Len(szMessageArg) > 0)
                {
                    // Strings.Mid keeps at most the first 3760 characters.
                    SetDbValueStringToFieldADODB(rcdErreurArg, "errLibelle", Strings.Mid(szMessageArg, 1, 3760));
                }
                else
                {
                    SetDbValueStringToFieldADODB(rcdErreurArg, "errLibelle", "");
                }

                SetDbValueDateTimeToFieldADODB(rcdErreurArg, "errDateHeure", System.DateTime.Now);

                // Update sends the row. The main connection must be open, since OpenRecordSetADODB
                // used it.
                rcdErreurArg.Update(Type.Missing, Type.Missing);

                CloseNothingRecordSetADO(rcdErreurArg);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AjoutEnregErreurADOWithRecordSet", vszReqSqlArg);
            }
        }

        public void AjoutEnregErreurADODB(string szCodeCollaboFrmArg, string vszCodeAppliArg, string szMessageArg, StruTbaSql strTbaSqlArg)
        {
            string szReqSqlArg = string.Empty;

            try
            {
                //Execution de la requete sql
                szReqSqlArg = "EXECUTE procGIAjoutEnregErreur ";
                // The three values are formatted by Library.szRenvChaineSQL, and the first two
                // calls pass true.
                szReqSqlArg = szReqSqlArg + ClassesDAO.Library.szRenvChaineSQL(szCodeCollaboFrmArg, true);
                szReqSqlArg = szReqSqlArg + ClassesDAO.Library.szRenvChaineSQL(vszCodeAppliArg, true);
                szReqSqlArg = szReqSqlArg + ClassesDAO.Library.szRenvChaineSQL(szMessageArg);
                // ExecuteRequeteSqlSvrADO catches and reports its own errors, so this catch only
                // sees failures while building the text.
                ExecuteRequeteSqlSvrADO(szReqSqlArg, strTbaSqlArg, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AjoutEnregErreurADODB", szReqSqlArg);
            }
        }

        /// <summary>
        /// This builds the Erreur query for the current user and application code. With both flags
        /// set it ends in "Order By errNoPoste, errNoEnreg DESC", and DESC applies to errNoEnreg
        /// only.
        /// </summary>
        public string szRenvQryErreur(ref StruArg strArgArg, string vszCodeAppliArg, bool bWithOrderByArg, bool bDescArg)
        {
            string szReqSql;
            szReqSql = "Select * From Erreur Where errNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
            szReqSql = szReqSql + " And errCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeAppliArg);
            if (bWithOrderByArg)
            {
                szReqSql = szReqSql + " Order By errNoPoste, errNoEnreg";
                if (bDescArg)
                {
                    szReqSql = szReqSql + " DESC";
                }
            }

            return szReqSql;
        }

        public int lRechNoEnregMaxErreur(ref StruArg strArgArg, string vszCodeAppliArg, bool bBaseDistanteArg)
        {
            Recordset rcdRecordSetLocalADO = new Recordset();
            string szReqSql;
            int lNbreEnreg = 0;

            // Max over no rows returns one row holding NULL, which lNullZero turns into a number
            // below.
            szReqSql = "Select Max(errNoEnreg) As Nbre001 From Erreur";
            szReqSql = szReqSql + Strings.Space(1) + "Where" + Strings.Space(1) + "errNoPoste = ";
            szReqSql = szReqSql + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
            szReqSql = szReqSql + " And errCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeAppliArg);

            // True reads through the Bis connection, false through the main one. Neither is opened
            // here, so the chosen one must already be open.
            if (bBaseDistanteArg)
            {
                OpenRecordSetADODBBis(rcdRecordSetLocalADO, szReqSql, strArgArg);
            }
            else
            {
                OpenRecordSetADODB(rcdRecordSetLocalADO, szReqSql, strArgArg);
            }

            if (rcdRecordSetLocalADO.RecordCount > 0)
            {
                rcdRecordSetLocalADO.MoveFirst();
                // The aggregate row is read after MoveFirst, and its value is the highest
                // errNoEnreg.
                lNbreEnreg = ClassesDAO.CopyLibrary.lNullZero(vlNullValueDbADODB(rcdRecordSetLocalADO, "Nbre001"));
            }

            CloseNothingRecordSetADO(rcdRecordSetLocalADO);

            return lNbreEnreg;
        }

        /// <summary>
        /// bRechEnregExistInErreur
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="vszCodeAppliArg"></param>
        /// <param name="bBaseDistanteArg"></param>
        public bool bRechEnregExistInErreur(StruArg strArgArg, string vszCodeAppliArg, bool bBaseDistanteArg)
        {
            Recordset rcdRecordSetLocalADO = new Recordset();
            string szReqSql;
            int lNbreEnreg = 0;

            // Count(*) always returns one row, so RecordCount is 1 and the count is read from it.
            szReqSql = "Select Count(*) As Nbre001 From Erreur";
            szReqSql = szReqSql + Strings.Space(1) + "Where" + Strings.Space(1) + "errNoPoste = ";
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
            szReqSql = szReqSql + " And errCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeAppliArg);

            if (bBaseDistanteArg)
            {
                OpenRecordSetADODBBis(rcdRecordSetLocalADO, szReqSql, strArgArg);
            }
            else
            {
                OpenRecordSetADODB(rcdRecordSetLocalADO, szReqSql, strArgArg);
            }

            // The same connection choice as lRechNoEnregMaxErreur applies, and neither connection
            // is opened or closed here.
            if (rcdRecordSetLocalADO.RecordCount > 0)
            {
                rcdRecordSetLocalADO.MoveFirst();
                lNbreEnreg = ClassesDAO.CopyLibrary.lNullZero(vlNullValueDbADODB(rcdRecordSetLocalADO, "Nbre001"));
            }

            CloseNothingRecordSetADO(rcdRecordSetLocalADO);

            bool bEnregInErreur;
            if (lNbreEnreg > 0)
            {
                bEnregInErreur = true;
            }
            else
            {
                bEnregInErreur = false;
            }

            return bEnregInErreur;
        }

        #region RuptureBoucle

        /// <summary>
        /// AvantDebutBouclePrincipaleWithStruRuptBclePro
        /// </summary>
        public void AvantDebutBouclePrincipaleWithStruRuptBclePro(ref StruRuptBclePro strRuptBcleProArg)
        {
            // This resets the paging window so the first bound test starts from 0.
            strRuptBcleProArg.lBorneInf = 0;
            strRuptBcleProArg.lBorneSup = 0;
            strRuptBcleProArg.bFinBcle = false;
        }

        /// <summary>
        /// bTesteFinBclePrincipaleBorneWithStruRuptBclePro
        /// </summary>
        /// <param name="strRuptBcleProArg"></param>
        public bool bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref StruRuptBclePro strRuptBcleProArg)
        {
            // Each call moves the window forward one step: the lower bound takes the old upper
            // bound, and the upper bound grows by lLimiteSupBorneMax.
            strRuptBcleProArg.lBorneInf = strRuptBcleProArg.lBorneSup;
            strRuptBcleProArg.lBorneSup = strRuptBcleProArg.lBorneSup + strRuptBcleProArg.lLimiteSupBorneMax;

            bool bFinirBouclePrincipaleStatus;

            // With a step of 1000 and lProNoEnregMax 2500, successive calls give [0,1000),
            // [1000,2000) and [2000,3000), and the fourth call, with lower bound 3000, ends the
            // loop. The test is strict, so a maximum of exactly 2000 still runs [2000,3000).
            if (strRuptBcleProArg.lBorneInf > strRuptBcleProArg.lProNoEnregMax)
            {
                bFinirBouclePrincipaleStatus = true;
                strRuptBcleProArg.bFinBcle = true;
            }
            else
            {
                bFinirBouclePrincipaleStatus = false;
            }

            return bFinirBouclePrincipaleStatus;
        }

        private string szRenvQryWhereForBorneWithStruRuptBclePro(ref StruRuptBclePro strRuptBcleProArg)
        {
            string szReqWhere;
            szReqWhere = "";

            // The condition is "alias.field >= lower" joined through Library.AjoutAndSqlWhereFrm
            // to "alias.field < upper", so each row falls into exactly one window.
            szReqWhere = szReqWhere + strRuptBcleProArg.szAliasNameForBornes + ".";
            szReqWhere = szReqWhere + strRuptBcleProArg.szFieldName + " >= ";
            szReqWhere += ClassesDAO.Library.szRenvNbreSQLInteger(strRuptBcleProArg.lBorneInf);

            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReqWhere);

            szReqWhere = szReqWhere + strRuptBcleProArg.szAliasNameForBornes + ".";
            szReqWhere = szReqWhere + strRuptBcleProArg.szFieldName + " < ";
            szReqWhere += ClassesDAO.Library.szRenvNbreSQLInteger(strRuptBcleProArg.lBorneSup);

            return szReqWhere;
        }

        /// <summary>
        /// szRenvQryForSelectBcleWithStruRuptBclePro
        /// </summary>
        /// <param name="strRuptBcleProArg"></param>
        public string szRenvQryForSelectBoucleWithStruRuptBclePro(ref StruRuptBclePro strRuptBcleProArg)
        {
            string szReqSql;
            string szWhere = "";
            string szBorneWhere = "";

            // Bounds are added only while paging is active; otherwise the query covers all rows
            // matching szQryWhereAll.
            if (strRuptBcleProArg.bBoucleActivee)
            {
                szBorneWhere = szRenvQryWhereForBorneWithStruRuptBclePro(ref strRuptBcleProArg);
            }

            // A non-empty szDebQry replaces the generated select list and must not contain a From
            // clause, since one is appended after it.
            if (Strings.Len(strRuptBcleProArg.szDebQry) > 0)
            {
                szReqSql = strRuptBcleProArg.szDebQry;
            }
            else
            {
                szReqSql = "Select ";
                if (Strings.Len(strRuptBcleProArg.szAliasName) > 0)
                {
                    szReqSql = szReqSql + strRuptBcleProArg.szAliasName;
                }
                else
                {
                    szReqSql = szReqSql + strRuptBcleProArg.szTableName;
                }
                szReqSql = szReqSql + ".* ";
            }

            // With alias "T" and table "Tab", the text so far is "Select T.*  From Tab As T", with
            // two spaces before From.
            szReqSql = szReqSql + " From " + strRuptBcleProArg.szTableName;
            if (Strings.Len(strRuptBcleProArg.szAliasName) > 0)
            {
                szReqSql = szReqSql + " As " + strRuptBcleProArg.szAliasName;
            }

            // szQryWhereAll and the bounds are joined through Library.AjoutAndSqlWhereFrm, and the
            // Where keyword is written only if something was added.
            if (Strings.Len(strRuptBcleProArg.szQryWhereAll) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                szWhere = szWhere + strRuptBcleProArg.szQryWhereAll;
            }

            if (Strings.Len(szBorneWhere) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere);
                szWhere = szWhere + szBorneWhere;
            }

            if (Strings.Len(szWhere) > 0)
            {
                szReqSql = szReqSql + Strings.Space(1) + "Where" + Strings.Space(1) + szWhere;
            }

            // The Order By list is used exactly as stored in szOrderBy.
            if (Strings.Len(strRuptBcleProArg.szOrderBy) > 0)
            {
                szReqSql = szReqSql + Strings.Space(1) + "Order By" + Strings.Space(1);
                szReqSql = szReqSql + strRuptBcleProArg.szOrderBy;
            }

            return szReqSql;
        }

        /// <summary>
        /// This decides whether the main read must run in pages, stores that choice in
        /// strRuptBclePro.bBoucleActivee, and returns it.
        /// </summary>
        public bool bCpterEnregBeforeLireBcleWithStruTpiRuptAndStruRuptBclePro(ref StruTpiRupt strTpiRuptArg, ref StruArg strArgArg)
        {
            bool bBoucleActiveeWithStruRuptBclePro;

            if (strTpiRuptArg.bBoucleActivee)
            {
                if (strTpiRuptArg.bSousBoucleWithStruRuptBclePro)
                {
                    bBoucleActiveeWithStruRuptBclePro = bCpterEnregBeforeLireBcleWithStruRuptBclePro(ref strTpiRuptArg.strRuptBclePro, ref strArgArg);
                }
                else
                {
                    bBoucleActiveeWithStruRuptBclePro = bCpterEnregBeforeLireBcleWithStruRuptBclePro(ref strTpiRuptArg.strRuptBclePro, ref strArgArg);
                }
            }
            else
            {
                bBoucleActiveeWithStruRuptBclePro = false;
                // Without grouping, the count already stored in lNbreEnregInTable is copied over,
                // so the paging code sees the right total.
                strTpiRuptArg.strRuptBclePro.lNombreEnregPro = strTpiRuptArg.lNbreEnregInTable;
                // la variable est positionne avant l'appel de cette fonction
            }

            strTpiRuptArg.strRuptBclePro.bBoucleActivee = bBoucleActiveeWithStruRuptBclePro;
            return bBoucleActiveeWithStruRuptBclePro;
        }

        /// <summary>
        /// This counts the rows matching szQryWhereAll and finds the highest value of szFieldName.
        /// It turns paging on when the count exceeds lLimiteSupBorneMax, for example 1200 rows
        /// against a limit of 1000.
        /// </summary>
        public bool bCpterEnregBeforeLireBcleWithStruRuptBclePro(ref StruRuptBclePro strRuptBcleProArg, ref StruArg strArgArg)
        {
            string szQry;
            Recordset rcdRecordSetLocalADO = new Recordset();
            bool bBoucleRequiseStatus = false;

            //NOTA. Count(*) et Max n'est pas dans double select
            szQry = "SELECT Count(*) As Nbre0001, ";

            // The maximum becomes the stop value lProNoEnregMax for
            // bTesteFinBclePrincipaleBorneWithStruRuptBclePro.
            szQry = szQry + "Max(" + strRuptBcleProArg.szFieldName + ") As MaxProNoEnreg0001 ";

            szQry = szQry + " From " + strRuptBcleProArg.szTableName;
            if (Strings.Len(strRuptBcleProArg.szAliasName) > 0)
            {
                szQry = szQry + " As " + strRuptBcleProArg.szAliasName;
            }

            if (Strings.Len(strRuptBcleProArg.szQryWhereAll) > 0)
            {
                szQry = szQry + Strings.Space(1) + "Where" + Strings.Space(1) + strRuptBcleProArg.szQryWhereAll;
            }

            // The main connection must be open. An aggregate query returns one row, so no
            // RecordCount test is made before reading.
            OpenRecordSetADODB(rcdRecordSetLocalADO, szQry, strArgArg);

            strRuptBcleProArg.lProNoEnregMax = ClassesDAO.CopyLibrary.lNullZero(vlNullValueDbADODB(rcdRecordSetLocalADO, "MaxProNoEnreg0001"));
            strRuptBcleProArg.lNombreEnregPro = ClassesDAO.CopyLibrary.lNullZero(vlNullValueDbADODB(rcdRecordSetLocalADO, "Nbre0001"));

            if (strRuptBcleProArg.lNombreEnregPro > strRuptBcleProArg.lLimiteSupBorneMax)
            {
                bBoucleRequiseStatus = true;
            }

            // The recordset is closed but the object is kept, as the existing comment below
            // explains.
            rcdRecordSetLocalADO.Close();

            // A laisser sinon on ne peut pas faire rcdRecordSetLocalADO = null car le recordset est encore referencee apres avoir appele cette fonction comme par ex pour FrmOuvrirBaseSQLServer.Connexion.rcdRecordSetLocalADO

            if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
            {
                ClassesDAO.CopyLibraries.logErreur("bCpterEnregBeforeLireBcleWithStruRuptBclePro", System.Convert.ToString(strRuptBcleProArg.lNombreEnregPro));
            }

            // The flag is stored in the structure as well as returned, so
            // szRenvQryForSelectBoucleWithStruRuptBclePro adds bounds only when it is set.
            strRuptBcleProArg.bBoucleActivee = bBoucleRequiseStatus;
            return bBoucleRequiseStatus;
        }

        #endregion

        #region BoucleVariable

        /// <summary>
        /// AddOneFieldOnStruTpiRupt
        /// </summary>
        /// <param name="strTpiRuptArg"></param>
        /// <param name="szFieldNameArg"></param>
        /// <param name="iTypeFieldArg"></param>
        /// <param name="bRuptArg"></param>
        /// <param name="bAffCpteurArg"></param>
        public void AddOneFieldOnStruTpiRupt(ref StruTpiRupt strTpiRuptArg, string szFieldNameArg, int iTypeFieldArg, bool bRuptArg, bool bAffCpteurArg)
        {
            // Each added field is also appended to szOrderBy, so rows come back sorted in the
            // order the fields were added.
            ClassesDAO.Library.AjoutVirguleOrderByFrm(ref strTpiRuptArg.szOrderBy);
            strTpiRuptArg.szOrderBy = strTpiRuptArg.szOrderBy + szFieldNameArg;

            // The field goes into the next free slot. strTpiRuptTab must already be large enough,
            // or the index is out of range.
            strTpiRuptArg.strTpiRuptTab[strTpiRuptArg.lNbreTpiRupt].szFieldName = szFieldNameArg;
            strTpiRuptArg.strTpiRuptTab[strTpiRuptArg.lNbreTpiRupt].iTypeField = iTypeFieldArg;
            strTpiRuptArg.strTpiRuptTab[strTpiRuptArg.lNbreTpiRupt].bRupture = bRuptArg;
            strTpiRuptArg.strTpiRuptTab[strTpiRuptArg.lNbreTpiRupt].bAffCpteur = bAffCpteurArg;

            strTpiRuptArg.lNbreTpiRupt = strTpiRuptArg.lNbreTpiRupt + 1;
        }

        /// <summary>
        /// szListeFieldsForDistinctRuptTpi
        /// </summary>
        /// <param name="strTpiRuptArg"></param>
        /// <param name="vlLevelArg"></param>
        public string szListeFieldsForDistinctRuptTpi(ref StruTpiRupt strTpiRuptArg, int? vlLevelArg)
        {
            // This lists the fields marked bRupture, from index 0 up to vlLevelArg inclusive, or
            // all of them when vlLevelArg is null. With A and C marked and B not, level 1 gives A
            // only, and null gives A and C.
            bool bFinBcleField;
            int i;
            string szLstDictinct = "";

            if (strTpiRuptArg.lNbreTpiRupt > 0)
            {
                bFinBcleField = false;
                i = -1;

                while (!bFinBcleField)
                {
                    i = i + 1;
                    if (i < strTpiRuptArg.lNbreTpiRupt)
                    {
                        if (bTesteIsNull(vlLevelArg) || i <= ClassesDAO.CopyLibrary.lNullZero(vlLevelArg))
                        {
                            if (strTpiRuptArg.strTpiRuptTab[i].bRupture)
                            {
                                // Separators come from Library.AjoutVirguleOrderByFrm, so the same
                                // text works as a Distinct and as an Order By list.
                                ClassesDAO.Library.AjoutVirguleOrderByFrm(ref szLstDictinct);
                                szLstDictinct += strTpiRuptArg.strTpiRuptTab[i].szFieldName;
                            }
                        }
                    }
                    else
                    {
                        bFinBcleField = true;
                    }
                }
            }

            return szLstDictinct;
        }

        /// <summary>
        /// bTesteAllFieldsInRuptureWithStruRuptTpi
        /// </summary>
        /// <param name="strTpiRuptArg"></param>
        private bool bTesteAllFieldsInRuptureWithStruRuptTpi(ref StruTpiRupt strTpiRuptArg)
        {
            bool bFinBcleField;
            int i;
            int lNbre = 0;
            bool bAllFieldIsInRuptureStatus = false;

            if (strTpiRuptArg.lNbreTpiRupt > 0)
            {
                bFinBcleField = false;
                i = -1;

                while (!bFinBcleField)
                {
                    i = i + 1;
                    if (i <= strTpiRuptArg.lNbreTpiRupt)
                    {
                        if (strTpiRuptArg.strTpiRuptTab[i].bRupture)
                        {
                            lNbre = lNbre + 1;
                        }
                    }
                    else
                    {
                        bFinBcleField = true;
                    }
                }

                // The result is true only when the marked count equals lNbreTpiRupt, and an empty
                // list gives false.
                if (lNbre == strTpiRuptArg.lNbreTpiRupt)
                {
                    bAllFieldIsInRuptureStatus = true;
                }
            }

            return bAllFieldIsInRuptureStatus;
        }

        /// <summary>
        /// SetAllFieldsInRuptureWithStruRuptTpi
        /// </summary>
        /// <param name="strTpiRuptArg"></param>
        public void SetAllFieldsInRuptureWithStruRuptTpi(ref StruTpiRupt strTpiRuptArg)
        {
            bool bFinBcleField;
            int i;

            if (strTpiRuptArg.lNbreTpiRupt > 0)
            {
                bFinBcleField = false;
                i = -1;

                while (!bFinBcleField)
                {
                    i = i + 1;
                    // This marks the first lNbreTpiRupt entries as grouping fields.
                    if (i < strTpiRuptArg.lNbreTpiRupt)
                    {
                        strTpiRuptArg.strTpiRuptTab[i].bRupture = true;
                    }
                    else
                    {
                        bFinBcleField = true;
                    }
                }
            }
        }

        /// <summary>
        /// ParcourtFieldsForDistinctRuptTpi
        /// </summary>
        /// <param name="strTpiRuptArg"></param>
        /// <param name="vlLevelArg"></param>
        public void ParcourtFieldsForDistinctRuptTpi(ref StruTpiRupt strTpiRuptArg, int? vlLevelArg)
        {
            // This builds szQryWhereRupt, starting from szQryWhereAll and adding one equality or
            // null test per grouping field, using the current row of rcdTpi. It also builds
            // szCodeAffRuptTpi, the space-separated text of those values.
            bool bFinBcleField;
            int i;
            int? vlValeur;
            string vszValeur;
            DateTime? vdDate;

            strTpiRuptArg.szCodeAffRuptTpi = "";

            if (Strings.Len(strTpiRuptArg.szQryWhereAll) > 0)
            {
                strTpiRuptArg.szQryWhereRupt = strTpiRuptArg.szQryWhereAll;
            }
            else
            {
                strTpiRuptArg.szQryWhereRupt = "";
            }

            if ((strTpiRuptArg.lNbreTpiRupt) > 0)
            {
                bFinBcleField = false;
                i = -1;

                while (!bFinBcleField)
                {
                    i = i + 1;
                    if (i <= strTpiRuptArg.lNbreTpiRupt)
                    {
                        // A null level takes every field, and a level n stops at index n.
                        if (bTesteIsNull(vlLevelArg) || i <= ClassesDAO.CopyLibrary.lNullZero(vlLevelArg))
                        {
                            if (strTpiRuptArg.strTpiRuptTab[i].bRupture)
                            {
                                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strTpiRuptArg.szQryWhereRupt);

                                // Each field's type chooses the typed getter and the matching
                                // Library clause helper.
                                switch (strTpiRuptArg.strTpiRuptTab[i].iTypeField)
                                {
                                    case (int)EnumTypeGIFieldTable.InreferentielClientTimeTrack:
                                    case (int)EnumTypeGIFieldTable.InreferentielFieldAdditionCabinet:
                                    case (int)EnumTypeGIFieldTable.InreferentielFieldAdditionClient: break; //Inreferentiel du client ne se traite pas comme cela
                                    case (int)EnumTypeGIFieldTable.IntegerTous:
                                        {
                                            // For a value 42 the helper adds the condition on that
                                            // field and the display gains " 42". A null value is
                                            // handed to the same helper and nothing is added to
                                            // the display.
                                            vlValeur = vlNullValueDbADODB(strTpiRuptArg.rcdTpi, strTpiRuptArg.strTpiRuptTab[i].szFieldName);
                                            ClassesDAO.Library.AjoutEgalOrIsNullFieldIntegerClauseWhere(ref strTpiRuptArg.szQryWhereRupt, vlValeur, strTpiRuptArg.strTpiRuptTab[i].szFieldName);
                                            if (!bTesteIsNull(vlValeur))
                                            {
                                                strTpiRuptArg.szCodeAffRuptTpi = strTpiRuptArg.szCodeAffRuptTpi + Strings.Space(1) + System.Convert.ToString(vlValeur);
                                            }
                                            break;
                                        }
                                    case (int)EnumTypeGIFieldTable.StringTous:
                                        {
                                            // The text value is read with vszNullValueDbADODB, so
                                            // a DBNull field reaches the helper as null.
                                            vszValeur = vszNullValueDbADODB(strTpiRuptArg.rcdTpi, strTpiRuptArg.strTpiRuptTab[i].szFieldName);
                                            ClassesDAO.Library.AjoutEgalOrIsNullFieldStringClauseWhere(ref strTpiRuptArg.szQryWhereRupt, vszValeur, strTpiRuptArg.strTpiRuptTab[i].szFieldName);
                                            if (!bTesteIsNull(vszValeur))
                                            {
                                                strTpiRuptArg.szCodeAffRuptTpi = strTpiRuptArg.szCodeAffRuptTpi + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(vszValeur);
                                            }
                                            break;
                                        }
                                    case (int)EnumTypeGIFieldTable.DateTimeTous:
                                    case (int)EnumTypeGIFieldTable.DateTrad:
                                    case (int)EnumTypeGIFieldTable.DateForInreferentiel:
                                        {
                                            // All three date types share one getter and clause
                                            // helper. Display text comes from
                                            // Library.szRenvoieDatePourExportCoala.
                                            vdDate = vDateNullValueDbADODB(strTpiRuptArg.rcdTpi, strTpiRuptArg.strTpiRuptTab[i].szFieldName);
                                            ClassesDAO.Library.AjoutEgalOrIsNullFieldDateTimeClauseWhere(ref strTpiRuptArg.szQryWhereRupt, vdDate, strTpiRuptArg.strTpiRuptTab[i].szFieldName);
                                            if (!bTesteIsNull(vdDate))
                                            {
                                                strTpiRuptArg.szCodeAffRuptTpi = strTpiRuptArg.szCodeAffRuptTpi + Strings.Space(1) + ClassesDAO.Library.szRenvoieDatePourExportCoala(vdDate);
                                            }
                                            break;
                                        }

                                    default: break;
                                }
                            }
                        }
                    }
                    else
                    {
                        bFinBcleField = true;
                    }
                }
            }
        }

        /// <summary>
        /// bCountBeforeRemplirTableWithStruTpiRupt
        /// </summary>
        /// <param name="strTpiRuptArg"></param>
        private bool bCountBeforeRemplirTableWithStruTpiRupt(ref StruTpiRupt strTpiRuptArg, ref StruArg strArgArg)
        {
            string szQry;
            Recordset rcdRecordSetLocalADO = new Recordset();
            bool bStatus;

            // This counts rows under szQryWhereAll only, and the result is kept in
            // lNbreEnregInTable for later use.
            szQry = "Select Count(*) As Nbre0001 From " + strTpiRuptArg.szTableName;
            if (Strings.Len(strTpiRuptArg.szAliasName) > 0)
            {
                szQry = szQry + " As " + strTpiRuptArg.szAliasName;
            }

            if (Strings.Len(strTpiRuptArg.szQryWhereAll) > 0)
            {
                szQry = szQry + Strings.Space(1) + "Where" + Strings.Space(1);
                szQry += strTpiRuptArg.szQryWhereAll;
            }

            OpenRecordSetADODB(rcdRecordSetLocalADO, szQry, strArgArg);

            strTpiRuptArg.lNbreEnregInTable = ClassesDAO.CopyLibrary.lNullZero(vlNullValueDbADODB(rcdRecordSetLocalADO, "Nbre0001"));

            // Grouping is needed only when the count exceeds lLimiteSupBorneMax; equal counts do
            // not trigger it.
            if (strTpiRuptArg.lNbreEnregInTable > strTpiRuptArg.lLimiteSupBorneMax)
            {
                bStatus = true;
            }
            else
            {
                bStatus = false;
            }

            // The recordset is closed without being released, as the existing comment below
            // explains.
            rcdRecordSetLocalADO.Close();
            // A laisser sinon on ne peut pas faire rcdRecordSetLocalADO = null car le recordset est encore referencee apres avoir appele cette fonction comme par ex pour FrmPrinc.Organisme.bCountBeforeRemplirTableWithStruTpiRupt

            if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
            {
                ClassesDAO.CopyLibraries.logErreur("bCountBeforeRemplirTableWithStruTpiRupt", System.Convert.ToString(strTpiRuptArg.lNbreEnregInTable));
            }

            return bStatus;
        }

        /// <summary>
        /// bAvantDebutBouclePrincipaleWithStruTpiRupt
        /// </summary>
        /// <param name="strTpiRuptArg"></param>
        public bool bAvantDebutBouclePrincipaleWithStruTpiRupt(ref StruTpiRupt strTpiRuptArg, ref StruArg strArgArg)
        {
            bool bStatus;
            string szQry;

            // Distinct over the grouping fields gives one row per combination, and Order By on the
            // same list keeps them in sorted order.
            szQry = "Select Distinct " + strTpiRuptArg.szLstDictinct;

            szQry = szQry + " From " + strTpiRuptArg.szTableName;
            if (Strings.Len(strTpiRuptArg.szAliasName) > 0)
            {
                szQry = szQry + " As " + strTpiRuptArg.szAliasName;
            }

            if (Strings.Len(strTpiRuptArg.szQryWhereAll) > 0)
            {
                szQry = szQry + Strings.Space(1) + "Where" + Strings.Space(1);
                szQry += strTpiRuptArg.szQryWhereAll;
            }

            szQry = szQry + " Order By " + strTpiRuptArg.szLstDictinct;

            // rcdTpi keeps this recordset open for the whole loop, and
            // ApresFinBouclePrincipaleWithStruTpiRupt closes it.
            OpenRecordSetADODB(strTpiRuptArg.rcdTpi, szQry, strArgArg);

            // An empty result returns false and leaves bFinBcle as it was.
            if (strTpiRuptArg.rcdTpi.RecordCount > 0)
            {
                strTpiRuptArg.rcdTpi.MoveFirst();
                strTpiRuptArg.bFinBcle = false;
                bStatus = true;
            }
            else
            {
                bStatus = false;
            }

            return bStatus;
        }

        /// <summary>
        /// bTesterIfNeedRuptureWithStruTpiRupt
        /// </summary>
        /// <param name="strTpiRuptArg"></param>
        public bool bTesterIfNeedRuptureWithStruTpiRupt(ref StruTpiRupt strTpiRuptArg, ref StruArg strArgArg)
        {
            bool bStatus = true;

            //Affichage du message sur etiquette status Chargement table principale
            ArgumentsDAO.AffCompteurInFrmMain01(strTpiRuptArg.szMessRechAffLigneStatus);

            strTpiRuptArg.szLstDictinct = szListeFieldsForDistinctRuptTpi(ref strTpiRuptArg, null);
            strTpiRuptArg.bDebBcle = true;
            strTpiRuptArg.szCodeAffRuptTpi = "";

            // With no field marked bRupture there is nothing to group on, and no count query is
            // run.
            if (Strings.Len(strTpiRuptArg.szLstDictinct) == 0)
            {
                bStatus = false;
            }

            if (bStatus)
            {
                // The count runs only when grouping fields exist, so grouping needs both grouping
                // fields and more rows than the limit.
                bStatus = bCountBeforeRemplirTableWithStruTpiRupt(ref strTpiRuptArg, ref strArgArg);
            }

            strTpiRuptArg.bBoucleActivee = bStatus;

            return bStatus;
        }

        /// <summary>
        /// ApresFinBouclePrincipaleWithStruTpiRupt
        /// </summary>
        /// <param name="strTpiRuptArg"></param>
        public void ApresFinBouclePrincipaleWithStruTpiRupt(ref StruTpiRupt strTpiRuptArg)
        {
            // This closes the Distinct recordset opened in
            // bAvantDebutBouclePrincipaleWithStruTpiRupt.
            strTpiRuptArg.rcdTpi.Close();
            strTpiRuptArg.szCodeAffRuptTpi = "";
            // A laisser sinon on ne peut pas faire rcdRecordSetLocalADO = null car le recordset est encore referencee apres avoir appele cette fonction comme par ex pour FrmPrinc.Organisme.bCountBeforeRemplirTableWithStruTpiRupt
        }

        /// <summary>
        /// RenvDebutQryWithStruTpiRupt
        /// </summary>
        /// <param name="strTpiRuptArg"></param>
        private void RenvDebutQryWithStruTpiRupt(ref StruTpiRupt strTpiRuptArg)
        {
            // This builds the select and from part in szQrySelect and copies the table settings
            // into strRuptBclePro for the paging code.
            strTpiRuptArg.szQrySelect = "Select ";

            // With no field list, alias "T" gives "Select T.* " and no alias gives "Select * ".
            if (ClassesDAO.CopyLibrary.szNullVide(strTpiRuptArg.szLstFieldsForSelect) == "")
            {
                if (Strings.Len(strTpiRuptArg.szAliasName) > 0)
                {
                    strTpiRuptArg.szQrySelect = strTpiRuptArg.szQrySelect + strTpiRuptArg.szAliasName;
                    strTpiRuptArg.szQrySelect = strTpiRuptArg.szQrySelect + ".* ";
                }
                else
                {
                    strTpiRuptArg.szQrySelect = strTpiRuptArg.szQrySelect + "* ";
                }
            }
            else
            {
                strTpiRuptArg.szQrySelect = strTpiRuptArg.szQrySelect + strTpiRuptArg.szLstFieldsForSelect + Strings.Space(1);
            }

            strTpiRuptArg.szQrySelect = strTpiRuptArg.szQrySelect + "From " + strTpiRuptArg.szTableName;
            if (Strings.Len(strTpiRuptArg.szAliasName) > 0)
            {
                strTpiRuptArg.szQrySelect = strTpiRuptArg.szQrySelect + " As " + strTpiRuptArg.szAliasName;
            }

            // An empty szDebQry makes the paging query generate its own select list from the alias
            // or table name.
            strTpiRuptArg.strRuptBclePro.szDebQry = "";
            strTpiRuptArg.strRuptBclePro.szOrderBy = strTpiRuptArg.szOrderBy;
            strTpiRuptArg.strRuptBclePro.szTableName = strTpiRuptArg.szTableName;
            strTpiRuptArg.strRuptBclePro.szAliasName = strTpiRuptArg.szAliasName;
            strTpiRuptArg.strRuptBclePro.szLstFieldsForSelect = strTpiRuptArg.szLstFieldsForSelect;

            // Without an alias, the bound conditions are written against the table name, for
            // example "Tab.field >= 0".
            if (ClassesDAO.CopyLibrary.szNullVide(strTpiRuptArg.szAliasName) != "")
            {
                strTpiRuptArg.strRuptBclePro.szAliasNameForBornes = strTpiRuptArg.szAliasName;
            }
            else
            {
                strTpiRuptArg.strRuptBclePro.szAliasNameForBornes = strTpiRuptArg.szTableName;
            }
        }

        /// <summary>
        /// AppelDansBouclePrincipaleWithStruTpiRupt
        /// </summary>
        /// <param name="strTpiRuptArg"></param>
        public void AppelDansBouclePrincipaleWithStruTpiRupt(ref StruTpiRupt strTpiRuptArg)
        {
            // Order matters: ParcourtFieldsForDistinctRuptTpi must run first so that
            // szQryWhereRupt reflects the current Distinct row.
            ParcourtFieldsForDistinctRuptTpi(ref strTpiRuptArg, null);

            RenvDebutQryWithStruTpiRupt(ref strTpiRuptArg);

            // The paging count then uses the same filter as the query, so each group is counted
            // and paged on its own.
            strTpiRuptArg.strRuptBclePro.szQryWhereAll = strTpiRuptArg.szQryWhereRupt;

            strTpiRuptArg.bDebBcle = true;
            // Here the Where keyword is written without checking for an empty filter, and it is
            // followed by the Order By list.
            strTpiRuptArg.szQrySelect = strTpiRuptArg.szQrySelect + Strings.Space(1) + "Where" + Strings.Space(1);
            strTpiRuptArg.szQrySelect = strTpiRuptArg.szQrySelect + strTpiRuptArg.szQryWhereRupt;
            strTpiRuptArg.szQrySelect = strTpiRuptArg.szQrySelect + Strings.Space(1) + "Order By" + Strings.Space(1);
            strTpiRuptArg.szQrySelect = strTpiRuptArg.szQrySelect + strTpiRuptArg.szOrderBy;
        }

        /// <summary>
        /// RenvQryWithoutBoucleWithStruTpiRupt
        /// </summary>
        /// <param name="strTpiRuptArg"></param>
        public void RenvQryWithoutBoucleWithStruTpiRupt(ref StruTpiRupt strTpiRuptArg)
        {
            RenvDebutQryWithStruTpiRupt(ref strTpiRuptArg);

            // Without grouping, paging filters on szQryWhereAll alone.
            strTpiRuptArg.strRuptBclePro.szQryWhereAll = strTpiRuptArg.szQryWhereAll;

            // Where is added only when szQryWhereAll is non-empty, while Order By is always
            // appended.
            if (Strings.Len(strTpiRuptArg.szQryWhereAll) > 0)
            {
                strTpiRuptArg.szQrySelect = strTpiRuptArg.szQrySelect + Strings.Space(1) + "Where" + Strings.Space(1);
                strTpiRuptArg.szQrySelect = strTpiRuptArg.szQrySelect + strTpiRuptArg.szQryWhereAll;
            }
            strTpiRuptArg.szQrySelect = strTpiRuptArg.szQrySelect + Strings.Space(1) + "Order By" + Strings.Space(1);
            strTpiRuptArg.szQrySelect = strTpiRuptArg.szQrySelect + strTpiRuptArg.szOrderBy;
        }

        #endregion

        #region RcdAdo

        /// <summary>
        /// SetDbValueRcdToRcdADODBSameField
        /// </summary>
        /// <param name="rcdDestArg"></param>
        /// <param name="rcdOrigArg"></param>
        /// <param name="szNameFieldOrigArg"></param>
        public void SetDbValueRcdToRcdADODBSameField(ref ADODB.Recordset rcdDestArg, ref ADODB.Recordset rcdOrigArg, string szNameFieldOrigArg)
        {
            // The same field name is used on both sides, and the value, DBNull included, is copied
            // unchanged.
            rcdDestArg.Fields[szNameFieldOrigArg].Value = rcdOrigArg.Fields[szNameFieldOrigArg].Value;
        }

        #endregion

        /// <summary>
        /// szGIRenvOpenDataSourceOleDb
        /// </summary>
        /// <param name="szServerInstanceNameArg"></param>
        /// <param name="szNameUserSaArg"></param>
        /// <param name="szBaseNameGIArg"></param>
        /// <param name="szPassWordSaArg"></param>
        /// <param name="szNomTableArg"></param>
        /// <returns></returns>
        public string szGIRenvOpenDataSourceOleDb(string szServerInstanceNameArg, string szNameUserSaArg, string szBaseNameGIArg, string szPassWordSaArg, string szNomTableArg)
        {
            string szReqSql;

            // The provider name goes through Library.szRenvChaineSQL. Server, user and password
            // are inserted as plain text into the OPENDATASOURCE argument.
            szReqSql = "OPENDATASOURCE(" + ClassesDAO.Library.szRenvChaineSQL("SQLOLEDB", false) + ", 'Data Source=" + szServerInstanceNameArg;
            szReqSql = szReqSql + ";User ID=" + szNameUserSaArg;
            // The result has the form OPENDATASOURCE(provider, 'Data Source=...;User
            // ID=...;Password=...').base.dbo.table and can be used wherever a table name is
            // expected, with the password part of the SQL text.
            szReqSql = szReqSql + ";Password=" + szPassWordSaArg + "')." + szBaseNameGIArg + ".dbo." + szNomTableArg;

            return szReqSql;
        }

        /// <summary>
        /// AddEventWithBillingEvent
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="billingEvent"></param>
        public void AddEventWithBillingEvent(ref StruArg strArgArg, CalneLia.Billing.Model.BillingEvent billingEvent)
        {
            // The event is added only when the configured base exists and its Evenements table has
            // a jevNoEnregScx column. Each check opens and closes the main connection, and the &&
            // skips the column check when the base is missing.
            if (bTesterBaseGIExisteOnSqlServerADODB(strArgArg) && ClassesDAO.LibraryBdd.bRechFieldInSqlServerDatabaseGI(ref strArgArg, "Evenements", "jevNoEnregScx"))
            {
                ArgumentsDAO.billingService.AddEvent(billingEvent);
            }
        }
    }
}
