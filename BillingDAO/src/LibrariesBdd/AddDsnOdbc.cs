/*
 * Registers ODBC data sources for the SQL Server driver through the Windows installer function
 * SQLConfigDataSourceW. The two public methods build the same attribute list, taking the server
 * and database from ArgumentsDAO; they differ only in the DSN name and description. Each returns
 * the API's success flag, or false if an exception was raised. In development mode the attribute
 * list is logged, and errors are shown in a dialog as well as logged.
 */
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace BillingDAO.LibrariesBdd
{
    public class AddDsnOdbc
    {
        #region Réf: http://www.vbfrench.net/forum/creer-un-fichier-dsn-par-programmation-t32796.html#            
        /// <summary>
        /// Passing 0 as hwndParent registers the source without showing any ODBC setup dialog.
        /// </summary>
        [DllImport("ODBCCP32.DLL", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool SQLConfigDataSourceW(uint hwndParent, RequestFlags fRequest, string lpszDriver,
string lpszAttributes);
        /// <summary>
        /// The values start at 1 so they line up with the ODBC installer request codes. The ADD,
        /// CONFIG and REMOVE members act on user data sources; the SYS members act on system-wide
        /// data sources.
        /// </summary>
        private enum RequestFlags
        {
            ODBC_ADD_DSN = 1, // Add data source
            ODBC_CONFIG_DSN, // Configure (edit) data source
            ODBC_REMOVE_DSN, // Remove data source
            ODBC_ADD_SYS_DSN, // add system dsn
            ODBC_CONFIG_SYS_DSN, // Configure (edit) DSN
            ODBC_REMOVE_SYS_DSN, // Remove system DSN
            ODBC_REMOVE_DEFAULT_DSN // Remove default DSN
        }
        #endregion
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public AddDsnOdbc(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Adds a user DSN named GIEVO. Trusted_Connection=no selects SQL Server authentication,
        /// and no user name or password is stored in the DSN.
        /// </summary>
        public bool AddDsnServer()
        {
            bool bResult = false;
            string aszAttribs = string.Empty;
            try
            {
                RequestFlags RequestFlags = RequestFlags.ODBC_ADD_DSN;
                string szDriver = "SQL Server";
                string szDSN = "DSN=" + "GIEVO"; // DSN=monDSN
                string szServer = "SERVER=" + ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm;
                string szDescription = "DESCRIPTION=" + "GIEVO"; // DESCRIPTION=ma description
                string szDB = "Database=" + ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                string szRegional = "Regional=yes";
                string szTrusted_Connection = "Trusted_Connection=no";
                string szLanguage = "Language=Français";
                // Each "key=value" pair ends with "\0", giving for example
                // "DSN=GIEVO\0SERVER=...\0...Language=Français\0". The string terminator added
                // during marshalling then closes the list, which is the double-null layout the API
                // expects.
                string szAttribs = new[] { szDSN, szServer, szDescription, szDB, szRegional, szTrusted_Connection, szLanguage }.Aggregate("", (str, line) => str + line + "\0");

                aszAttribs = szAttribs;
                bResult = SQLConfigDataSourceW(0, RequestFlags, szDriver, szAttribs);

                // The attributes are logged at Warning level only in development mode, whether or
                // not registration succeeded.
                if (ArgumentsDAO.strArg.GetCoalaEnDevFrm() == true)
                {
                    ClassesDAO.CopyLibraries.logErreur("DSN/ODBC GIEVO", aszAttribs, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Warning);
                }

            }
            catch (Exception ex)
            {
                // aszAttribs is copied before the call so the error report can include whatever
                // attribute list had been built.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddDsnServer", aszAttribs, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

            }
            return bResult;
        }

        /// <summary>
        /// Génération du DSN BI_GI pour accéder a la BDD sur BEXP
        /// </summary>
        public bool GenerationDsnBI_GI()
        {
            bool bResult = false;
            string aszAttribs = string.Empty;
            try
            {
                // Uses the same driver and attribute layout as AddDsnServer, with the DSN named
                // BI_GI and its own description. A DSN that already exists under that name is
                // registered again with these values.
                RequestFlags RequestFlags = RequestFlags.ODBC_ADD_DSN;
                string szDriver = "SQL Server";
                string szDSN = "DSN=" + "BI_GI"; // DSN=monDSN
                string szServer = "SERVER=" + ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm;
                string szDescription = "DESCRIPTION=" + "Décisionnel sur Business Expert"; // DESCRIPTION=ma description
                string szDB = "Database=" + ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                string szRegional = "Regional=yes";
                string szTrusted_Connection = "Trusted_Connection=no";
                string szLanguage = "Language=Français";
                string szAttribs = new[] { szDSN, szServer, szDescription, szDB, szRegional, szTrusted_Connection, szLanguage }.Aggregate("", (str, line) => str + line + "\0");

                aszAttribs = szAttribs;
                bResult = SQLConfigDataSourceW(0, RequestFlags, szDriver, szAttribs);

                if (ArgumentsDAO.strArg.GetCoalaEnDevFrm() == true)
                {
                    ClassesDAO.CopyLibraries.logErreur("DSN/ODBC BI_GI", aszAttribs, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Warning);
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "GenerationDsnBI_GI", aszAttribs, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bResult;
        }
    }
}
