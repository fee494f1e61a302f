// Stand-in for System.Data.OleDb, which Mono does not implement (its OleDbConnection throws, even from its
// finalizer): compiled into BillingDAO, where it takes the place of the framework's type. Only the members
// the code calls; SQL Server providers hand on to System.Data.SqlClient (as the ADODB stand-in does), and
// Jet/ACE, which this platform lacks, fail to open as a missing provider does.
using System;
using System.Data;
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        private string connectionString = "";

        public OleDbConnection() { }

        public OleDbConnection(string connectionString) { this.connectionString = connectionString ?? ""; }

        /// <summary>The ADO.NET connection opened for the provider.</summary>
        internal DbConnection Inner { get; private set; }

        public override string ConnectionString
        {
            get => connectionString;
            set => connectionString = value ?? "";
        }

        public override string Database => Inner?.Database ?? "";

        public override string DataSource => Inner?.DataSource ?? "";

        public override string ServerVersion => Inner?.ServerVersion;

        public override ConnectionState State => Inner?.State ?? ConnectionState.Closed;

        public override void Open()
        {
            Inner = ADODB.Connection.CreateDbConnection(connectionString, null, null);
            Inner.Open();
        }

        public override void Close() => Inner?.Close();

        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);

        public new OleDbCommand CreateCommand() => new OleDbCommand(null, this);

        protected override DbCommand CreateDbCommand() => CreateCommand();

        /// <summary>The tables of the open base.</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions) => Inner.GetSchema("Tables");
    }
}
