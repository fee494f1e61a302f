// Stand-in for System.Data.OleDb, which Mono does not implement (its OleDbConnection throws, even from its
// finalizer): compiled into BillingDAO, where it takes the place of the framework's type. Only the members
// the code calls; SQL Server providers hand on to System.Data.SqlClient (as the ADODB stand-in does), and
// Jet/ACE, which this platform lacks, fail to open as a missing provider does.
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter : DbParameter
    {
        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() => DbType = DbType.String;
    }
}
