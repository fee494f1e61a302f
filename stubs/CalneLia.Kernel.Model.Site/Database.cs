// Stand-in for the maker's CalneLia.Kernel framework (site model): only the members this project calls.
using System;
using System.Configuration;
using System.IO;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The site's database folder, read from the "SiteDirectory" setting (the current folder when unset).</summary>
    public class Database
    {
        public DirectoryInfo Directory { get; set; } = new DirectoryInfo(ConfigurationManager.AppSettings["SiteDirectory"] ?? Environment.CurrentDirectory);
    }
}
