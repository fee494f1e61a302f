// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Database.Sos
{
    /// <summary>The site's open database (see Database); its class object hands out the one of the site the program works on.</summary>
    public class DataBaseEs : Database
    {
        public static class dataBaseEsClass
        {
            private static readonly DataBaseEs database = new DataBaseEs();
            /// <summary>The database of the open site; with no site open, the process's own.</summary>
            public static DataBaseEs _LaDataBase() { return (CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite()?.Database as DataBaseEs) ?? database; }
        }
    }
}
