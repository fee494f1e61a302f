// Stand-in for System.Data.OleDb, which Mono does not implement (its OleDbConnection throws, even from its
// finalizer): compiled into BillingDAO, where it takes the place of the framework's type. Only the members
// the code calls; SQL Server providers hand on to System.Data.SqlClient (as the ADODB stand-in does), and
// Jet/ACE, which this platform lacks, fail to open as a missing provider does.
using System;
using System.Data;
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private DbCommand inner;

        public OleDbCommand() : this(null, null) { }

        public OleDbCommand(string commandText) : this(commandText, null) { }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
            Parameters = new OleDbParameterCollection();
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }
        public new OleDbParameterCollection Parameters { get; }
        protected override DbConnection DbConnection { get => Connection; set => Connection = (OleDbConnection)value; }
        protected override DbParameterCollection DbParameterCollection => Parameters;
        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>The command of the connection's provider, with this command's text and parameters.</summary>
        private DbCommand Inner()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            inner = Connection.Inner.CreateCommand();
            inner.CommandText = CommandText;
            inner.CommandTimeout = CommandTimeout;
            inner.CommandType = CommandType;
            inner.Transaction = DbTransaction;
            foreach (DbParameter p in Parameters)
            {
                DbParameter q = inner.CreateParameter();
                q.ParameterName = p.ParameterName;
                q.DbType = p.DbType;
                q.Value = p.Value ?? DBNull.Value;
                inner.Parameters.Add(q);
            }
            return inner;
        }

        public override void Cancel() => inner?.Cancel();
        public override void Prepare() { }
        public override int ExecuteNonQuery() => Inner().ExecuteNonQuery();
        public override object ExecuteScalar() => Inner().ExecuteScalar();
        public new OleDbDataReader ExecuteReader() => new OleDbDataReader(Inner().ExecuteReader());
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => new OleDbDataReader(Inner().ExecuteReader(behavior));
        protected override DbParameter CreateDbParameter() => new OleDbParameter();
    }
}
