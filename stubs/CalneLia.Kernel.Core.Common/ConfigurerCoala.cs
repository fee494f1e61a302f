// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Collections;
using System.Configuration;
using System.IO;

namespace CalneLia.Kernel.Core.Common
{
    public static class ConfigurerCoala
    {
        /// <summary>The site's configuration, read from the settings file (appSettings "RepertoireSite").</summary>
        public static class configurerCoalaClass
        {
            public static string _RepertoireSite()
            {
                return ConfigurationManager.AppSettings["RepertoireSite"] ?? Directory.GetCurrentDirectory();
            }

            /// <summary>The logical disks and their folders: only the site's own.</summary>
            public static Hashtable _Disques()
            {
                return new Hashtable { { "SITE", _RepertoireSite() } };
            }
        }
    }
}
