/*
 * Administers the GI SQL Server database: it measures and shrinks the transaction logs, reads and
 * switches auto-shrink, auto-close and multi-user, raises the compatibility level, manages one
 * extended property and builds a text report. Most methods take a StruCreateDatabase by ref, open
 * a connection through ClassesDAO.LibraryBdd, run SQL, store their findings on that struct and
 * close the connection; a caught exception shows an error dialog and yields false. The
 * With-DialogBox methods clone the caller's arguments into a new struct, ask for confirmation,
 * start the service, check that the database exists and then chain the lower methods. Truncation
 * needs the maximum log size and the engine version on the struct first.
 */
namespace BillingDAO.MajStruBase
{
    using System;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic;
    using ADODB;
    using CalneLia.BillingCore.Database;
    using BillingDAO.Libraries;
    using BillingDAO.ConstantsTypes;
    using Microsoft.Win32;
    using BillingDAO.MajStruBase;
    using CalneLia.Billing.Model;
    using CalneLia.Core.Model.Common;
    using Interaction = Microsoft.VisualBasic.Interaction;
    /// <summary>
    /// Holds no state beyond the two collaborators set in the constructor. Each action receives its
    /// data in a StruCreateDatabase or a StruArg, so results come back only through ref structs and
    /// return values, and one instance can serve any sequence of calls.
    /// </summary>
    public class MajStruBase06 //29032016
    {
        /// <summary>
        /// Supplies the development flag read by the wait methods, the application title setter and
        /// the check on whether the main form can be shown. It is also handed to every
        /// StruCreateDatabase, EmplacementExeDLL and ClsVersionsBaseSql built here.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gateway to all helpers: Library and CopyLibrary for formatting and null handling,
        /// LibraryBdd for connections, recordsets and statements, CopyLibraries for error dialogs
        /// and logging, and the sibling MajStruBase and CoalaIni objects for service start,
        /// existence checks, rights and ini reads.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        //30032016
        public MajStruBase06(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
          // Both references are stored without a check, so a null argument surfaces only when a
          // method first dereferences it.
          ArgumentsDAO = myArgumentsDAO;
          ClassesDAO = myClassesDAO;
        }

