// Stand-in for the maker's CalneLia.Service.Core library: only the members this project calls.
using System.Configuration;

namespace CalneLia.Service.Core.OleDb
{
    /// <summary>The accounting database's connection, read from the settings file (appSettings "DatabaseConnectionString", without its password).</summary>
    public static class DatabaseManager
    {
        public static string ConnectionStringWithoutPassword
        {
            get { return ConfigurationManager.AppSettings["DatabaseConnectionString"]; }
        }
    }
}
