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
        public System.Security.SecureString Password { get { var p = new System.Security.SecureString(); foreach (var c in SiteSettings.Get("SqlPassword", "")) p.AppendChar(c); return p; } }
    }
}