        //29032016
        private string szRenvQrySysFilesFichierLogBaseGI(ref StruCreateDatabase strCreateDatabaseArg)
        {
          //29032016
          string szRenvQrySysFilesFichierLogBaseGIRet = string.Empty;

          // Builds a query on SysFiles that tags each file of the current database as log or data.
          // It tests the 0x40 bit of status, so it reads the database the connection is currently
          // on; the caller must open the GI database first.
          szRenvQrySysFilesFichierLogBaseGIRet = "SELECT CASE WHEN status & CAST(0x40 AS INT) =  CAST(0x40 AS INT) ";
          // FileLogTransactions and FileDatas are the labels the reading loops compare, after
          // trimming, with TypeFileDataBaseGI, and RechPathFileNameFileTransactionLog compares
          // them with szTypeFileSysFiles; a change to either label must be matched in those
          // places.
          szRenvQrySysFilesFichierLogBaseGIRet = szRenvQrySysFilesFichierLogBaseGIRet + "THEN " + ClassesDAO.Library.szRenvChaineSQL("FileLogTransactions", false) + Strings.Space(1);
          szRenvQrySysFilesFichierLogBaseGIRet = szRenvQrySysFilesFichierLogBaseGIRet + "ELSE " + ClassesDAO.Library.szRenvChaineSQL("FileDatas", false) + Strings.Space(1);
          szRenvQrySysFilesFichierLogBaseGIRet = szRenvQrySysFilesFichierLogBaseGIRet + "END As TypeFileDataBaseGI," + Strings.Space(1);
          // nomLogique is the logical file name that bCompacterAllFilesLogBaseGIInf200Mo copies
          // into szLogicNameLog before each per-file truncation, and the name DBCC SHRINKFILE then
          // receives.
          szRenvQrySysFilesFichierLogBaseGIRet = szRenvQrySysFilesFichierLogBaseGIRet + "name As nomLogique," + Strings.Space(1);
          // pathFileName is the physical path of the file, listed in the report lines built by
          // RechPathFileNameFileTransactionLog.
          szRenvQrySysFilesFichierLogBaseGIRet = szRenvQrySysFilesFichierLogBaseGIRet + "filename As pathFileName," + Strings.Space(1);
          // Size is counted in 8 KB pages, so pages * 8 / 1024 gives whole megabytes with integer
          // division; for example 32768 pages gives 256 MB, and 100 pages gives 0.
          szRenvQrySysFilesFichierLogBaseGIRet = szRenvQrySysFilesFichierLogBaseGIRet + "((Size * 8) / 1024) As sizeFile" + Strings.Space(1);
          // Each fragment ends with a space so the next one stays separated; the optional filter
          // below adds its own leading space before Where.
          szRenvQrySysFilesFichierLogBaseGIRet += "FROM SysFiles ";
          // When no logical log name is set, all files are returned; callers that loop over every
          // log file clear szLogicNameLog beforehand for this reason.
          if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.szLogicNameLog)) != 0)
          {
            // With a name set the query returns only that file, which is how the size test
            // measures just the log being shrunk while bTruncateOneFileGiLogOfSqlServer runs.
            szRenvQrySysFilesFichierLogBaseGIRet = szRenvQrySysFilesFichierLogBaseGIRet + Strings.Space(1) + "Where" + Strings.Space(1);
            // szRenvChaineSQL turns the name into a SQL string literal, so the filter is a plain
            // text equality on the logical name; a name that matches no file gives an empty result
            // and therefore a sum of 0.
            szRenvQrySysFilesFichierLogBaseGIRet = szRenvQrySysFilesFichierLogBaseGIRet + "name = " + ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.szLogicNameLog, false);
          }
          // Only the text is built here; the caller runs it on whatever database its connection is
          // open on, which must be the GI database for the file list to make sense.
          return szRenvQrySysFilesFichierLogBaseGIRet;
        }

        /// <summary>
        /// Used for every database name placed in ALTER DATABASE, BACKUP LOG and sp_dbcmptlevel
        /// statements and for the logical file name inside DBCC SHRINKFILE.
        /// </summary>
        private string szRenvNomObjetSQL(string szNomArg)
        {
          // Escapes a name as a bracketed SQL Server identifier: each ']' is doubled and the whole
          // is wrapped in brackets, so "Gest]ion" becomes "[Gest]]ion]". A null name gives "[]".
          return "[" + (szNomArg ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Used where the database name must be a literal rather than an identifier: the
        /// sp_dboption call and both DATABASEPROPERTYEX queries.
        /// </summary>
        private string szRenvTexteSQL(string szTexteArg)
        {
          // Doubles single quotes so the text can sit inside a T-SQL string literal; the caller
          // supplies the surrounding quotes. A null text gives an empty string.
          return (szTexteArg ?? "").Replace("'", "''");
        }

        //29032016
        public bool bRechTailleInitialeLogTransactionSQL(ref StruCreateDatabase strCreateDatabaseArg)
        {
          // Returns true unless an exception is caught; the size itself comes back in
          // lTailleFileLogTransactionInitial. When the function is not found, no query runs and
          // the value already on the struct is kept, unless it is 0, in which case the default
          // applies.
          bool bRechTailleInitialeLogTransactionSQLRet = default;
          // Created before try so the same object can be handed to CloseNothingRecordSetADO once
          // the value is read.
          Recordset adoRecordset = new RecordsetClass();
          bool bReturn;
          // Declared outside try so the catch can pass the query text to the error dialog; it is
          // still empty when the failure happens before the SELECT is built.
          string szSql = string.Empty;

          try
          {
            bReturn = true;
            string szAliasFunction, szAliasColumn;
            szAliasColumn = "TailleInitialeLogTransactionSQL001";
            szAliasFunction = "lGIRenvTailleInitialeLogTransactionSQL";
            // The existence check on the function comes first, so a database without it never
            // opens a connection here and goes straight to the zero check.
            if (ClassesDAO.LibraryBdd.bRechStoredFunctionInSqlServerDatabaseGI(ref strCreateDatabaseArg.strArg, szAliasFunction))
            {
              ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
              // The scalar function takes no arguments and is aliased so vlNullValueDbADODB can
              // read its value by column name.
              szSql = "SELECT dbo." + szAliasFunction + "() As " + szAliasColumn;
              ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoRecordset, szSql, strCreateDatabaseArg.strArg);
              // No row leaves the field untouched; the zero check below then decides whether the
              // default applies.
              if (adoRecordset.RecordCount > 0)
              {
                // lNullZero turns a NULL result into 0, which the check below then replaces with
                // 256.
                strCreateDatabaseArg.lTailleFileLogTransactionInitial = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(adoRecordset, szAliasColumn));
              }
              ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(adoRecordset);
            }

            // This check also runs when the function is absent, so
            // lTailleFileLogTransactionInitial is never left at 0 after a successful call.
            if (strCreateDatabaseArg.lTailleFileLogTransactionInitial == 0)
            {
              // Worked case: the function returns NULL or 0, so the initial size becomes 256 MB; a
              // result of 512 is kept as 512.
              strCreateDatabaseArg.lTailleFileLogTransactionInitial = 256;
            }
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bRechTailleInitialeLogTransactionSQL", szSql, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          finally
          {
            {
              // The connection is closed in finally, so it is closed even when the lookup throws.
              ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
          }

          bRechTailleInitialeLogTransactionSQLRet = bReturn;
          return bRechTailleInitialeLogTransactionSQLRet;
        }

        //29032016
        public bool bRechTailleMaxLogTransactionSQL(ref StruCreateDatabase strCreateDatabaseArg)
        {
          // Same flow as the initial-size lookup, but the result is stored raw in
          // vlTailleMaxLogTransactionSQL, so every reader passes it through lNullZero. This value
          // is both the threshold the size test compares against and the target DBCC SHRINKFILE
          // aims at.
          bool bRechTailleMaxLogTransactionSQLRet = default;
          Recordset adoRecordset = new RecordsetClass();
          bool bReturn;
          string szSql = string.Empty;

          try
          {
            bReturn = true;
            string szAliasFunction, szAliasColumn;
            szAliasColumn = "TailleMaxLogTransactionSQL001";
            szAliasFunction = "lGIRenvTailleMaxLogTransactionSQL";
            if (ClassesDAO.LibraryBdd.bRechStoredFunctionInSqlServerDatabaseGI(ref strCreateDatabaseArg.strArg, szAliasFunction))
            {
              ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
              szSql = "SELECT dbo." + szAliasFunction + "() As " + szAliasColumn;
              ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoRecordset, szSql, strCreateDatabaseArg.strArg);
              if (adoRecordset.RecordCount > 0)
              {
                // The raw column value is kept, NULL included, until the lNullZero check just
                // after.
                strCreateDatabaseArg.vlTailleMaxLogTransactionSQL = ClassesDAO.LibraryBdd.vlNullValueDbADODB(adoRecordset, szAliasColumn);
              }
              ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(adoRecordset);
            }

            // lNullZero turns a null or empty result into 0, so a function returning NULL also
            // gets the 256 default.
            if (ClassesDAO.CopyLibrary.lNullZero(strCreateDatabaseArg.vlTailleMaxLogTransactionSQL) == 0)
            {
              // With no function, a NULL or a 0, the maximum becomes 256 MB, so logs that add up
              // to 300 MB count as too big and 200 MB do not.
              strCreateDatabaseArg.vlTailleMaxLogTransactionSQL = 256;
            }
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bRechTailleMaxLogTransactionSQL", szSql, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          finally
          {
            {
              // Runs even when the function was absent and this method opened no connection
              // itself.
              ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
          }

          bRechTailleMaxLogTransactionSQLRet = bReturn;
          return bRechTailleMaxLogTransactionSQLRet;
        }

        /// <summary>
        /// Sums the size in MB of every log file returned by the SysFiles query and compares it
        /// with vlTailleMaxLogTransactionSQL. iResultArg is 0 when they are equal, 1 when the sum
        /// is larger and -1 when it is smaller. For example, with logs of 300 MB and a maximum of
        /// 256, iResultArg is 1.
        /// </summary>
        private bool bTesterIfTailleFichierLogBaseGISup256Mo(ref StruCreateDatabase strCreateDatabaseArg, ref int iResultArg)
        {
          // Holds the SysFiles query so the catch can show it; it is empty if the failure happens
          // while the query is being built.
          string szSql = string.Empty;
          bool bEOF;
          int lSomme;
          bool bReturn;
          // This method does not open or close the database connection itself; it relies on the
          // caller having opened the GI database.
          Recordset ADOrstQryFileSysFiles = new RecordsetClass();

          try
          {
            bReturn = true;
            // The sum restarts at 0 on every call, since a single file is measured up to three
            // times during one truncation.
            lSomme = 0;
            // The query filters on szLogicNameLog when it is set, so during a per-file truncation
            // only that file is summed; with the name cleared, every log file of the database
            // counts.
            szSql = szRenvQrySysFilesFichierLogBaseGI(ref strCreateDatabaseArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(ADOrstQryFileSysFiles, szSql, strCreateDatabaseArg.strArg);
            // An empty result leaves lSomme at 0, so it is reported as below the maximum unless
            // the maximum is also 0.
            if (ADOrstQryFileSysFiles.RecordCount > 0)
            {
              // The loop ends on the recordset's EOF; MoveNext runs only while a current row
              // exists, so an empty tail cannot overrun.
              bEOF = false;
              while (!bEOF)
              {
                if (!ADOrstQryFileSysFiles.EOF)
                {
                  // Data files are passed over; only rows labelled as log files add to the sum.
                  if (Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADOrstQryFileSysFiles, "TypeFileDataBaseGI"))) == "FileLogTransactions")
                  {
                    // sizeFile is already whole MB from the query, and a NULL size adds 0.
                    lSomme += ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADOrstQryFileSysFiles, "sizeFile"));
                  }
                  ADOrstQryFileSysFiles.MoveNext();
                }
                else
                {
                  bEOF = true;
                }
              }
            }
            // Only the recordset is closed; the connection stays open for the caller's next
            // statements.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(ADOrstQryFileSysFiles);
            // Worked case: logs of 256 MB against a maximum of 256 give 0, and callers that shrink
            // only on a positive result leave the file alone.
            if (lSomme == ClassesDAO.CopyLibrary.lNullZero(strCreateDatabaseArg.vlTailleMaxLogTransactionSQL))
            {
              iResultArg = 0;
            }
            else if (lSomme > ClassesDAO.CopyLibrary.lNullZero(strCreateDatabaseArg.vlTailleMaxLogTransactionSQL))
            {
              iResultArg = 1;
            }
            else
            {
              // A sum of 100 MB against 256 gives -1, which
              // bModifierTailleInitialeFileLogSqlServer reads as the signal to grow the file.
              iResultArg = -1;
            }
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bTesterIfTailleFichierLogBaseGISup256Mo", szSql, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          // The result is meaningful only when true is returned; after an exception iResultArg
          // keeps whatever value it held before the call.
          return bReturn;
        }

        /// <summary>
        /// Tries progressively stronger steps to bring one log file, named in szLogicNameLog, down
        /// to the maximum size. The size is measured again before each step, so each step runs only
        /// while the log is still too big. Every step that runs sets bLogTruncated.
        /// </summary>
        private bool bTruncateOneFileGiLogOfSqlServer(ref StruCreateDatabase strCreateDatabaseArg)
        {
          // Issues its statements on the connection already opened on the GI database by
          // bCompacterAllFilesLogBaseGIInf200Mo, since neither the size test nor the statements
          // here open one.
          bool bTruncateOneFileGiLogOfSqlServerRet = default, bReturn;
          string szSql = string.Empty, szSqlTemp = string.Empty;
          // Starts at 0 so no step fires unless a measurement succeeds and reports a positive
          // result.
          int iResult = 0;
          try
          {
            bReturn = true;
            // The SHRINKFILE target is the maximum size in MB; the same command is reused as the
            // last step.
            szSqlTemp = "DBCC SHRINKFILE(" + szRenvNomObjetSQL(strCreateDatabaseArg.szLogicNameLog);
            szSqlTemp = szSqlTemp + "," + Strings.Space(1);
            // szRenvNbreSQLInteger formats the maximum as an integer literal; with the maximum of
            // 1 set by the auto-shrink routines, the shrink aims at 1 MB.
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(strCreateDatabaseArg.vlTailleMaxLogTransactionSQL, false);
            szSqlTemp += ")";
            // First attempt: a plain shrink of the file.
            bReturn = bTesterIfTailleFichierLogBaseGISup256Mo(ref strCreateDatabaseArg, ref iResult);
            // Only a positive result, meaning the sum exceeds the maximum, triggers the shrink;
            // equal or smaller sizes skip it and leave bLogTruncated as it was.
            if ((bReturn) && (iResult > 0)) 
            {
              ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlTemp, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
              // bLogTruncated is only ever set to true in this class, so after a run over all
              // files it tells whether any step ran on any of them.
              strCreateDatabaseArg.bLogTruncated = true;
            }

            // A failed measurement makes bReturn false, which skips every later step and is
            // returned to the caller, stopping the loop over files.
            if (bReturn)
            {
              // Measured again so the stronger truncation runs only when the plain shrink did not
              // bring the file under the maximum.
              bReturn = bTesterIfTailleFichierLogBaseGISup256Mo(ref strCreateDatabaseArg, ref iResult);

              if ((bReturn) && (iResult > 0))
              {
                // Engines below major version 10 still accept BACKUP LOG WITH TRUNCATE_ONLY. Newer
                // engines do not, so the log is cleared by switching the database to SIMPLE
                // recovery and then back to FULL.
                if (strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer < 10)
                {
                  //29032016
                  szSql = @"BACKUP LOG " + szRenvNomObjetSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm) + " WITH TRUNCATE_ONLY";
                  // BACKUP LOG and the recovery switches name the whole database taken from
                  // vszBaseSvrFrm, not the logical file, so they act on every log of the database
                  // at once.
                  ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                  strCreateDatabaseArg.bLogTruncated = true;
                }
                else
                {
                  // SIMPLE must come before FULL in this order. Switching to SIMPLE truncates the
                  // inactive log; switching back restores the recovery model, but the log backup
                  // chain restarts from this point.
                  szSql = @"ALTER DATABASE " + szRenvNomObjetSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm) + " SET RECOVERY SIMPLE";
                  ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                  // The flag is set between the two switches, so it is already true if the second
                  // statement throws.
                  strCreateDatabaseArg.bLogTruncated = true;

                  //29032016
                  szSql = @"ALTER DATABASE " + szRenvNomObjetSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm) + " SET RECOVERY FULL";
                  // Sets FULL whatever recovery model the database had before the SIMPLE switch.
                  ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                  strCreateDatabaseArg.bLogTruncated = true;
                }
              }
            }

            // The log is measured once more: after truncation the file is still large until it is
            // shrunk again.
            if (bReturn)
            {
              // Third measurement: truncation frees space inside the file, and only a further
              // shrink hands it back, so the file size drops at this step.
              bReturn = bTesterIfTailleFichierLogBaseGISup256Mo(ref strCreateDatabaseArg, ref iResult);

              if ((bReturn) && (iResult > 0))
              {
                // Reuses the SHRINKFILE text built at the top, with the same logical name and
                // target.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlTemp, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                strCreateDatabaseArg.bLogTruncated = true;
              }
            }
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bTruncateOneFileGiLogOfSqlServer", szSql, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          bTruncateOneFileGiLogOfSqlServerRet = bReturn;
          return bTruncateOneFileGiLogOfSqlServerRet;
        }

        /// <summary>
        /// Refreshes the engine version, which bTruncateOneFileGiLogOfSqlServer needs to choose
        /// between TRUNCATE_ONLY and the recovery switch, then runs that truncation on every log
        /// file of the GI database.
        /// </summary>
        private bool bCompacterAllFilesLogBaseGIInf200Mo(ref StruCreateDatabase strCreateDatabaseArg)
        {
          string szSql = string.Empty;
          bool bEOF, bReturn = true;
          Recordset ADOrstQryFileSysFiles = new RecordsetClass();

          try
          {
            // Read first because bTruncateOneFileGiLogOfSqlServer compares it with 10 for every
            // file; lfRechNoVersionMajorMinorMoteurBaseSqlServer returns a double that
            // lNombreDoubleToInt converts.
            strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.LibraryBdd.lfRechNoVersionMajorMinorMoteurBaseSqlServer(ref strCreateDatabaseArg.strArg));
            // This connection stays open through the whole loop, including all nested measurements
            // and statements, and is closed in finally.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            bReturn = true;
            // szLogicNameLog is cleared so the SysFiles query returns every file instead of only
            // the last log that was processed.
            strCreateDatabaseArg.szLogicNameLog = "";
            szSql = szRenvQrySysFilesFichierLogBaseGI(ref strCreateDatabaseArg);
            // The outer recordset lists every file and stays open while the nested size tests open
            // their own recordsets on the same connection.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(ADOrstQryFileSysFiles, szSql, strCreateDatabaseArg.strArg);
            if (ADOrstQryFileSysFiles.RecordCount > 0)
            {
              bEOF = false;
              while (!bEOF)
              {
                if (!ADOrstQryFileSysFiles.EOF)
                {
                  // Data file rows are passed over without touching szLogicNameLog.
                  if (Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADOrstQryFileSysFiles, "TypeFileDataBaseGI"))) == "FileLogTransactions")
                  {
                    // The name is put on the shared struct before the call because both the size
                    // filter and SHRINKFILE read it from there; after the loop it holds the last
                    // log processed.
                    strCreateDatabaseArg.szLogicNameLog = Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADOrstQryFileSysFiles, "nomLogique")));
                    if (!bTruncateOneFileGiLogOfSqlServer(ref strCreateDatabaseArg))
                    {
                      // The first failing file stops the loop and makes the whole method return
                      // false; the files after it are not processed.
                      bEOF = true;
                      bReturn = false;
                    }
                  }
                  // MoveNext still runs once after a failure sets bEOF, and the loop then exits on
                  // the flag.
                  ADOrstQryFileSysFiles.MoveNext();
                }
                else
                {
                  bEOF = true;
                }
              }
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(ADOrstQryFileSysFiles);
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bCompacterAllFilesLogBaseGIInf200Mo", szSql, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          finally
          {
            {
              ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
          }

          // False means either a caught exception or one file whose truncation failed; the struct
          // then reflects the files handled up to that point.
          return bReturn;
        }

        //29032016
        public bool bTesterSqlServerIsExpressEdition(ref StruCreateDatabase strCreateDatabaseArg)
        {
          string szSql = string.Empty;
          bool bReturn = true;
          Recordset adoRstQry = new RecordsetClass();

          try
          {
            bReturn = true;
            // The flag is reset before the query, so a failed query leaves it false.
            strCreateDatabaseArg.bSqlServerIsExpressEdition = false;
            // The GI database is opened although @@Version describes the whole instance, so this
            // test goes through the same connection as the other checks.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // @@Version returns a single text row describing product, version and edition.
            szSql = "SELECT @@Version As version001";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoRstQry, szSql, strCreateDatabaseArg.strArg);
            if (adoRstQry.RecordCount > 0)
            {
              string szVersion;
              szVersion = ClassesDAO.LibraryBdd.vszNullValueDbADODB(adoRstQry, "version001");
              // InStr with Binary compare is case-sensitive and returns 0 when the text is absent;
              // a version text holding either Express Edition or Desktop Engine sets the flag,
              // anything else clears it.
              if ((Strings.InStr(szVersion, "Express Edition", Microsoft.VisualBasic.CompareMethod.Binary) == 0) && (Strings.InStr(szVersion, "Desktop Engine", Microsoft.VisualBasic.CompareMethod.Binary) == 0))
              {
                strCreateDatabaseArg.bSqlServerIsExpressEdition = false;
              }
              else
              {
                strCreateDatabaseArg.bSqlServerIsExpressEdition = true;
              }
            }
            // Closed before the finally closes the connection.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(adoRstQry);
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bTesterSqlServerIsExpressEdition", szSql, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          finally
          {
            {
              ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
          }

          // True even when no row came back, in which case the flag stays false.
          return bReturn;
        }

        /// <summary>
        /// Grows the GI log file to the initial size when the total log size is below it. The
        /// maximum is temporarily replaced by the initial size only for the comparison, then
        /// restored.
        /// </summary>
        public bool bModifierTailleInitialeFileLogSqlServer(ref StruCreateDatabase strCreateDatabaseArg)
        {
          bool bModifierTailleInitialeFileLogSqlServerRet = false, bReturn;
          string szSql = string.Empty;
          // lTailleMax holds the real maximum while the shared field is borrowed for the
          // comparison.
          int lTailleMax, iResult = 0;

          try
          {
            bReturn = true;
            // Opened here because the size test relies on an already open GI connection.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            lTailleMax = ClassesDAO.CopyLibrary.lNullZero(strCreateDatabaseArg.vlTailleMaxLogTransactionSQL);
            // Worked case: an initial size of 256 is placed in the maximum field, so the test
            // compares the total log size with 256 instead of the real maximum.
            strCreateDatabaseArg.vlTailleMaxLogTransactionSQL = strCreateDatabaseArg.lTailleFileLogTransactionInitial;
            bReturn = bTesterIfTailleFichierLogBaseGISup256Mo(ref strCreateDatabaseArg, ref iResult);
            // Only a total below the initial size leads to the ALTER; an equal or larger log is
            // left as it is.
            if ((bReturn) && (iResult < 0))
            {
              // For an initial size of 256 the whole text reads ALTER DATABASE [name] MODIFY FILE
              // (NAME = GI_log, SIZE = 256MB, FILEGROWTH = 10%, MAXSIZE = UNLIMITED).
              szSql = "ALTER DATABASE " + szRenvNomObjetSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);
              szSql += " MODIFY FILE";
              // The logical file name GI_log is fixed here rather than taken from szLogicNameLog.
              szSql += " (NAME = GI_log";
              // Convert.ToString renders the integer as plain digits.
              szSql = szSql + ", SIZE = " + Convert.ToString(strCreateDatabaseArg.lTailleFileLogTransactionInitial);
              // The size value is followed directly by "MB", so an initial size of 256 produces
              // SIZE = 256MB.
              szSql += "MB, FILEGROWTH = 10%, MAXSIZE = UNLIMITED)";
              // After this the file grows in 10% steps with no upper limit.
              ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            // The saved maximum is restored only on the success path; if an exception is thrown,
            // the struct keeps the initial size as its maximum.
            strCreateDatabaseArg.vlTailleMaxLogTransactionSQL = lTailleMax;
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bModifierTailleInitialeFileLogSqlServer", szSql, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          bModifierTailleInitialeFileLogSqlServerRet = bReturn;
          return bModifierTailleInitialeFileLogSqlServerRet;
        }

        /// <summary>
        /// Opens the GI database and runs the stored procedure
        /// procGIActiverOpenRowSetOpenDataSource; whatever the procedure changes is decided inside
        /// it. True means only that no exception was caught.
        /// </summary>
        public bool bActiverOpenRowSetOpenDataSourceSqlServer(ref StruCreateDatabase strCreateDatabaseArg)
        {
          bool bActiverOpenRowSetOpenDataSourceSqlServerRet = false, bReturn;
          string szSql = string.Empty;

          try
          {
            bReturn = true;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            szSql = "EXECUTE procGIActiverOpenRowSetOpenDataSource";
            // The procedure takes no parameters.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bActiverOpenRowSetOpenDataSourceSqlServer", szSql, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          bActiverOpenRowSetOpenDataSourceSqlServerRet = bReturn;
          return bActiverOpenRowSetOpenDataSourceSqlServerRet;
        }

        /// <summary>
        /// bOptionOFFArg is not read; the statement always sets auto_close OFF. It runs on a master
        /// connection because the target database is named explicitly in the ALTER statement.
        /// </summary>
        public bool bModifierOptionAutoCloseOnBaseSql(ref StruCreateDatabase strCreateDatabaseArg, bool bOptionOFFArg)
        {
          bool bModifierOptionAutoCloseOnBaseSqlRet = default, bReturn;
          string szSql = string.Empty;

          try
          {
            bReturn = true;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, (int)EnumBaseOpened.BaseMaster, EnumBaseOpened.BaseMaster, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);    //29032016
            // For a database named Compta the text is ALTER DATABASE [Compta] SET auto_close OFF.
            szSql = "ALTER DATABASE " + szRenvNomObjetSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm) + " SET auto_close OFF";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bModifierOptionAutoCloseOnBaseSql", szSql, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          finally
          {
            {
              // Finally closes the master connection whether or not the ALTER succeeded.
              ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
          }

          bModifierOptionAutoCloseOnBaseSqlRet = bReturn;
          return bModifierOptionAutoCloseOnBaseSqlRet;
        }

        /// <summary>
        /// sp_dboption does not exist from major version 11 onward. Older engines use it with a
        /// TRUE/FALSE string; newer ones use ALTER DATABASE ... SET AUTO_SHRINK ON/OFF.
        /// </summary>
        public bool bModifierOptionAutoShrinkOnBaseSql(ref StruCreateDatabase strCreateDatabaseArg, bool bOptionArg)
        {
          bool bModifierOptionAutoShrinkOnBaseSqlRet = default, bReturn;
          string szSql = string.Empty, szOption = string.Empty;

          try
          {
            bReturn = true;
            // Refreshed on every call, since the statement form depends on it; a 0 from a failed
            // lookup selects the older sp_dboption form.
            strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.LibraryBdd.lfRechNoVersionMajorMinorMoteurBaseSqlServer(ref strCreateDatabaseArg.strArg));
            // Unlike the auto-close switch, this one runs on the GI database connection.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            if (strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer < 11)
            {
              szOption = ClassesDAO.Library.szRenvUpperTrueFalseWithBoolean(bOptionArg);
              // Here the database name goes inside a quoted string literal, so it is quote-escaped
              // rather than bracketed.
              szSql = "EXECUTE sp_dboption '" + szRenvTexteSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm) + "', 'autoshrink', '" + szOption + "'";
            }
            else
            {
              // Worked case: on an engine read as 12 with bOptionArg false, the statement reads
              // ALTER DATABASE [name] SET AUTO_SHRINK followed by the off keyword.
              szOption = ClassesDAO.Library.szRenvOnOffWithBoolean(bOptionArg);
              szSql = "ALTER DATABASE " + szRenvNomObjetSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm) + " SET AUTO_SHRINK " + szOption;
            }
            // Both forms go through the same executor with its error dialog turned off; a failure
            // reaches the catch only as an exception.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bModifierOptionAutoShrinkOnBaseSql", szSql, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          finally
          {
            {
              ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
          }

          bModifierOptionAutoShrinkOnBaseSqlRet = bReturn;
          return bModifierOptionAutoShrinkOnBaseSqlRet;
        }

        /// <summary>
        /// Reads the database's IsAutoShrink property into bBaseInAutoShrink; true is returned
        /// unless an exception is caught, so callers check both the result and the flag.
        /// </summary>
        public bool bTesterSqlServerIsAutoShrink(ref StruCreateDatabase strCreateDatabaseArg)
        {
          string szSql = string.Empty;
          bool bReturn = true;
          Recordset adoRstQry = new RecordsetClass();

          try
          {
            bReturn = true;
            strCreateDatabaseArg.bBaseInAutoShrink = false;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // DATABASEPROPERTYEX returns 1 when the option is on. Any other value, or no row at
            // all, leaves the flag false because it is reset just above.
            szSql = "SELECT DATABASEPROPERTYEX('" + szRenvTexteSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm) + "', 'IsAutoShrink') As AutoShrink001";
            // The literal name goes through szRenvTexteSQL, so a database name containing a quote
            // stays a single literal.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoRstQry, szSql, strCreateDatabaseArg.strArg);
            if (adoRstQry.RecordCount > 0)
            {
              // vlNullValueDbADODB reads the column as a number and bRenvBooleanWithInteger turns
              // it into the flag.
              strCreateDatabaseArg.bBaseInAutoShrink = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(adoRstQry, "AutoShrink001"));
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(adoRstQry);
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bTesterSqlServerIsAutoShrink", szSql, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          finally
          {
            {
              // The connection closes in finally whatever the outcome.
              ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
          }

          return bReturn;
        }

        /// <summary>
        /// Twin of the auto-shrink test reading IsAutoClose into bBaseIsAutoClose, with the same
        /// order: reset, open the GI database, query, close in finally.
        /// </summary>
        public bool bTesterSqlServerIsAutoClose(ref StruCreateDatabase strCreateDatabaseArg)
        {
          string szSql = string.Empty;
          bool bReturn = true;
          Recordset adoRstQry = new RecordsetClass();

          try
          {
            bReturn = true;
            // Reset before the query so a failed lookup leaves the flag false.
            strCreateDatabaseArg.bBaseIsAutoClose = false;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // DATABASEPROPERTYEX returns 1 for an option that is on, 0 for off and NULL for a
            // database name it does not know.
            szSql = "SELECT DATABASEPROPERTYEX('" + szRenvTexteSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm) + "', 'IsAutoClose') As AutoClose001";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoRstQry, szSql, strCreateDatabaseArg.strArg);
            if (adoRstQry.RecordCount > 0)
            {
              // A value of 1 turns the flag on; 0 leaves it false.
              strCreateDatabaseArg.bBaseIsAutoClose = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(adoRstQry, "AutoClose001"));
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(adoRstQry);
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bTesterSqlServerIsAutoClose", szSql, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          finally
          {
            {
              ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
          }

          return bReturn;
        }

        /// <summary>
        /// These waits always sleep for the full time. The log line is written only when the
        /// development flag is set, and the struct argument is not used.
        /// </summary>
        public void Wait3SecondsAfterForStruBase(ref StruCreateDatabase strCreateDatabaseArg)
        {
          // GetCoalaEnDevFrm is the development flag on the shared arguments; outside development
          // nothing is logged before the pause.
          if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
          {
            // Written through logErreur at Error level to the local error log, the same file used
            // for failures.
            ClassesDAO.CopyLibraries.logErreur($"Wait 3 seconds", "", null, null, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, CalneLia.BillingCore.Database.EnumLevelFileNameLog.Error);
          }
          // Thread.Sleep blocks the calling thread for 3000 ms.
          System.Threading.Thread.Sleep(3000);
        }

        /// <summary>
        /// Same shape as the 3-second wait; only the logged text and the 5000 ms delay differ.
        /// </summary>
        public void Wait5SecondsAfterForStruBase(ref StruCreateDatabase strCreateDatabaseArg)
        {
          if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
          {
            ClassesDAO.CopyLibraries.logErreur($"Wait 5 seconds", "", null, null, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, CalneLia.BillingCore.Database.EnumLevelFileNameLog.Error);
          }
          System.Threading.Thread.Sleep(5000);
        }

        /// <summary>
        /// 6000 ms variant of the same pattern.
        /// </summary>
        public void Wait6SecondsAfterForStruBase(ref StruCreateDatabase strCreateDatabaseArg)
        {
          if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
          {
            ClassesDAO.CopyLibraries.logErreur($"Wait 6 seconds", "", null, null, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, CalneLia.BillingCore.Database.EnumLevelFileNameLog.Error);
          }
          System.Threading.Thread.Sleep(6000);
        }

        /// <summary>
        /// 7000 ms; bLancerTruncateFileGiLogOfSqlServerWithoutDialogBox picks it when
        /// bWaited7SecondsArg is true.
        /// </summary>
        public void Wait7SecondsAfterForStruBase(ref StruCreateDatabase strCreateDatabaseArg)
        {
          if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
          {
            ClassesDAO.CopyLibraries.logErreur($"Wait 7 seconds", "", null, null, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, CalneLia.BillingCore.Database.EnumLevelFileNameLog.Error);
          }
          System.Threading.Thread.Sleep(7000);
        }

        /// <summary>
        /// 12000 ms; bLancerTruncateFileGiLogOfSqlServerBeforeMajStruBase reaches this wait by
        /// passing true and false.
        /// </summary>
        public void Wait12SecondsAfterForStruBase(ref StruCreateDatabase strCreateDatabaseArg)
        {
          if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
          {
            ClassesDAO.CopyLibraries.logErreur($"Wait 12 seconds", "", null, null, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, CalneLia.BillingCore.Database.EnumLevelFileNameLog.Error);
          }
          System.Threading.Thread.Sleep(12000);
        }

        /// <summary>
        /// Truncation is skipped only when the server is Express and the database is already in
        /// auto-shrink. In every other case all log files are truncated after an optional pause: 7
        /// seconds when the caller has already waited, otherwise 12.
        /// </summary>
        public bool bLancerTruncateFileGiLogOfSqlServerWithoutDialogBox(ref StruCreateDatabase strCreateDatabaseArg, bool bWait12Or7SecondsArg, bool bWaited7SecondsArg)
        {
          bool bLancerTruncateFileGiLogOfSqlServerWithoutDialogBoxRet = default, bReturn;
          string szSql = string.Empty;

          try
          {
            bReturn = true;
            // Fills bSqlServerIsExpressEdition; a failure here skips the auto-shrink test, the
            // wait and the truncation, and false is returned.
            bReturn = bTesterSqlServerIsExpressEdition(ref strCreateDatabaseArg);
            if (bReturn)
            {
              // bBaseInAutoShrink is filled only once the edition test has succeeded.
              bReturn = bTesterSqlServerIsAutoShrink(ref strCreateDatabaseArg);
            }
            if (bReturn)
            {
              // Worked cases: (true, false) waits 12 s, (true, true) waits 7 s, and false for the
              // first flag does not wait at all.
              if (bWait12Or7SecondsArg)
              {
                if (!bWaited7SecondsArg)
                {
                  Wait12SecondsAfterForStruBase(ref strCreateDatabaseArg);   //30032016
                }
                else
                {
                  Wait7SecondsAfterForStruBase(ref strCreateDatabaseArg);   //30032016
                }
              }
              // The variable szSql is never assigned in this method, so the error dialog receives
              // an empty query.
              if (!strCreateDatabaseArg.bSqlServerIsExpressEdition || !strCreateDatabaseArg.bBaseInAutoShrink)    //29032016
              {
                // The shrink target is whatever vlTailleMaxLogTransactionSQL already holds, so the
                // maximum must be loaded before this call, as
                // bLancerTruncateFileGiLogOfSqlServerBeforeMajStruBase does.
                bReturn = bCompacterAllFilesLogBaseGIInf200Mo(ref strCreateDatabaseArg);
              }
            }
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bLancerTruncateFileGiLogOfSqlServerWithoutDialogBox", szSql, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          bLancerTruncateFileGiLogOfSqlServerWithoutDialogBoxRet = bReturn;
          return bLancerTruncateFileGiLogOfSqlServerWithoutDialogBoxRet;
        }

        /// <summary>
        /// The answer goes into bExisteFieldVrsNoVersionAppliInterne; the return value only says
        /// whether the lookup threw, so a missing column still returns true.
        /// </summary>
        public bool bRechercherExisteFieldVrsNoVersionAppliInterne(ref StruCreateDatabase strCreateDatabaseArg)
        {
          bool bRechercherExisteFieldVrsNoVersionAppliInterneRet = default, bReturn;

          try
          {
            bReturn = true;
            // GetNoVersionTypeDatabase reads this flag right after to choose between the version
            // comparison line and the unknown-version line.
            strCreateDatabaseArg.bExisteFieldVrsNoVersionAppliInterne = ClassesDAO.LibraryBdd.bRechFieldInSqlServerDatabaseGI(ref strCreateDatabaseArg.strArg, "Version", "vrsNoVersionAppliInterne");
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bRechercherExisteFieldVrsNoVersionAppliInterne", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          bRechercherExisteFieldVrsNoVersionAppliInterneRet = bReturn;
          return bRechercherExisteFieldVrsNoVersionAppliInterneRet;
        }

        /// <summary>
        /// Same pattern for Version.vrsBasePortable, stored in bExisteFieldVrsBasePortable; the
        /// report uses it to decide whether the portable or server type can be read at all.
        /// </summary>
        public bool bRechercherExisteFieldVrsBasePortable(ref StruCreateDatabase strCreateDatabaseArg)
        {
          bool bRechercherExisteFieldVrsBasePortableRet = default, bReturn;

          try
          {
            bReturn = true;
            strCreateDatabaseArg.bExisteFieldVrsBasePortable = ClassesDAO.LibraryBdd.bRechFieldInSqlServerDatabaseGI(ref strCreateDatabaseArg.strArg, "Version", "vrsBasePortable");
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bRechercherExisteFieldVrsBasePortable", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          bRechercherExisteFieldVrsBasePortableRet = bReturn;
          return bRechercherExisteFieldVrsBasePortableRet;
        }

        /// <summary>
        /// Same pattern for CategorieFamille.cafNoEnreg;
        /// bLancerTruncateFileGiLogOfSqlServerBeforeMajStruBase reads the resulting flag to decide
        /// whether to truncate.
        /// </summary>
        public bool bRechercherExisteFieldCafNoEnreg(ref StruCreateDatabase strCreateDatabaseArg)
        {
          bool bRechercherExisteFieldCafNoEnregRet = default, bReturn;

          try
          {
            bReturn = true;
            strCreateDatabaseArg.bExisteFieldCafNoEnreg = ClassesDAO.LibraryBdd.bRechFieldInSqlServerDatabaseGI(ref strCreateDatabaseArg.strArg, "CategorieFamille", "cafNoEnreg");
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bRechercherExisteFieldCafNoEnreg", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          bRechercherExisteFieldCafNoEnregRet = bReturn;
          return bRechercherExisteFieldCafNoEnregRet;
        }

        /// <summary>
        /// Truncation runs only when CategorieFamille.cafNoEnreg does not exist yet. The caller
        /// must have filled bExisteFieldCafNoEnreg beforehand; its default value leads to the
        /// truncation path.
        /// </summary>
        public bool bLancerTruncateFileGiLogOfSqlServerBeforeMajStruBase(ref StruCreateDatabase strCreateDatabaseArg)
        {
          bool bLancerTruncateFileGiLogOfSqlServerBeforeMajStruBaseRet = false;
          bool bReturn;

          try
          {
            bReturn = true;
            // When the column exists nothing else runs and true is returned without any server
            // call.
            if (!strCreateDatabaseArg.bExisteFieldCafNoEnreg)
            {
              // The maximum is loaded first because truncation measures each log against it and
              // shrinks to it.
              bReturn = bRechTailleMaxLogTransactionSQL(ref strCreateDatabaseArg);
              if (bReturn)
              {
                // true and false ask for the 12-second wait before the truncation starts.
                bReturn = bLancerTruncateFileGiLogOfSqlServerWithoutDialogBox(ref strCreateDatabaseArg, true, false);    //30032016
              }
            }
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bLancerTruncateFileGiLogOfSqlServerBeforeMajStruBase", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          bLancerTruncateFileGiLogOfSqlServerBeforeMajStruBaseRet = bReturn;
          return bLancerTruncateFileGiLogOfSqlServerBeforeMajStruBaseRet;
        }

        /// <summary>
        /// Interactive truncation: each step runs only while bOperationOK is still true, so the
        /// first failure shows its own message and skips the rest, including the event record.
        /// </summary>
        public void LancerTruncateFileGiLogOfSqlServerWithDialogBox(StruArg strArgArg, StruArgs strArgsArg)
        {
          string szMsg, szTitle;
          bool bCanBeDisplayed, bOperationOK;
          // A new struct is built for each action and Initialize runs before any field is set, so
          // flags such as bLogTruncated start from their initial values.
          StruCreateDatabase strCreateDatabaseArg = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
          strCreateDatabaseArg.Initialize();
          // The arguments are cloned so that connection changes made during the operation do not
          // leak back into the caller's structures.
          strCreateDatabaseArg.strArg = (StruArg)strArgArg.Clone();                                   //02042016
          strCreateDatabaseArg.strArgs = (StruArgs)strArgsArg.Clone();                                //02042016
          // RensStruFiltrePrcp01 runs on the cloned arguments after they are placed on the struct.
          strCreateDatabaseArg.RensStruFiltrePrcp01(ref strCreateDatabaseArg.strArg);   //10022016

          // bCanBeDisplayed is handed to every message call and to the existence check below.
          bCanBeDisplayed = ArgumentsDAO.CanFrmMain01BeDisplayed();
          bOperationOK = true;
          szTitle = "Tronquer journal des transactions SQL";
          ArgumentsDAO.SetApplicationTitle(szTitle);

          szMsg = "Etes-vous sûr de vouloir tronquer le journal des transactions SQL de la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + "\r\n";
          szMsg = szMsg + "sur l'instance " + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
          szMsg += " ?";
          // A false answer from bDialogMess stops the action before anything touches the server;
          // Yes is the default button.
          if (!ClassesDAO.Library.bDialogMess(bCanBeDisplayed, szMsg, szTitle, EnumDefaultButtonMsgBoxYesNo.Yes))
          {
            bOperationOK = false;
          }
          if (bOperationOK)
          {
            // When no form can be shown, the error dialog mode is switched so that failures are
            // not displayed interactively.
            EnumAffDialogException DisplayOrNotErrorDialogBox = bCanBeDisplayed ? EnumAffDialogException.No : EnumAffDialogException.No;
            // The service start comes before any connection attempt; on failure the server name is
            // shown and nothing else runs.
            if (!ClassesDAO.MajStruBase01.bDemarrerServiceSqlServerWithStruCreateDatabase(ref strCreateDatabaseArg, EnumEndPrgException.No, EnumAffButtonContinueQuit.NoAffContinueAffQuit, DisplayOrNotErrorDialogBox))     //02042016
            {
              szMsg = "Serveur " + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
              szMsg += "\r\nErreur. Impossible de démarrer les services SQL Server";
              ClassesDAO.CopyLibrary.DialogMess(bCanBeDisplayed, szMsg, szTitle);
              bOperationOK = false;
            }
          }
          if (bOperationOK) // 30112015
          {
            // An empty string is passed to the existence check; a false result stops the action
            // with no message from this method.
            if (!ClassesDAO.MajStruBase08.bRechTesteBaseGIExisteOnSqlServerADODB(ref strCreateDatabaseArg, "", bCanBeDisplayed))     //02042016
            {
              bOperationOK = false;
            }
          }

          if (bOperationOK)
          {
            // Loads the maximum, 256 when no function or value exists, which becomes the target of
            // every shrink.
            if (!bRechTailleMaxLogTransactionSQL(ref strCreateDatabaseArg))
            {
              szMsg = "Serveur " + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
              szMsg += "\r\nErreur. Impossible de rechercher la taille maximum du journal de transaction.";
              ClassesDAO.CopyLibrary.DialogMess(bCanBeDisplayed, szMsg, szTitle);
              bOperationOK = false;
            }
          }

          if (bOperationOK)
          {
            // The engine version is read here, but bCompacterAllFilesLogBaseGIInf200Mo reads it
            // again itself.
            strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.LibraryBdd.lfRechNoVersionMajorMinorMoteurBaseSqlServer(ref strCreateDatabaseArg.strArg));
          }

          if (bOperationOK)
          {
            // Opens the GI database, reads the engine version again and processes every log file;
            // bLogTruncated records whether any step ran.
            if (!bCompacterAllFilesLogBaseGIInf200Mo(ref strCreateDatabaseArg))
            {
              szMsg = "Serveur " + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
              szMsg += "\r\nErreur. Le journal des transactions de la base ";
              szMsg = szMsg + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
              szMsg = szMsg + " n'a pu être tronqué.";
              ClassesDAO.CopyLibrary.DialogMess(bCanBeDisplayed, szMsg, szTitle);
              bOperationOK = false;
            }
          }
          if (bOperationOK)
          {
            // bLogTruncated is true when at least one truncation step ran. It does not mean the
            // log ended up below the maximum.
            if (strCreateDatabaseArg.bLogTruncated)
            {
              BillingEvent oEvent;
              oEvent = new BillingEvent();
              // The event type is cast from the enum member TronquesFichiersLogBase; every action
              // in this class records that same type with a different label.
              oEvent.EventType = (EventType)EnumTypeMdpCompteUtilisateur.TronquesFichiersLogBase;
              oEvent.User = strCreateDatabaseArg.strArg.GetUserIdCoalaFrm();
              oEvent.EventLabel = "Tronquer les fichiers de log de la base";
              // The event is written only when something was truncated; the other path only
              // informs the user.
              ClassesDAO.LibraryBdd.AddEventWithBillingEvent(ref strCreateDatabaseArg.strArg, oEvent);

              szMsg = "Le journal des transactions de la base ";
              szMsg = szMsg + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
              szMsg = szMsg + " a été tronqué\r\n";
            }
            else
            {
              szMsg = "Le journal des transactions de la base ";
              szMsg += strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
              szMsg += " ne nécessitait pas d'être tronqué\r\n";
            }
            szMsg += "sur l'instance ";
            szMsg = szMsg + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
            szMsg += ".";
            // Both outcomes end with one message naming the database and the instance.
            ClassesDAO.CopyLibrary.DialogMess(bCanBeDisplayed, szMsg, szTitle);
          }
        }

        /// <summary>
        /// On Express only, and only when auto-shrink is off, shrinks the logs to 1 MB and then
        /// turns auto-shrink on. The early return from the auto-shrink test leaves
        /// bSqlServerIsExpressEdition at its earlier value.
        /// </summary>
        public bool bActiverAutoShrinkOfSqlServerWithoutDialogBox(ref StruCreateDatabase strCreateDatabaseArg)
        {
          bool bActiverAutoShrinkOfSqlServerWithoutDialogBoxRet = default, bReturn;

          try
          {
            bReturn = true;
            // The auto-shrink state is read first; when it is already on, the edition test is
            // skipped and nothing else happens.
            bReturn = bTesterSqlServerIsAutoShrink(ref strCreateDatabaseArg);
            if ((bReturn) && (!strCreateDatabaseArg.bBaseInAutoShrink))
            {
              // The edition test runs only for a database not yet in auto-shrink.
              bReturn = bTesterSqlServerIsExpressEdition(ref strCreateDatabaseArg);
            }
            if ((bReturn) && (!strCreateDatabaseArg.bBaseInAutoShrink) && (strCreateDatabaseArg.bSqlServerIsExpressEdition))
            {
              // A maximum of 1 makes every log file larger than 1 MB count as oversized, so the
              // shrink targets 1 MB.
              strCreateDatabaseArg.vlTailleMaxLogTransactionSQL = 1;
              // Every log bigger than 1 MB is shrunk, with truncation in between, before the
              // option is switched on.
              bReturn = bCompacterAllFilesLogBaseGIInf200Mo(ref strCreateDatabaseArg);
            }
            if ((bReturn) && (!strCreateDatabaseArg.bBaseInAutoShrink) && (strCreateDatabaseArg.bSqlServerIsExpressEdition))
            {
              // Runs only after a successful compaction, so a failed shrink leaves auto-shrink
              // off.
              bReturn = bModifierOptionAutoShrinkOnBaseSql(ref strCreateDatabaseArg, true);
            }
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bActiverAutoShrinkOfSqlServerWithoutDialogBox", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          bActiverAutoShrinkOfSqlServerWithoutDialogBoxRet = bReturn;
          return bActiverAutoShrinkOfSqlServerWithoutDialogBoxRet;
        }

        /// <summary>
        /// Uses MsgBox directly, so its dialogs appear whatever the main form state; only a Yes
        /// answer continues.
        /// </summary>
        public void LancerDesactiveAccessSingleUserOfSqlServerWithDialogBox(StruArg strArgArg, StruArgs strArgsArg) //30112015
        {
          string szMsg;
          bool bOperationOK;
          StruCreateDatabase strCreateDatabaseArg = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
          strCreateDatabaseArg.Initialize();
          strCreateDatabaseArg.strArg = (StruArg)strArgArg.Clone();
          strCreateDatabaseArg.strArgs = (StruArgs)strArgsArg.Clone();
          strCreateDatabaseArg.RensStruFiltrePrcp01(ref strCreateDatabaseArg.strArg);
          bOperationOK = true;
          szMsg = "Désactiver l'accès exclusif (SET MULTI_USER)";
          ArgumentsDAO.SetApplicationTitle(szMsg);
          // The result of starting the service is ignored; the existence check of the base that
          // follows serves as the gate.
          if (Interaction.MsgBox("Etes-vous sûr de vouloir désactiver l'accès exclusif à la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + "\r\n" + "sur l'instance " + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + " (SET MULTI_USER) ?", MsgBoxStyle.YesNo, szMsg) == MsgBoxResult.Yes)
          {
            // Started with error dialogs turned off.
            ClassesDAO.MajStruBase01.bDemarrerServiceSqlServerWithStruCreateDatabase(ref strCreateDatabaseArg, EnumEndPrgException.No, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.No);     //02042016
            // The existence check is allowed to display its own messages here.
            if (!ClassesDAO.MajStruBase08.bRechTesteBaseGIExisteOnSqlServerADODB(ref strCreateDatabaseArg, "", true))     //02042016
            {
              bOperationOK = false;
            }
            if (bOperationOK)
            {
              // Multi-user is set from a master connection, since a connection to the GI database
              // itself would stay open against the target.
              ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, (int)EnumBaseOpened.BaseMaster, EnumBaseOpened.BaseMaster, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);    //29032016
              // Runs on the master connection opened just before; success records an event,
              // failure only shows a message.
              if (!ClassesDAO.MajStruBase08.bSetDataBaseGestionCabinetOnMultiUser(ref strCreateDatabaseArg, EnumAffDialogException.No))     //02042016
              {
                Interaction.MsgBox("Erreur : impossible de désactiver l'accès exclusif à la base de données " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + ". Instance " + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm), MsgBoxStyle.Exclamation, szMsg);
              }
              else
              {
                Interaction.MsgBox("L'accès exclusif a été désactivé sur la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + ". Instance " + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm), MsgBoxStyle.Exclamation, szMsg);
                BillingEvent oEvent = new BillingEvent();
                oEvent.EventType = (EventType)EnumTypeMdpCompteUtilisateur.TronquesFichiersLogBase;
                oEvent.User = strCreateDatabaseArg.strArg.GetUserIdCoalaFrm();
                oEvent.EventLabel = "désactivation ACCESS_SINGLE_USER";
                ClassesDAO.LibraryBdd.AddEventWithBillingEvent(ref strCreateDatabaseArg.strArg, oEvent);
              }
              // Closes the master connection after either outcome.
              ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
          }
        }

        /// <summary>
        /// Checks the auto-close state first and switches only when it is on, so a database already
        /// without auto-close gets an informative message and no statement.
        /// </summary>
        public void LancerDesactiveAutoCloseOfSqlServerWithDialogBox(StruArg strArgArg, StruArgs strArgsArg)
        {
          string szMsg;
          bool bOperationOK;
          StruCreateDatabase strCreateDatabaseArg = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
          strCreateDatabaseArg.Initialize();
          strCreateDatabaseArg.strArg = (StruArg)strArgArg.Clone();
          strCreateDatabaseArg.strArgs = (StruArgs)strArgsArg.Clone();
          strCreateDatabaseArg.RensStruFiltrePrcp01(ref strCreateDatabaseArg.strArg);
          bOperationOK = true;
          szMsg = "Désactiver la fermeture automatique";
          ArgumentsDAO.SetApplicationTitle(szMsg);
          if (Interaction.MsgBox("Etes-vous sûr de vouloir désactiver la fermeture automatique de la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + "\r\n" + "sur l'instance " + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + " ?", MsgBoxStyle.YesNo, szMsg) == MsgBoxResult.Yes)
          {
            ClassesDAO.MajStruBase01.bDemarrerServiceSqlServerWithStruCreateDatabase(ref strCreateDatabaseArg, EnumEndPrgException.No, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.No);     //02042016
            if (!ClassesDAO.MajStruBase08.bRechTesteBaseGIExisteOnSqlServerADODB(ref strCreateDatabaseArg, "", true))     //02042016
            {
              bOperationOK = false;
            }
            if (bOperationOK)
            {
              // A failed lookup shows an error, and bOperationOK, already false from the call,
              // stops the switch.
              bOperationOK = bTesterSqlServerIsAutoClose(ref strCreateDatabaseArg);
              if (!bOperationOK)
              {
                Interaction.MsgBox("Erreur : impossible de rechercher si la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + " est en fermeture automatique.", MsgBoxStyle.Exclamation, szMsg);
              }
              else if (!strCreateDatabaseArg.bBaseIsAutoClose)
              {
                // The database already has auto-close off, so the switch is skipped.
                Interaction.MsgBox("La base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + " n'est pas en fermeture automatique.", MsgBoxStyle.Exclamation, szMsg);
                bOperationOK = false;
              }
              else
              {
                bOperationOK = true;
              }
            }
            if (bOperationOK)
            {
              // The switch runs on a master connection that bModifierOptionAutoCloseOnBaseSql
              // opens and closes itself.
              if (!bModifierOptionAutoCloseOnBaseSql(ref strCreateDatabaseArg, true))
              {
                Interaction.MsgBox("Erreur : impossible de désactiver la fermeture automatique sur la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm, MsgBoxStyle.Exclamation, szMsg);
                // Returning here skips the success message and the event.
                return;
              }
              Interaction.MsgBox("La fermeture automatique a été désactivée sur la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm, MsgBoxStyle.Exclamation, szMsg);
              BillingEvent oEvent = new BillingEvent();
              // This records the same event type and label as the multi-user action, even though
              // it concerns auto-close.
              oEvent.EventType = (EventType)EnumTypeMdpCompteUtilisateur.TronquesFichiersLogBase;
              oEvent.User = strCreateDatabaseArg.strArg.GetUserIdCoalaFrm();
              oEvent.EventLabel = "désactivation ACCESS_SINGLE_USER";
              ClassesDAO.LibraryBdd.AddEventWithBillingEvent(ref strCreateDatabaseArg.strArg, oEvent);
            }
          }
        }

        /// <summary>
        /// Refuses when auto-shrink is already on; otherwise shrinks every log to 1 MB and then
        /// switches the option on, recording an event only when both succeed.
        /// </summary>
        public void LancerActiveAutoShrinkOfSqlServerWithDialogBox(StruArg strArgArg, StruArgs strArgsArg)   //30112015
        {
          string szMsg;
          bool bOperationOK;
          StruCreateDatabase strCreateDatabaseArg = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
          strCreateDatabaseArg.Initialize();
          strCreateDatabaseArg.strArg = (StruArg)strArgArg.Clone();
          strCreateDatabaseArg.strArgs = (StruArgs)strArgsArg.Clone();
          strCreateDatabaseArg.RensStruFiltrePrcp01(ref strCreateDatabaseArg.strArg);
          bOperationOK = true;
          szMsg = "Activer la réduction automatique";
          ArgumentsDAO.SetApplicationTitle(szMsg);
          if (Interaction.MsgBox("Etes-vous sûr de vouloir activer la réduction automatique de la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + "\r\n" + "sur l'instance " + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + " ?", MsgBoxStyle.YesNo, szMsg) == MsgBoxResult.Yes)
          {
            ClassesDAO.MajStruBase01.bDemarrerServiceSqlServerWithStruCreateDatabase(ref strCreateDatabaseArg, EnumEndPrgException.No, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.No);     //02042016
            if (!ClassesDAO.MajStruBase08.bRechTesteBaseGIExisteOnSqlServerADODB(ref strCreateDatabaseArg, "", true))     //02042016
            {
              bOperationOK = false;
            }
            if (bOperationOK)
            {
              // A failed lookup shows an error and leaves bOperationOK false, which skips the
              // compaction.
              bOperationOK = bTesterSqlServerIsAutoShrink(ref strCreateDatabaseArg);
              if (!bOperationOK)
              {
                Interaction.MsgBox("Erreur : impossible de rechercher si la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + " est en réduction automatique.", MsgBoxStyle.Exclamation, szMsg);
              }
              else if (strCreateDatabaseArg.bBaseInAutoShrink)
              {
                Interaction.MsgBox("La base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + " est déjà en réduction automatique.", MsgBoxStyle.Exclamation, szMsg);
                bOperationOK = false;
              }
              else
              {
                bOperationOK = true;
              }
            }

            if (bOperationOK)
            {
              // bCompacterAllFilesLogBaseGIInf200Mo and bModifierOptionAutoShrinkOnBaseSql each
              // read the version again themselves.
              strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.LibraryBdd.lfRechNoVersionMajorMinorMoteurBaseSqlServer(ref strCreateDatabaseArg.strArg));
              // Shrinks the logs to 1 MB before turning auto-shrink on. If the shrink fails,
              // auto-shrink is not enabled.
              strCreateDatabaseArg.vlTailleMaxLogTransactionSQL = 1;
              if (!bCompacterAllFilesLogBaseGIInf200Mo(ref strCreateDatabaseArg))
              {
                Interaction.MsgBox("Erreur : le journal des transactions de la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + " n'a pu être tronqué.", MsgBoxStyle.Exclamation, szMsg);
                return;
              }
              // With auto-shrink off the statement turns it on; its form depends on the engine
              // version.
              if (!bModifierOptionAutoShrinkOnBaseSql(ref strCreateDatabaseArg, true))
              {
                Interaction.MsgBox("Erreur : impossible d'activer la réduction automatique sur la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm, MsgBoxStyle.Exclamation, szMsg);
                return;
              }
              Interaction.MsgBox("La réduction automatique a été activée sur la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm, MsgBoxStyle.Exclamation, szMsg);
              BillingEvent oEvent = new BillingEvent();
              oEvent.EventType = (EventType)EnumTypeMdpCompteUtilisateur.TronquesFichiersLogBase;
              oEvent.User = strCreateDatabaseArg.strArg.GetUserIdCoalaFrm();
              oEvent.EventLabel = "activation AUTOSHRINK";
              ClassesDAO.LibraryBdd.AddEventWithBillingEvent(ref strCreateDatabaseArg.strArg, oEvent);
            }
          }
        }

        /// <summary>
        /// Lists extended properties with every argument left at default, which in SQL Server means
        /// properties attached to the database itself; callers append the property name as a
        /// literal.
        /// </summary>
        private string GetQrySelectSET_QUOTED_IDENTIFIER()
        {
          string strRenvQrySelectFrm;
          // This query ends with "name = ", and the callers append a quoted property name to it.
          strRenvQrySelectFrm = "SELECT * FROM fn_listextendedproperty(default, default, default, default, default, default, default) Where name = ";
          return strRenvQrySelectFrm;
        }

        /// <summary>
        /// Returns the value of the database-level property whose name a database function
        /// supplies: the value when found, an empty string when not found, and null after an
        /// exception.
        /// </summary>
        public string szGIValueOfValuePropertySET_QUOTED_IDENTIFIER(StruArg strArgArg)
        {
          string szSql = string.Empty;
          Recordset adoRstQry = new RecordsetClass();
          string szValue = string.Empty;

          try
          {
            // The name lookup opens and closes its own connection before this method opens the GI
            // database again.
            szSql = GetQrySelectSET_QUOTED_IDENTIFIER() + ClassesDAO.Library.szRenvChaineSQL(szGIRenvNameValuePropertySET_QUOTED_IDENTIFIER(strArgArg), false);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoRstQry, szSql, strArgArg);
            if (adoRstQry.RecordCount > 0)
            {
              // Only the first matching row is read.
              adoRstQry.MoveFirst();
              szValue = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(adoRstQry, "value"));
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(adoRstQry);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
          }
          catch (System.Exception excep)
          {
            // An exception yields null, not an empty string, so callers can tell a failure apart
            // from a missing property.
            szValue = null;
            // Errors here are logged without a dialog, unlike the maintenance actions.
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "szGIValueOfValuePropertySET_QUOTED_IDENTIFIER", szSql, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
          }
          return szValue;
        }

        /// <summary>
        /// Same query as the value reader, answering only whether a row exists.
        /// </summary>
        public bool bGIExistsValuePropertySET_QUOTED_IDENTIFIER(StruArg strArgArg)
        {
          string szSql = string.Empty;
          Recordset adoRstQry = new RecordsetClass();
          // An exception yields false, which is the same as "does not exist".
          bool bExists = true;

          try
          {
            szSql = GetQrySelectSET_QUOTED_IDENTIFIER() + ClassesDAO.Library.szRenvChaineSQL(szGIRenvNameValuePropertySET_QUOTED_IDENTIFIER(strArgArg), false);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoRstQry, szSql, strArgArg);
            // A property name from a missing function is empty, which matches no property and
            // gives false.
            if (adoRstQry.RecordCount > 0)
            {
              bExists = true;
            }
            else
            {
              bExists = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(adoRstQry);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
          }
          catch (System.Exception excep)
          {
            bExists = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bGIExistsValuePropertySET_QUOTED_IDENTIFIER", szSql, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
          }
          return bExists;
        }

        /// <summary>
        /// Asks the database function of the same name for the property name; the alias Nbre001 is
        /// used although the value is read as text.
        /// </summary>
        public string szGIRenvNameValuePropertySET_QUOTED_IDENTIFIER(StruArg strArgArg)
        {
          string szReturn = string.Empty, szAliasFunction;
          string szSql = string.Empty;
          Recordset ADOrstFunction = new RecordsetClass();

          try
          {
            szAliasFunction = "szGIRenvNameValuePropertySET_QUOTED_IDENTIFIER";
            // When the database function is missing, the result stays an empty string and the
            // query built from it matches no property.
            if (ClassesDAO.LibraryBdd.bRechStoredFunctionInSqlServerDatabaseGI(ref strArgArg, szAliasFunction))
            {
              szSql = "SELECT dbo." + szAliasFunction + "() As Nbre001";
              ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
              ClassesDAO.LibraryBdd.OpenRecordSetADODB(ADOrstFunction, szSql, strArgArg);
              if (ADOrstFunction.RecordCount > 0)
              {
                ADOrstFunction.MoveFirst();
                szReturn = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADOrstFunction, "Nbre001"));
              }
              ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(ADOrstFunction);
            }
            // Close runs even when the function was missing and no connection was opened in this
            // method.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
          }
          catch (System.Exception excep)
          {
            // Null marks the failure, distinct from the empty string of a missing function.
            szReturn = null;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "szGIRenvNameValuePropertySET_QUOTED_IDENTIFIER", szSql, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
          }
          return szReturn;
        }

        /// <summary>
        /// Same mechanism as the name lookup, calling
        /// szGIRenvValueONValuePropertySET_QUOTED_IDENTIFIER; empty when the function or its row is
        /// missing, null after an exception.
        /// </summary>
        public string szGIRenvValueONValuePropertySET_QUOTED_IDENTIFIER(StruArg strArgArg)
        {
          string szReturn = string.Empty, szAliasFunction;
          string szSql = string.Empty;
          Recordset ADOrstFunction = new RecordsetClass();

          try
          {
            szAliasFunction = "szGIRenvValueONValuePropertySET_QUOTED_IDENTIFIER";
            if (ClassesDAO.LibraryBdd.bRechStoredFunctionInSqlServerDatabaseGI(ref strArgArg, szAliasFunction))
            {
              szSql = "SELECT dbo." + szAliasFunction + "() As Nbre001";
              ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
              ClassesDAO.LibraryBdd.OpenRecordSetADODB(ADOrstFunction, szSql, strArgArg);
              if (ADOrstFunction.RecordCount > 0)
              {
                ADOrstFunction.MoveFirst();
                szReturn = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADOrstFunction, "Nbre001"));
              }
              ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(ADOrstFunction);
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
          }
          catch (System.Exception excep)
          {
            szReturn = null;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "szGIRenvValueONValuePropertySET_QUOTED_IDENTIFIER", szSql, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
          }
          return szReturn;
        }

        /// <summary>
        /// Delegates creation of the property to the stored procedure
        /// procGIAddValuePropertySET_QUOTED_IDENTIFIER on the GI database; true means no exception
        /// was caught.
        /// </summary>
        public bool bAddValuePropertySET_QUOTED_IDENTIFIER(ref StruCreateDatabase strCreateDatabaseArg)
        {
          bool bReturn;
          string szSql = string.Empty;

          try
          {
            bReturn = true;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            szSql = "EXECUTE procGIAddValuePropertySET_QUOTED_IDENTIFIER";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bAddValuePropertySET_QUOTED_IDENTIFIER", szSql, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          finally
          {
            {
              ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
          }

          return bReturn;
        }

        /// <summary>
        /// Counterpart that removes the property through
        /// procGIDropValuePropertySET_QUOTED_IDENTIFIER, closing the connection in finally.
        /// </summary>
        public bool bDropValuePropertySET_QUOTED_IDENTIFIER(ref StruCreateDatabase strCreateDatabaseArg)
        {
          bool bReturn;
          string szSql = string.Empty;

          try
          {
            bReturn = true;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            szSql = "EXECUTE procGIDropValuePropertySET_QUOTED_IDENTIFIER";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bDropValuePropertySET_QUOTED_IDENTIFIER", szSql, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          finally
          {
            {
              ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
          }

          return bReturn;
        }

        /// <summary>
        /// Runs the stored procedure procGIGererTransactionFileForMajStruBase on the GI database
        /// and closes the connection in finally; true means no exception was caught.
        /// </summary>
        public bool bOptimiserTailleFileLogOfSqlServer(ref StruCreateDatabase strCreateDatabaseArg)
        {
          bool bReturn;
          string szSql = string.Empty;

          try
          {
            bReturn = true;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            szSql = "EXECUTE procGIGererTransactionFileForMajStruBase";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bOptimiserTailleFileLogOfSqlServer", szSql, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          finally
          {
            {
              ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
          }

          return bReturn;
        }

        /// <summary>
        /// Refuses when auto-shrink is on; otherwise runs the log procedure and records an event on
        /// success.
        /// </summary>
        public void LancerOptimiserTailleFileLogOfSqlServerWithDialogBox(StruArg strArgArg, StruArgs strArgsArg)   //30112015
        {
          string szMsg;
          bool bOperationOK;
          StruCreateDatabase strCreateDatabaseArg = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
          strCreateDatabaseArg.Initialize();
          strCreateDatabaseArg.strArg = (StruArg)strArgArg.Clone();
          strCreateDatabaseArg.strArgs = (StruArgs)strArgsArg.Clone();
          strCreateDatabaseArg.RensStruFiltrePrcp01(ref strCreateDatabaseArg.strArg);
          bOperationOK = true;
          szMsg = "Optimiser la taille du journal des transactions de la base ";
          szMsg += strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
          ArgumentsDAO.SetApplicationTitle(szMsg);
          if (Interaction.MsgBox("Etes-vous sûr de vouloir optimiser la taille du journal des transactions de la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + "\r\n" + "sur l'instance " + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + " ?", MsgBoxStyle.YesNo, szMsg) == MsgBoxResult.Yes)
          {
            ClassesDAO.MajStruBase01.bDemarrerServiceSqlServerWithStruCreateDatabase(ref strCreateDatabaseArg, EnumEndPrgException.No, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.No);     //02042016
            if (!ClassesDAO.MajStruBase08.bRechTesteBaseGIExisteOnSqlServerADODB(ref strCreateDatabaseArg, "", true))     //02042016
            {
              bOperationOK = false;
            }
            if (bOperationOK)
            {
              // A failed lookup shows an error and leaves bOperationOK false.
              bOperationOK = bTesterSqlServerIsAutoShrink(ref strCreateDatabaseArg);
              if (!bOperationOK)
              {
                Interaction.MsgBox("Erreur : impossible de rechercher si la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + " est en réduction automatique.", MsgBoxStyle.Exclamation, szMsg);
              }
              else if (strCreateDatabaseArg.bBaseInAutoShrink)
              {
                Interaction.MsgBox("La base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + " est en réduction automatique.\r\nImpossible d'optimiser la taille du journal des transactions de la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm, MsgBoxStyle.Exclamation, szMsg);
                bOperationOK = false;
              }
              else
              {
                bOperationOK = true;
              }
            }

            if (bOperationOK)
            {
              // This value is not used by bOptimiserTailleFileLogOfSqlServer, which delegates to a
              // stored procedure.
              strCreateDatabaseArg.vlTailleMaxLogTransactionSQL = 1;
              // A failure shows a message and returns before the success message and the event.
              if (!bOptimiserTailleFileLogOfSqlServer(ref strCreateDatabaseArg))
              {
                Interaction.MsgBox("Erreur : la taille du journal des transactions de la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + " n'a pu être optimisée.", MsgBoxStyle.Exclamation, szMsg);
                return;
              }
              Interaction.MsgBox("La taille du journal des transactions de la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + " a été optimisée.", MsgBoxStyle.Exclamation, szMsg);
              BillingEvent oEvent = new BillingEvent();
              oEvent.EventType = (EventType)EnumTypeMdpCompteUtilisateur.TronquesFichiersLogBase;
              oEvent.User = strCreateDatabaseArg.strArg.GetUserIdCoalaFrm();
              oEvent.EventLabel = "optimisation de la taille des fichiers de log";
              ClassesDAO.LibraryBdd.AddEventWithBillingEvent(ref strCreateDatabaseArg.strArg, oEvent);
            }
          }
        }

        /// <summary>
        /// Mirror of the activation: refuses when auto-shrink is already off, otherwise switches it
        /// off and records an event.
        /// </summary>
        public void LancerDesactiveAutoShrinkOfSqlServerWithDialogBox(StruArg strArgArg, StruArgs strArgsArg)   //30112015
        {
          string szMsg;
          bool bOperationOK;
          StruCreateDatabase strCreateDatabaseArg = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
          strCreateDatabaseArg.Initialize();
          strCreateDatabaseArg.strArg = (StruArg)strArgArg.Clone();
          strCreateDatabaseArg.strArgs = (StruArgs)strArgsArg.Clone();
          strCreateDatabaseArg.RensStruFiltrePrcp01(ref strCreateDatabaseArg.strArg);
          bOperationOK = true;
          szMsg = "Désactiver la réduction automatique sur la base ";
          szMsg += strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
          ArgumentsDAO.SetApplicationTitle(szMsg);
          if (Interaction.MsgBox("Etes-vous sûr de vouloir désactiver la réduction automatique de la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + "\r\n" + "sur l'instance " + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + " ?", MsgBoxStyle.YesNo, szMsg) == MsgBoxResult.Yes)
          {
            ClassesDAO.MajStruBase01.bDemarrerServiceSqlServerWithStruCreateDatabase(ref strCreateDatabaseArg, EnumEndPrgException.No, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.No);     //02042016
            if (!ClassesDAO.MajStruBase08.bRechTesteBaseGIExisteOnSqlServerADODB(ref strCreateDatabaseArg, "", true))     //02042016
            {
              bOperationOK = false;
            }
            if (bOperationOK)
            {
              bOperationOK = bTesterSqlServerIsAutoShrink(ref strCreateDatabaseArg);
              if (!bOperationOK)
              {
                Interaction.MsgBox("Erreur : impossible de rechercher si la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + " est en réduction automatique.", MsgBoxStyle.Exclamation, szMsg);
              }
              else if (strCreateDatabaseArg.bBaseInAutoShrink == false)
              {
                Interaction.MsgBox("La base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + " n'est pas en réduction automatique.", MsgBoxStyle.Exclamation, szMsg);
                bOperationOK = false;
              }
              else
              {
                bOperationOK = true;
              }
            }
            if (bOperationOK)
            {
              // false selects FALSE for sp_dboption on engines below 11 and the off keyword for
              // ALTER DATABASE on newer ones.
              if (!bModifierOptionAutoShrinkOnBaseSql(ref strCreateDatabaseArg, false))
              {
                Interaction.MsgBox("Erreur : impossible de désactiver la réduction automatique sur la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm, MsgBoxStyle.Exclamation, szMsg);
                return;
              }
              Interaction.MsgBox("La réduction automatique a été désactivée sur la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm, MsgBoxStyle.Exclamation, szMsg);
              BillingEvent oEvent = new BillingEvent();
              oEvent.EventType = (EventType)EnumTypeMdpCompteUtilisateur.TronquesFichiersLogBase;
              oEvent.User = strCreateDatabaseArg.strArg.GetUserIdCoalaFrm();
              oEvent.EventLabel = "désactivation AUTOSHRINK";
              ClassesDAO.LibraryBdd.AddEventWithBillingEvent(ref strCreateDatabaseArg.strArg, oEvent);
            }
          }
        }

        /// <summary>
        /// Its wording speaks of the instance, but the procedure it runs lives in the GI database,
        /// so that database must exist first.
        /// </summary>
        public void LancerActiveOpenRowSetOpenDataSourceOfSqlServerWithDialogBox(StruArg strArgArg, StruArgs strArgsArg)
        {
          string szMsg;
          bool bOperationOK;

          StruCreateDatabase strCreateDatabaseArg = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
          strCreateDatabaseArg.Initialize();
          strCreateDatabaseArg.strArg = (StruArg)strArgArg.Clone();
          strCreateDatabaseArg.strArgs = (StruArgs)strArgsArg.Clone();
          strCreateDatabaseArg.RensStruFiltrePrcp01(ref strCreateDatabaseArg.strArg);
          bOperationOK = true;
          szMsg = "Sage Gestion Cabinet Experts";
          ArgumentsDAO.SetApplicationTitle(szMsg);
          if (Interaction.MsgBox("Etes-vous sûr de vouloir activer la prise en charge des fonctions\r\nOPENROWSET et OPENDATASOURCE " + "sur l'instance " + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + " ?", MsgBoxStyle.YesNo, szMsg) == MsgBoxResult.Yes)
          {
            ClassesDAO.MajStruBase01.bDemarrerServiceSqlServerWithStruCreateDatabase(ref strCreateDatabaseArg, EnumEndPrgException.No, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.No);     //02042016
            if (!ClassesDAO.MajStruBase08.bRechTesteBaseGIExisteOnSqlServerADODB(ref strCreateDatabaseArg, "", true))     //02042016
            {
              bOperationOK = false;
            }
            if (bOperationOK)
            {
              // Checking the procedure beforehand turns a missing procedure into a specific
              // message instead of an exception dialog.
              bOperationOK = ClassesDAO.LibraryBdd.bRechStoredProcedureInSqlServerDatabaseGI(ref strCreateDatabaseArg.strArg, "procGIActiverOpenRowSetOpenDataSource");
              if (!bOperationOK)
              {
                Interaction.MsgBox("Erreur : la procédure stockée 'procGIActiverOpenRowSetOpenDataSource\r\n' n'existe pas dans la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm, MsgBoxStyle.Exclamation, szMsg);
              }
            }

            if (bOperationOK)
            {
              // Runs the procedure on a GI connection opened and closed by
              // bActiverOpenRowSetOpenDataSourceSqlServer.
              if (!bActiverOpenRowSetOpenDataSourceSqlServer(ref strCreateDatabaseArg))
              {
                Interaction.MsgBox("Erreur : impossible d'activer la prise en charge des fonctions OPENROWSET et OPENDATASOURCE\r\n" + "sur l'instance " + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm), MsgBoxStyle.Exclamation, szMsg);
                return;
              }
              Interaction.MsgBox("La prise en charge des fonctions OPENROWSET et OPENDATASOURCE a été activée\r\n" + "sur l'instance " + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm), MsgBoxStyle.Exclamation, szMsg);
              BillingEvent oEvent = new BillingEvent();
              oEvent.EventType = (EventType)EnumTypeMdpCompteUtilisateur.TronquesFichiersLogBase;
              oEvent.User = strCreateDatabaseArg.strArg.GetUserIdCoalaFrm();
              oEvent.EventLabel = "activation OPENROWSET";
              ClassesDAO.LibraryBdd.AddEventWithBillingEvent(ref strCreateDatabaseArg.strArg, oEvent);
            }
          }
        }

        /// <summary>
        /// Lists the files of the type named in szTypeFileSysFiles with path and size, counting
        /// them in lNbreLogs and summing MB in lTailleLogsInMo. It has no try, so exceptions reach
        /// the caller, whose catch logs them.
        /// </summary>
        public void RechPathFileNameFileTransactionLog(ref StruCreateDatabase strCreateDatabaseArg)
        {
          string szSql = string.Empty, szMessage;
          bool bEOF;
          Recordset ADOrstQryFileSysFiles = new RecordsetClass();

          // Opens the GI database because SysFiles describes the database the connection is on.
          ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
          strCreateDatabaseArg.lNbreLogs = 0;
          strCreateDatabaseArg.lTailleLogsInMo = 0;
          strCreateDatabaseArg.szLstLog = "";
          // Clearing the logical name makes the query return every file, so the type filter below
          // is the only selection.
          strCreateDatabaseArg.szLogicNameLog = "";
          szSql = szRenvQrySysFilesFichierLogBaseGI(ref strCreateDatabaseArg);
          ClassesDAO.LibraryBdd.OpenRecordSetADODB(ADOrstQryFileSysFiles, szSql, strCreateDatabaseArg.strArg);
          if (ADOrstQryFileSysFiles.RecordCount > 0)
          {
            bEOF = false;
            while (!bEOF)
            {
              if (!ADOrstQryFileSysFiles.EOF)
              {
                // Only rows whose type matches szTypeFileSysFiles are counted, so set it to
                // "FileDatas" or "FileLogTransactions" before the call. The counters are reset at
                // every call.
                if (Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADOrstQryFileSysFiles, "TypeFileDataBaseGI"))) == strCreateDatabaseArg.szTypeFileSysFiles)
                {
                  // lNbreLogs counts files of the requested type, data files included when
                  // FileDatas is asked for.
                  strCreateDatabaseArg.lNbreLogs = strCreateDatabaseArg.lNbreLogs + 1;
                  szMessage = "(" + Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADOrstQryFileSysFiles, "nomLogique")));
                  szMessage = szMessage + ")" + Strings.Space(1);
                  szMessage += Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(ADOrstQryFileSysFiles, "pathFileName")));
                  szMessage += ". Taille (Mo) : ";
                  // Worked line: a file GI_log at path P with 256 MB produces (GI_log) P. Taille
                  // (Mo) : followed by the formatted 256.
                  szMessage += ClassesDAO.Library.vszFixWithInteger(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADOrstQryFileSysFiles, "sizeFile")));
                  // AjoutCRLFAndStringFrm adds the line to szLstLog through its ref argument,
                  // separated by a line break.
                  ClassesDAO.Library.AjoutCRLFAndStringFrm(ref strCreateDatabaseArg.szLstLog, szMessage);
                  strCreateDatabaseArg.lTailleLogsInMo = strCreateDatabaseArg.lTailleLogsInMo + ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(ADOrstQryFileSysFiles, "sizeFile"));
                }
                ADOrstQryFileSysFiles.MoveNext();
              }
              else
              {
                bEOF = true;
              }
            }
          }
          ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(ADOrstQryFileSysFiles);
          // The connection is closed here, on the path with no exception.
          ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Compares the GI database's current compatibility level with ten times the engine's
        /// major.minor number and records the verdict in bLevelCompatibilityOK.
        /// </summary>
        private void RechNoVersionLevelCompatibilityBaseGI(ref StruCreateDatabase strCreateDatabaseArg)
        {
          strCreateDatabaseArg.lLevelComptabilityGIActuel = ClassesDAO.LibraryBdd.lRechComptatibilityLevelBaseSqlGI(ref strCreateDatabaseArg.strArg);
          strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.LibraryBdd.lfRechNoVersionMajorMinorMoteurBaseSqlServer(ref strCreateDatabaseArg.strArg));
          // Updates the struct by ref; the report reads szNomVersionCommercialeSqlServer after
          // this step.
          ClassesDAO.LibraryBdd.RenvNoVersionBaseSqlServerADODB(ref strCreateDatabaseArg);
          // The optimal level is the major.minor engine number times 10, as returned after
          // lNombreDoubleToInt; for example an engine value of 11 gives 110.
          strCreateDatabaseArg.lLevelComptabilityGIOptimal = strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer * 10;
          // Worked case: current level 100 on an engine read as 11 gives optimal 110, so the flag
          // is false; a version of 0 gives optimal 0, which callers exclude by testing the version
          // first.
          if (strCreateDatabaseArg.lLevelComptabilityGIActuel != strCreateDatabaseArg.lLevelComptabilityGIOptimal)
          {
            strCreateDatabaseArg.bLevelCompatibilityOK = false;
          }
          else
          {
            strCreateDatabaseArg.bLevelCompatibilityOK = true;
          }
        }

        /// <summary>
        /// Finds the SQL Server installation folder in the registry, trying the default instance
        /// key, then the instance's Setup key, then a case-insensitive match among subkeys; returns
        /// an empty string when nothing is found or an exception is caught.
        /// </summary>
        private string szGetPathInstallationInstanceSqlServer(ref StruCreateDatabase strCreateDatabaseArg)
        {
          string szPathInstallation = "";

          try
          {
            string szInstanceCasseDif;

            // The instance part of the server name decides which per-instance keys are tried.
            szInstanceCasseDif = ClassesDAO.MajStruBase01.szExtractSubInstanceNameSqlServer(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);

            // Valeur contenue dans HKEY_LOCAL_MACHINE/SOFTWARE/Microsoft/MSSQLServer/Setup/SQLPath (Registre) Exemple : %ProgramFiles%
            szPathInstallation = Convert.ToString(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\MSSQLServer\Setup", "SQLPath", ""));

            // Registry.GetValue gives null when the key is missing and Convert.ToString turns that
            // into an empty string, so this test covers both cases.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathInstallation)) == 0)
            {
              // A name with no instance part skips this second lookup.
              if ((!string.IsNullOrWhiteSpace(szInstanceCasseDif)))
              {
                szPathInstallation = Convert.ToString(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\" + szInstanceCasseDif + @"\Setup", "SQLPath", ""));
              }
            }

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathInstallation)) == 0)
            {
              RegistryKey keylocaleX;
              RegistryKey instanceKey;

              // Third attempt: enumerate the SQL Server key and compare subkey names in upper
              // case.
              keylocaleX = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server");
              // OpenSubKey returns null when the key is absent. This lookup loop also relies on
              // szInstanceCasseDif being non-null for ToUpper.
              foreach (string subKey in keylocaleX.GetSubKeyNames())
              {
                // Worked case: an instance written sqlexpress matches a subkey SQLEXPRESS.
                if (subKey.ToUpper() == szInstanceCasseDif.ToUpper())
                {
                  instanceKey = keylocaleX.OpenSubKey(subKey).OpenSubKey("Setup");

                  if (instanceKey != null)
                  {
                    // Among several matching subkeys, the last one with a Setup key wins.
                    szPathInstallation = instanceKey.GetValue("SQLPath").ToString();
                  }
                }
              }
            }
          }
          catch (System.Exception excep)
          {
            // Any exception gives an empty path, and the report then omits the installation line.
            szPathInstallation = "";
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "szGetPathInstallationInstanceSqlServer", null, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
          }
          return szPathInstallation;
        }

        /// <summary>
        /// Appends to the report what EmplacementExeDLL finds for three binaries, in a fixed order;
        /// an exception on one skips those after it and is logged without a dialog.
        /// </summary>
        private void GetExecutableCopieTableSqlSvrExeBillingDAODll(System.Text.StringBuilder sw)
        {
          try
          {
            //30032016
            EmplacementExeDLL strEmplacementExeDLL = new EmplacementExeDLL(ArgumentsDAO, ClassesDAO, "CopieTableSqlSvr.exe");
            strEmplacementExeDLL.GetExecutableDll(sw);
            strEmplacementExeDLL = new EmplacementExeDLL(ArgumentsDAO, ClassesDAO, "BillingDAO.dll");
            strEmplacementExeDLL.GetExecutableDll(sw);
            strEmplacementExeDLL = new EmplacementExeDLL(ArgumentsDAO, ClassesDAO, "CalneLia.BillingCore.dll");
            strEmplacementExeDLL.GetExecutableDll(sw);
          }
          catch (System.Exception excep)
          {
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "GetExecutableCopieTableSqlSvrExeBillingDAODll", null, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
          }
        }

        /// <summary>
        /// Adds two report lines: the database's internal version compared with the highest version
        /// this code knows, and whether the database is portable or server, each falling back to an
        /// unknown line when its column is missing.
        /// </summary>
        private void GetNoVersionTypeDatabase(ref StruCreateDatabase strCreateDatabaseArg, System.Text.StringBuilder sw)
        {
          try
          {
            // Its return value is ignored; the existence flag it sets chooses the branch.
            bRechercherExisteFieldVrsNoVersionAppliInterne(ref strCreateDatabaseArg);
            if (strCreateDatabaseArg.bExisteFieldVrsNoVersionAppliInterne)
            {
              //29032016
              ClsVersionsBaseSql oClsVersionsBaseSql = new ClsVersionsBaseSql(ArgumentsDAO, ClassesDAO);
              string szMsg;
              // Loaded before NoVersionMaxFinLIB is read below.
              oClsVersionsBaseSql.LoadVersionsBaseSql();
              // The application name is put on the struct before the version lookup, whose result
              // is then read from lVrsNoVersionAppliInterne.
              strCreateDatabaseArg.szVrsNomApplication = "FinLIB";
              ClassesDAO.MajStruBase04.RechNoVersionAppliInterneSqlServer(ref strCreateDatabaseArg);
              szMsg = "Numéro de version de la base (FinLIB) : " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strCreateDatabaseArg.lVrsNoVersionAppliInterne));
              szMsg = szMsg + ". Numéro de version du code (FinLIB) : " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(oClsVersionsBaseSql.NoVersionMaxFinLIB));
              szMsg += ". Version ";
              // Only equality counts as up to date: base 120 with code 121, or base 122 with code
              // 121, both read as not up to date.
              if (ClassesDAO.CopyLibrary.lNullZero(strCreateDatabaseArg.lVrsNoVersionAppliInterne) == ClassesDAO.CopyLibrary.lNullZero(oClsVersionsBaseSql.NoVersionMaxFinLIB))
              {
                szMsg += "à jour";
              }
              else
              {
                szMsg += "non à jour";
              }
              szMsg += ".";
              sw.AppendLine(szMsg);
            }
            else
            {
              string szMsg;
              szMsg = "Numéro de version de la base inconnu : le champ Version.vrsNoVersionAppliInterne n'existe pas.";
              sw.AppendLine(szMsg);
            }

            string szType;
            szType = "Type de la base ";
            szType = szType + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);
            szType = szType + Strings.Space(1) + ":" + Strings.Space(1);
            // Return value ignored; the flag it sets decides between reading the type and the
            // unknown line.
            bRechercherExisteFieldVrsBasePortable(ref strCreateDatabaseArg);
            if (strCreateDatabaseArg.bExisteFieldVrsBasePortable)
            {
              // Called before iVrsBasePortable is read just below.
              ClassesDAO.MajStruBase04.RechBasePortableSqlServer(ref strCreateDatabaseArg);
              // vrsBasePortable is read as an integer; any non-zero value is reported as portable.
              if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.Library.vlNombreTo(strCreateDatabaseArg.iVrsBasePortable)))
              {
                szType += "portable";
              }
              else
              {
                szType += "serveur";
              }
              szType += " (contenu du champ Version.vrsBasePortable).";
            }
            else
            {
              szType += "inconnu (serveur / portable) : le champ Version.vrsBasePortable n'existe pas.";
            }
            sw.AppendLine(szType);
          }
          catch (System.Exception excep)
          {
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "GetNoVersionTypeDatabase", null, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
          }
        }

        /// <summary>
        /// Appends the file, compatibility, edition, auto-shrink and auto-close lines when master
        /// opened and the GI database path was found; otherwise one line says which of the two is
        /// missing.
        /// </summary>
        private void GetInformationsOnDatabaseSQL(ref StruCreateDatabase strCreateDatabaseArg, System.Text.StringBuilder sw, bool bBaseMasterCanBeOpenedLoc, string szPathBaseGI)
        {
          try
          {
            string szMsg;
            if (bBaseMasterCanBeOpenedLoc)
            {
              if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathBaseGI)) > 0)
              {
                // Data files are listed first by setting the type filter before the call.
                strCreateDatabaseArg.szTypeFileSysFiles = "FileDatas";
                RechPathFileNameFileTransactionLog(ref strCreateDatabaseArg);
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.szLstLog)) > 0)
                {
                  // More than one file gives a list heading; exactly one gives a single-location
                  // sentence.
                  if (strCreateDatabaseArg.lNbreLogs > 1)
                  {
                    szMsg = "Liste des fichiers de la base de données ";
                    szMsg += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);
                    szMsg += " : ";
                  }
                  else
                  {
                    szMsg = "Votre base de données ";
                    szMsg += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);
                    szMsg += " se trouve sur : ";
                  }
                  szMsg += strCreateDatabaseArg.szLstLog;
                  sw.AppendLine(szMsg);
                }

                // The same routine runs again for log files; it resets its counters, so the
                // data-file list does not carry over.
                strCreateDatabaseArg.szTypeFileSysFiles = "FileLogTransactions";
                RechPathFileNameFileTransactionLog(ref strCreateDatabaseArg);
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.szLstLog)) > 0)
                {
                  if (strCreateDatabaseArg.lNbreLogs > 1)
                  {
                    sw.AppendLine("Liste des journaux de transaction :" + strCreateDatabaseArg.szLstLog);
                  }
                  else
                  {
                    sw.AppendLine("Journal de transaction : " + strCreateDatabaseArg.szLstLog);
                  }
                }
                szMsg = "Niveau de comptabilité de la base ";
                szMsg = szMsg + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + Strings.Space(1);
                bRechercherExisteFieldCafNoEnreg(ref strCreateDatabaseArg);
                // Fills the current and optimal levels and the engine version used just below.
                RechNoVersionLevelCompatibilityBaseGI(ref strCreateDatabaseArg);
                // An engine version of 0 means the lookup failed, so the compatibility result is
                // not shown.
                if (strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer != 0)
                {
                  szMsg += "(";
                  szMsg = szMsg + Convert.ToString(strCreateDatabaseArg.lLevelComptabilityGIActuel) + ")" + Strings.Space(1);
                  szMsg = szMsg + "est" + Strings.Space(1);
                  if (!strCreateDatabaseArg.bLevelCompatibilityOK)
                  {
                    szMsg += "incorrect.";
                  }
                  else
                  {
                    szMsg += "correct.";
                  }
                  szMsg = szMsg + " Version du moteur de base Sql Server : " + Convert.ToString(strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer);
                  szMsg = szMsg + Strings.Space(1) + "/" + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.szNomVersionCommercialeSqlServer);
                  szMsg += ". Edition ";
                  // The edition test runs only when the engine version is known; its return value
                  // is ignored and the flag decides the word.
                  bTesterSqlServerIsExpressEdition(ref strCreateDatabaseArg);
                  if (strCreateDatabaseArg.bSqlServerIsExpressEdition)
                  {
                    szMsg += "Express";
                  }
                  else
                  {
                    // Any edition that is not Express is reported as Standard.
                    szMsg += "Standard";
                  }
                }
                else
                {
                  szMsg += "n'a pu être trouvé.";
                }
                sw.AppendLine(szMsg);

                szMsg = "Réduction automatique des fichiers de la base : ";
                // Return value ignored; a failed lookup leaves the flag false, so the line then
                // says disabled.
                bTesterSqlServerIsAutoShrink(ref strCreateDatabaseArg);
                if (strCreateDatabaseArg.bBaseInAutoShrink)
                {
                  szMsg += "activé.";
                }
                else
                {
                  szMsg += "désactivé.";
                }
                sw.AppendLine(szMsg);

                szMsg = "Fermeture automatique de la base : ";
                // Same reading as above: a failed auto-close lookup reports disabled.
                bTesterSqlServerIsAutoClose(ref strCreateDatabaseArg);
                if (strCreateDatabaseArg.bBaseIsAutoClose)
                {
                  szMsg += "activé.";
                }
                else
                {
                  szMsg += "désactivé.";
                }
                sw.AppendLine(szMsg);
              }
              else
              {
                // Reached when master opened but no GI database path came back.
                szMsg = @"La base Gestion cabinet (";
                szMsg += strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                szMsg += ") n'a pas été créée.";
                sw.AppendLine(szMsg);
              }
            }
            else
            {
              sw.AppendLine("Instance Sql Server non installée ou non accessible");
            }
          }
          catch (System.Exception excep)
          {
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "GetInformationsOnDatabaseSQL", null, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
          }
        }

        /// <summary>
        /// Builds the diagnostic text in a StringBuilder in order: server, optional password,
        /// install path, database details, ini flags, binaries, version and type, localisation;
        /// then shows it in one form. Any exception ends the report without showing it.
        /// </summary>
        public void LancerDecrireEmplacementDonneesSqlServer(StruArg strArgArg, StruArgs strArgsArg)
        {
          try
          {
            StruCreateDatabase strCreateDatabase = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
            strCreateDatabase.Initialize();
            strCreateDatabase.strArg = (StruArg)strArgArg.Clone();                        //09022016
            strCreateDatabase.strArgs = (StruArgs)strArgsArg.Clone();                     //09022016
            strCreateDatabase.RensStruFiltrePrcp01(ref strCreateDatabase.strArg);         //02042016
            string szPathInstallationServeurSqlServer,szMsg,szMsg2,szMsgPathBaseGI,szLigne;
            bool bOpenOK,bConnectOK = false;
            System.Text.StringBuilder sw = new System.Text.StringBuilder();

            //-----------------------RENVOI CREDENTIAL
            szMsg2 = "Fichier Coala.Ini : ";
            // This suffix is reused on each GI-section ini line, then reassigned for the
            // localisation line.
            szMsg = "activé dans la section GI";

            // Opening master is the gate for the path lookup and, through bOpenOK, for the
            // database details.
            bOpenOK = ClassesDAO.MajStruBase04.bTesterOuvrirBaseMasterWithADO(ref strCreateDatabase);

            if (bOpenOK)
            {
              szMsgPathBaseGI = ClassesDAO.LibraryBdd.szRechPathFileNameBaseSqlGI(strCreateDatabase.strArg);
            }
            else
            {
              szMsgPathBaseGI = "";
            }

            // The connection-rights checks run only when the GI database file path was found,
            // which in turn requires that master could be opened.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szMsgPathBaseGI)) > 0)
            {
              // For a trusted connection the rights check on modifying identifiers decides alone;
              // otherwise the system-user, manager and billing-administrator checks are tried in
              // turn and the first true one grants bConnectOK.
              if (ClassesDAO.LibraryBdd.IsDataBaseOpenedInTrustedConnection(strCreateDatabase.strArg, strCreateDatabase.strArg.strTbaSql.strSqlSvr))
              {
                if (ClassesDAO.MajStruBase05.bDroitsForModifyIdentifiantsBaseSqlServerServeur(ref strCreateDatabase.strArg, false))
                {
                  bConnectOK = true;
                }
              }
              else if (ClassesDAO.CoalaIni02.bUtilisateurSysteme(strCreateDatabase.strArg))
              {
                bConnectOK = true;
              }
              else if (ClassesDAO.CoalaIni02.bDroitManagerUtilisateur(strCreateDatabase.strArg, true))
              {
                bConnectOK = true;
              }
              else if (ClassesDAO.CoalaIni02.bDroitAdministrateurFacturationUtilisateur(strCreateDatabase.strArg, true))
              {
                bConnectOK = true;
              }
            }

            // An empty server name gives one line and skips both the server and password lines.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm)) == 0)
            {
              sw.AppendLine("Serveur ou instance Sql Server non définie");
            }
            else
            {
              sw.AppendLine("Serveur : " + strCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
              // The decrypted password is added to the report only when one of the rights checks
              // above granted bConnectOK and a stored password exists.
              if (bConnectOK && Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCreateDatabase.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordCrypte())) != 0)
              {
                sw.AppendLine("Mot de passe : " + strCreateDatabase.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordDecrypte());
              }
            }

            // An empty result, including one after an exception, simply omits the installation
            // line.
            szPathInstallationServeurSqlServer = szGetPathInstallationInstanceSqlServer(ref strCreateDatabase);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathInstallationServeurSqlServer)) > 0)
            {
              sw.AppendLine("Sql Server a été installé sur : " + szPathInstallationServeurSqlServer);
            }
            
            // bOpenOK and the found path choose which database lines appear.
            GetInformationsOnDatabaseSQL(ref strCreateDatabase, sw, bOpenOK, szMsgPathBaseGI);
            if (ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "ENDEVGI"))
            {
              sw.AppendLine(szMsg2 + "ENDEVGI=1 " + szMsg);
            }

            if (ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("Configuration", "DV"))
            {
              sw.AppendLine(szMsg2 + "DV=1 activé dans la section Configuration");
            }

            if (ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SHOWALLOPTIONS"))
            {
              sw.AppendLine(szMsg2 + "SHOWALLOPTIONS=1 " + szMsg);
            }

            // Worked case: with MSDE missing the line reads MSDE=1 ->NON<-!!!!! followed by the
            // GI-section suffix.
            szLigne = szMsg2 + "MSDE=1 ";
            // A missing MSDE or GIEVO key is flagged with "->NON<-" but the line is still written.
            if (!ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "MSDE"))
            {
              szLigne += "->NON<-!!!!! ";
            }
            szLigne += szMsg;
            sw.AppendLine(szLigne);

            szLigne = szMsg2 + "GIEVO=1 ";
            if (!ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "GIEVO"))
            {
              szLigne += "->NON<-!!!!! ";
            }
            szLigne += szMsg;
            sw.AppendLine(szLigne);

            GetExecutableCopieTableSqlSvrExeBillingDAODll(sw);

            // Version and type lines appear only when the database path was found.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szMsgPathBaseGI)) > 0)
            {
              GetNoVersionTypeDatabase(ref strCreateDatabase, sw);
            }
            string szPaysCodeIso31661a2, szDevise3IsoCodeCurrency;
            szPaysCodeIso31661a2 = ClassesDAO.CoalaIni.szRenvCoalaIniCodePaysFacturation();
            szDevise3IsoCodeCurrency = ClassesDAO.CoalaIni.GetCurrencyCodeFromCoalaIni();
            // The country and currency codes from the ini reads are printed separated by a slash.
            szMsg = "Données de localisation : " + szPaysCodeIso31661a2 + " / " + szDevise3IsoCodeCurrency + " ";
            sw.AppendLine(szMsg);

            // The whole report is shown at once, after every step above has run.
            ClassesDAO.CopyLibrary.DialogMessForm(true, sw.ToString(), "Sage Gestion Cabinet Experts");
          }
          catch (System.Exception excep)
          {
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, null, null, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
          }
        }

        /// <summary>
        /// Brings the GI compatibility level to the optimal value and records in
        /// bLevelCompatibilityUpdated whether it changed; true is returned unless an exception is
        /// caught.
        /// </summary>
        private bool bUpdateLevelComptabilityDataBaseGI(ref StruCreateDatabase strCreateDatabaseArg)
        {
          string szSql = string.Empty;
          bool bReturn;

          try
          {
            bReturn = true;
            // Reset first so a skipped or refused update reads as not updated.
            strCreateDatabaseArg.bLevelCompatibilityUpdated = false;
            RechNoVersionLevelCompatibilityBaseGI(ref strCreateDatabaseArg);
            // The update runs only when the engine version is known and the level differs from the
            // optimal one; otherwise bLevelCompatibilityUpdated stays false and the method still
            // returns true.
            if ((strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer != 0) && (!strCreateDatabaseArg.bLevelCompatibilityOK))
            {
              // The version is read again just before choosing the statement form.
              strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.LibraryBdd.lfRechNoVersionMajorMinorMoteurBaseSqlServer(ref strCreateDatabaseArg.strArg));
              // The GI connection is opened before the single-user switch, which works through the
              // struct's arguments.
              ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
              // The level is changed only after the database is set to single user, and multi-user
              // is set again right after. If the single-user switch fails, nothing is changed and
              // the method still returns true.
              if (ClassesDAO.MajStruBase08.bSetDataBaseGestionCabinetOnSingleUser(ref strCreateDatabaseArg, EnumAffDialogException.No))
              {
                // sp_dbcmptlevel is used below major version 11; newer engines use ALTER DATABASE
                // SET COMPATIBILITY_LEVEL.
                if (strCreateDatabaseArg.lNoVersionMajorMinorMoteurBaseSqlServer < 11)
                {
                  // Worked case: database Compta, optimal 100, engine below 11: the text is
                  // EXECUTE sp_dbcmptlevel [Compta],100;.
                  szSql = "EXECUTE sp_dbcmptlevel " + szRenvNomObjetSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm) + ",";
                  szSql += Convert.ToString(strCreateDatabaseArg.lLevelComptabilityGIOptimal);
                  szSql += ";";
                }
                else
                {
                  szSql = "ALTER DATABASE " + szRenvNomObjetSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);
                  szSql += " SET COMPATIBILITY_LEVEL = ";
                  // Worked case: an engine read as 11 gives ALTER DATABASE [Compta] SET
                  // COMPATIBILITY_LEVEL = 110.
                  szSql += Convert.ToString(strCreateDatabaseArg.lLevelComptabilityGIOptimal);
                }
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strCreateDatabaseArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                // If the ALTER throws, this multi-user step is skipped and the database stays in
                // single-user mode.
                ClassesDAO.MajStruBase08.bSetDataBaseGestionCabinetOnMultiUser(ref strCreateDatabaseArg, EnumAffDialogException.No);
                strCreateDatabaseArg.bLevelCompatibilityUpdated = true;
                // The change is logged at Error level with the server name to the local error log.
                ClassesDAO.CopyLibraries.logErreur("VB-bUpdateLevelComptabilityDataBaseGI", strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm, null, null, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, CalneLia.BillingCore.Database.EnumLevelFileNameLog.Error);
              }
              // Closed on both outcomes of the single-user switch.
              ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bUpdateLevelComptabilityDataBaseGI", szSql, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          return bReturn;
        }

        /// <summary>
        /// Thin wrapper that adds its own catch around the level update.
        /// </summary>
        public bool bLancerUpdateLevelComptabilityGIWithoutDialogBox(ref StruCreateDatabase strCreateDatabaseArg)
        {
          bool bLancerUpdateLevelComptabilityGIWithoutDialogBoxRet = default, bReturn;

          try
          {
            bReturn = bUpdateLevelComptabilityDataBaseGI(ref strCreateDatabaseArg);
          }
          catch (System.Exception excep)
          {
            bReturn = false;
            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "bLancerUpdateLevelComptabilityGIWithoutDialogBox", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
          }
          bLancerUpdateLevelComptabilityGIWithoutDialogBoxRet = bReturn;
          return bLancerUpdateLevelComptabilityGIWithoutDialogBoxRet;
        }

        /// <summary>
        /// Warns that the database goes single-user and other connections close, then updates the
        /// level and reports whether it changed; an event is recorded only on a real change.
        /// </summary>
        public void LancerUpdateLevelComptabilityGIWithDialogBox(StruArg strArgArg, StruArgs strArgsArg)
        {
          string szMsg, TitleApplication;
          StruCreateDatabase strCreateDatabaseArg = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
          strCreateDatabaseArg.Initialize();
          strCreateDatabaseArg.strArg = (StruArg)strArgArg.Clone();
          strCreateDatabaseArg.strArgs = (StruArgs)strArgsArg.Clone();
          strCreateDatabaseArg.RensStruFiltrePrcp01(ref strCreateDatabaseArg.strArg);
          TitleApplication = "Niveau de compatibilité de la base ";
          TitleApplication += strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
          ArgumentsDAO.SetApplicationTitle(TitleApplication);

          szMsg = "Voulez-vous mettre à jour le niveau de compatibilité de la base " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + "\r\n";
          szMsg = szMsg + "sur l'instance " + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
          szMsg += " ?\r\n\r\n";
          szMsg += "Attention !! La base de données sera passée en mode d'accès mono-utilisateur : \r\n";
          szMsg += "toutes les autres connexions seront fermées. Demander à tous les utilisateurs" + "\r\n";
          szMsg += "de sortir des applications utilisant la base SQL Server.";

          if (Interaction.MsgBox(szMsg, MsgBoxStyle.YesNo, TitleApplication) == MsgBoxResult.Yes)
          {
            ClassesDAO.MajStruBase01.bDemarrerServiceSqlServerWithStruCreateDatabase(ref strCreateDatabaseArg, EnumEndPrgException.No, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.No);     //02042016
            // Everything after the service start depends on the database existing; otherwise the
            // method ends without a message of its own.
            if (ClassesDAO.MajStruBase08.bRechTesteBaseGIExisteOnSqlServerADODB(ref strCreateDatabaseArg, "", true))     //02042016
            {
              // cafNoEnreg is looked up here although the level update does not read it; a failed
              // lookup still aborts the whole action.
              if (!bRechercherExisteFieldCafNoEnreg(ref strCreateDatabaseArg))
              {
                szMsg = "Erreur : impossible de savoir si le champ CategorieFamille.cafNoEnreg existe ou pas.";
                Interaction.MsgBox(szMsg, MsgBoxStyle.Exclamation, TitleApplication);
                return;
              }
              // A caught exception in the update shows this message and returns before any event.
              if (!bUpdateLevelComptabilityDataBaseGI(ref strCreateDatabaseArg))
              {
                szMsg = "Erreur : le niveau de compatibilité de la base ";
                szMsg += strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                szMsg += " n'a pu être mis à jour.";
                Interaction.MsgBox(szMsg, MsgBoxStyle.Exclamation, TitleApplication);
                return;
              }
              // False here means the level was already optimal, the engine version was unknown, or
              // the single-user switch failed.
              if (strCreateDatabaseArg.bLevelCompatibilityUpdated)
              {
                BillingEvent oEvent;
                oEvent = new BillingEvent();
                oEvent.EventType = (EventType)EnumTypeMdpCompteUtilisateur.TronquesFichiersLogBase;
                oEvent.User = strCreateDatabaseArg.strArg.GetUserIdCoalaFrm();
                oEvent.EventLabel = "mise à jour du mode de compatibilité";
                ClassesDAO.LibraryBdd.AddEventWithBillingEvent(ref strCreateDatabaseArg.strArg, oEvent);

                szMsg = "Le niveau de compatibilité de la base ";
                szMsg += strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                szMsg += " a été mis à jour\r\n";
              }
              else
              {
                szMsg = "Le niveau de compatibilité de la base ";
                szMsg += strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                szMsg += " ne nécessitait pas de mise à jour\r\n";
              }
              szMsg += "sur l'instance ";
              szMsg = szMsg + ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + ".";
              szMsg += "\r\n";
              szMsg += "Les applications qui sollicitent la base SQL Serveur peuvent" + "\r\n";
              szMsg += "à nouveau être utilisées.";
              // The closing text tells users the applications can be used again, in both outcomes.
              Interaction.MsgBox(szMsg, MsgBoxStyle.OkOnly, TitleApplication);
            }
          }
        }
    }
}
