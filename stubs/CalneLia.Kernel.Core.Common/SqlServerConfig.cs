// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>The SQL Server settings, read from the site's settings file.</summary>
    public class SqlServerConfig
    {
        public string Server { get { return SiteSettings.Get("SqlServer", "127.0.0.1"); } }
        public System.Security.SecureString Password { get { var p = new System.Security.SecureString(); foreach (var c in SiteSettings.Get("SqlPassword", "")) p.AppendChar(c); p.MakeReadOnly(); return p; } }
        /// <summary>The SQL Server user (setting "SqlUser").</summary>
        public string UserId { get { return SiteSettings.Get("SqlUser", "sa"); } }
        /// <summary>The connection to the site's base, its password given apart.</summary>
        public string ConnectionStringWithoutPassword
        {
            get { return new System.Data.SqlClient.SqlConnectionStringBuilder { DataSource = Server, InitialCatalog = ConfigurerCoala.configurerCoalaClass.SqlDataBaseName }.ConnectionString; }
        }
    }
}
