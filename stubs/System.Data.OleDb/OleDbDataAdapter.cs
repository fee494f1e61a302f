// Stand-in for System.Data.OleDb, which Mono does not implement (its OleDbConnection throws, even from its
// finalizer): compiled into BillingDAO, where it takes the place of the framework's type. Only the members
// the code calls; SQL Server providers hand on to System.Data.SqlClient (as the ADODB stand-in does), and
// Jet/ACE, which this platform lacks, fail to open as a missing provider does.
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter() { }

        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }

        public new OleDbCommand SelectCommand
        {
            get => (OleDbCommand)base.SelectCommand;
            set => base.SelectCommand = value;
        }
    }
}
