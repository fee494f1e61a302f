/*
 * Runs a SQL script file against the database one batch at a time and records every problem in a
 * separate error file. RunScriptSql has ParseFileSql read the whole script and split it into
 * batches at each GO line framed by Environment.NewLine on both sides. ExecuteCommandTexts then
 * sends the batches in order over one connection. SQL exceptions, server info messages and other
 * exceptions are all routed to the error writer, which is created on the first error and closed by
 * RunScriptSql. The public _ExecuteAllFileSql flag starts true and is cleared when a batch or step
 * fails, when the script yields no batches, or when a message has severity above 10, so callers
 * read it after RunScriptSql returns.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Collections.Generic;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.MajStruBase
{

    public class ClsSqlCmd
    {
        private string _SzPathFileNameTempSql;
        private string _SzPathFileNameErrArg;

        /// <summary>
        /// Batches produced by ParseFileSql; set to an empty array when loading fails, so
        /// RunScriptSql never sees null here.
        /// </summary>
        private string[] _CommandTexts;

        /// <summary>
        /// _Sw exists only after the first error line is written; _SwOpen records that, so
        /// RunScriptSql closes the writer only when one was created.
        /// </summary>
        private StreamWriter _Sw;
        private bool _SwOpen;
        private StruArg _StrArg;

        /// <summary>
        /// These settings are passed to the library connection and error helpers on every call, so
        /// a caller can change them before RunScriptSql.
        /// </summary>
        public EnumEndPrgException _EnumEndPrgException;
        public EnumAffDialogException _EnumAffDialogException;
        public EnumFileNameLog _EnumFileNameLog;
        /// <summary>
        /// Result flag: true means every step ran without a reported failure.
        /// </summary>
        public bool _ExecuteAllFileSql;

        const string termGO = "GO" ; // it should be a command terminator only if it so specifies in db documentation
        /// <summary>
        /// SqlClient reports this Source on its own messages; FormateMessageSqlError prints it as
        /// blank and does not treat it as a reason to log.
        /// </summary>
        const string termNetSqlClientDataProvider = ".Net SqlClient Data Provider" ; 

        private ArgumentsDAO ArgumentsDAO { set; get; }
        private ClassesDAO ClassesDAO { set; get; }
        /// <summary>
        /// Defaults: the result flag is true, the three error settings are No, No and the local
        /// error log, and no error file is opened yet.
        /// </summary>
        public ClsSqlCmd(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO, string szPathFileNameTempSqlArg, string szPathFileNameErrArg)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            _StrArg = myArgumentsDAO.strArg;
            _SzPathFileNameTempSql = szPathFileNameTempSqlArg;
            _SzPathFileNameErrArg = szPathFileNameErrArg;

            _SwOpen = false;
            _ExecuteAllFileSql = true;
            _EnumEndPrgException = EnumEndPrgException.No;
            _EnumAffDialogException = EnumAffDialogException.No;
            _EnumFileNameLog = EnumFileNameLog.LocalBaseErreursLog;
        }

        /// <summary>
        /// The file is created on first use with append set to false, so an existing file at that
        /// path is overwritten, and it is written as ISO-8859-1; each non-blank part goes on its
        /// own line. A failure here goes to AddErrException rather than back into the file.
        /// </summary>
        private void AddLineToFileErr(string origin, string mess, string commandSql)
        {
            const string c = "AddLineToFileErr";

            try
            {
                if (!_SwOpen)
                {
                    _Sw = new StreamWriter(_SzPathFileNameErrArg, false, System.Text.Encoding.GetEncoding("ISO-8859-1"));
                    _SwOpen = true;
                }

                if (!(string.IsNullOrWhiteSpace(origin)))
                {
                    _Sw.WriteLine(origin);
                }

                if (!(string.IsNullOrWhiteSpace(mess)))
                {
                    _Sw.WriteLine(mess);
                }

                if (!(string.IsNullOrWhiteSpace(commandSql)))
                {
                    _Sw.WriteLine(commandSql);
                }

            }
            catch (Exception e)
            {
                AddErrException(c, ref e);
            }
        }

        private void AddLineToFileErr(string origin, string mess)
        {
            AddLineToFileErr(origin, mess, "");
        }

        /// <summary>
        /// Any exception routed here marks the run as failed before the library helper reports it
        /// with this instance's settings.
        /// </summary>
        private void AddErrException(string origin, ref Exception ex)
        {
            _ExecuteAllFileSql = false;

            ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, origin, null, EnumWithArgLineCmde.Yes,
                _EnumEndPrgException, _EnumAffDialogException, _EnumFileNameLog);

        }

        /// <summary>
        /// Writes one tab-separated line per SqlError, followed by the batch text x. A message with
        /// severity 10 or below, such as the output of a PRINT, is still logged but leaves the
        /// result flag alone.
        /// </summary>
        private void FormateMessageSqlError(SqlErrorCollection errors, string x, int iCpteur, string origin)
        {
            // Taken once, so every error in the collection gets the same timestamp.
            DateTime d = DateTime.Now;
            foreach (SqlError e in errors)
            {
                if (e.Class > 10)
                {
                    _ExecuteAllFileSql = false;
                }

                // Because && binds tighter than ||, an error is skipped only when it looks empty:
                // Source blank or the provider's own, class 0, state 1, number 0, and no procedure
                // or message.
                if (!(string.IsNullOrWhiteSpace(e.Source)) && e.Source != termNetSqlClientDataProvider
                    || e.Class != 0
                    || e.State != 1 || e.Number != 0 || !(string.IsNullOrWhiteSpace(e.Procedure))
                    || !(string.IsNullOrWhiteSpace(e.Message)))
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    string zszSource;
                    if (e.Source == termNetSqlClientDataProvider)
                    {
                        zszSource = "";
                    }
                    else
                    {
                        zszSource = e.Source;
                    }
                    sb.Append(string.Format("Index #{0}#{1}", iCpteur, "\t"));
                    sb.Append("Origin #" + origin + "#" + "\t");
                    sb.Append(string.Format("{0}{1}", d, "\t"));
                    sb.Append("Source " + zszSource + "\t");
                    sb.Append(string.Format("Severity Class {0}{1}", e.Class, "\t"));
                    sb.Append(string.Format("State {0}{1}", e.State, "\t"));
                    sb.Append(string.Format("Error number {0}{1}", e.Number, "\t"));
                    sb.Append(string.Format("Line number {0}{1}", e.LineNumber, "\t"));
                    sb.Append("Procedure " + e.Procedure + "\t");
                    sb.Append("Server " + e.Server + "\t");
                    sb.Append("Message : " + e.Message);
                    AddLineToFileErr("", sb.ToString(), x);
                }
            }
        }

        private void AddErrSqlException(SqlException sqlException, string x, int iCpteur, string origin)
        {
            _ExecuteAllFileSql = false;
            FormateMessageSqlError(sqlException.Errors, x, iCpteur, origin);
        }

        /// <summary>
        /// FileInfo.OpenText reads the file as UTF-8. For example, "A" + NewLine + "GO" + NewLine +
        /// "B" gives the batches "A" and "B". A GO line with extra spaces or at the very start or
        /// end of the file is not treated as a separator, and RemoveEmptyEntries drops empty
        /// pieces.
        /// </summary>
        private void ParseFileSql()
        {
            const string c = "ParseFileSql";
            try
            {
                // Load the entire file
                FileInfo fi = new FileInfo(_SzPathFileNameTempSql);
                string model;
                using (StreamReader sr = fi.OpenText())
                {
                    model = sr.ReadToEnd();
                }

                _CommandTexts = model.Split(new string[] { Environment.NewLine + termGO + Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch (Exception e)
            {
                AddLineToFileErr(c, e.Message);
                AddErrException(c, ref e);
                _CommandTexts = new List<string>().ToArray();
            }
        }

        /// <summary>
        /// A failing batch is logged and the loop goes on, so later batches still run after an
        /// error. The counter grows only on success, so the index logged with an error is the
        /// number of batches that succeeded before it: if batches 1 and 2 succeed and 3 fails, the
        /// logged index is 2.
        /// </summary>
        private void ExecuteCommandTexts()
        {
            SqlConnection oConnect = new SqlConnection();
            string szCommandSql;
            int iCpteurCmd = 0;
            bool bConnectOpen;
            const string c = "ExecuteCommandTexts";
            bConnectOpen = false;

            try
            {
                szCommandSql = "" ;
                if (!ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref oConnect, 3, EnumWithQuotedId.Yes, _EnumEndPrgException, _EnumAffDialogException, _EnumFileNameLog))
                {
                    _ExecuteAllFileSql = false;
                    AddLineToFileErr(c, "Ouverture de la base SQL impossible");
                    return;
                }
                bConnectOpen = true;
                // Subscribed after the connection opens, so server messages raised by the batches
                // are logged through FormateMessageSqlError.
                oConnect.InfoMessage += ShowSQLMessage ;
                foreach (string cItem in _CommandTexts)
                {
                    try
                    {

                        szCommandSql = cItem + System.Environment.NewLine;
                        using (SqlCommand oCommand = new SqlCommand())
                        {
                            oCommand.Connection = oConnect;
                            oCommand.CommandType = System.Data.CommandType.Text;
                            oCommand.CommandText = szCommandSql;
                            // A timeout of 0 lets a batch run without a time limit.
                            oCommand.CommandTimeout = 0;
                            oCommand.ExecuteNonQuery();
                        }
                        iCpteurCmd = iCpteurCmd + 1;
                    }
                    catch (SqlException sqlException)
                    {
                        AddErrSqlException(sqlException, szCommandSql, iCpteurCmd, c);
                    }
                    catch (Exception e)
                    {
                        AddLineToFileErr(c, e.Message, szCommandSql);
                        AddErrException(c, ref e);
                    }
                    finally
                    {
                        szCommandSql = "";
                    }
                }
            }
            catch (Exception e)
            {
                AddLineToFileErr(c, e.Message);
                AddErrException(c, ref e);
            }
            finally
            {
                // The connection is closed only if opening succeeded; a failed close also marks
                // the run as failed.
                if (bConnectOpen && !(ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(oConnect, _EnumEndPrgException, _EnumAffDialogException, _EnumFileNameLog)))
                {
                    _ExecuteAllFileSql = false;
                    AddLineToFileErr(c, "Fermeture de la base SQL impossible");
                }
            }
        }

        /// <summary>
        /// Info messages carry no batch text, and their index is always 0.
        /// </summary>
        private void ShowSQLMessage(object o, SqlInfoMessageEventArgs e)
        {
            const string c = "ShowSQLMessage";
            FormateMessageSqlError(e.Errors, "", 0, c);
        }

        /// <summary>
        /// Entry point. An empty batch list counts as a failure without opening a connection. The
        /// finally block closes the error writer only if some error was written, so this run
        /// creates the error file only when it has something to record.
        /// </summary>
        public void RunScriptSql()
        {
            const string c = "RunScriptSql";
            try
            {
                if (_StrArg.strArgConst.bCoalaEnDevFrm)
                {
                    ClassesDAO.CopyLibraries.logErreur("VB-ClsSqlCmd.RunScriptSql", _SzPathFileNameTempSql, null, null, EnumFileNameLog.LocalBaseErreursLog, CalneLia.BillingCore.Database.EnumLevelFileNameLog.None);
                }
                ParseFileSql();
                if (_CommandTexts.Length != 0)
                {
                    ExecuteCommandTexts();
                }
                else
                {
                    _ExecuteAllFileSql = false;
                }
            }
            catch (Exception e)
            {
                AddLineToFileErr(c, e.Message);
                AddErrException(c, ref e);
            }
            finally
            {
                if (_SwOpen)
                {
                    _Sw.Close();
                    _Sw.Dispose();
                }
            }
        }
    }

}
