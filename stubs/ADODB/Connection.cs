// Stand-in for the ADODB library (ADO over COM): a small working replacement over ADO.NET, only the members the code calls.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace ADODB
{
    /// <summary>An ADO connection over ADO.NET: SQL Server connection strings (SQLOLEDB, SQLNCLI, MSOLEDBSQL
    /// or none) go to System.Data.SqlClient; other providers (Jet/ACE) are not served under Mono and fail
    /// to open, as a missing provider does.</summary>
    public class Connection
    {
        public string ConnectionString { get; set; } = "";
        /// <summary>
        /// CursorLocation and Mode are stored but never read in this stub, whereas ADO applies
        /// them.
        /// </summary>
        public CursorLocationEnum CursorLocation { get; set; } = CursorLocationEnum.adUseServer;
        public ConnectModeEnum Mode { get; set; } = ConnectModeEnum.adModeUnknown;
        public int CommandTimeout { get; set; } = 30;
        public int ConnectionTimeout { get; set; } = 15;
        internal DbConnection DbConnection { get; private set; }

        /// <summary>
        /// Reports only open or closed here, whereas ADO can also report connecting or executing
        /// states.
        /// </summary>
        public int State
        {
            get { return DbConnection != null && DbConnection.State == System.Data.ConnectionState.Open ? (int)ObjectStateEnum.adStateOpen : (int)ObjectStateEnum.adStateClosed; }
        }

        /// <summary>
        /// Options is ignored, so adAsyncConnect still opens synchronously; opening an already open
        /// connection replaces it instead of raising ADO's error.
        /// </summary>
        public void Open(string ConnectionString = "", string UserID = "", string Password = "", int Options = -1)
        {
            if (!string.IsNullOrEmpty(ConnectionString)) this.ConnectionString = ConnectionString;
            DbConnection cnn = CreateDbConnection(this.ConnectionString, UserID, Password);
            if (cnn is SqlConnection)
            {
                var b = new SqlConnectionStringBuilder(cnn.ConnectionString);
                b.ConnectTimeout = ConnectionTimeout;
                cnn.ConnectionString = b.ConnectionString;
            }
            cnn.Open();
            DbConnection = cnn;
        }

        public void Close()
        {
            if (DbConnection == null) throw new InvalidOperationException("Operation is not allowed when the object is closed.");
            DbConnection.Close();
            DbConnection = null;
        }

        /// <summary>
        /// Reads every row into memory before returning and ignores option flags other than
        /// adExecuteNoRecords, such as command types, which ADO honours.
        /// </summary>
        public Recordset Execute(string CommandText, out object RecordsAffected, int Options = -1)
        {
            RequireOpen();
            using (DbCommand cmd = CreateCommand(CommandText))
            {
                if (Options != -1 && (Options & (int)ExecuteOptionEnum.adExecuteNoRecords) != 0)
                {
                    RecordsAffected = cmd.ExecuteNonQuery();
                    return null;
                }
                var table = new DataTable();
                int affected;
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    table.Load(reader);
                    affected = reader.RecordsAffected;
                }
                RecordsAffected = affected;
                var rs = new Recordset();
                rs.OpenOnTable(table, this, CommandText, LockTypeEnum.adLockReadOnly);
                return rs;
            }
        }

        public Recordset Execute(string CommandText)
        {
            object affected;
            return Execute(CommandText, out affected);
        }

        internal DbCommand CreateCommand(string text)
        {
            DbCommand cmd = DbConnection.CreateCommand();
            cmd.CommandText = text;
            cmd.CommandTimeout = CommandTimeout;
            return cmd;
        }

        internal void RequireOpen()
        {
            if (DbConnection == null || DbConnection.State != System.Data.ConnectionState.Open)
                throw new InvalidOperationException("Operation is not allowed when the object is closed.");
        }

        /// <summary>Turns an OLE DB connection string into an ADO.NET connection.</summary>
        internal static DbConnection CreateDbConnection(string oleDbString, string user, string password)
        {
            var ole = new DbConnectionStringBuilder();
            ole.ConnectionString = oleDbString ?? "";
            string provider = ole.ContainsKey("Provider") ? Convert.ToString(ole["Provider"]) : "";
            string p = provider.ToUpperInvariant();
            if (p.Length > 0 && !p.StartsWith("SQLOLEDB") && !p.StartsWith("SQLNCLI") && !p.StartsWith("MSOLEDBSQL"))
                throw new InvalidOperationException("Provider cannot be found. It may not be properly installed: " + provider);
            var sql = new SqlConnectionStringBuilder();
            foreach (string key in ole.Keys)
            {
                if (string.Equals(key, "Provider", StringComparison.OrdinalIgnoreCase)) continue;
                try { sql[key] = ole[key]; }
                catch (ArgumentException) { }
            }
            if (!string.IsNullOrEmpty(user)) sql.UserID = user;
            if (!string.IsNullOrEmpty(password)) sql.Password = password;
            return new SqlConnection(sql.ConnectionString);
        }
    }
}
