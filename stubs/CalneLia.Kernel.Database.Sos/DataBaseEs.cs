// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Database.Sos
{
    /// <summary>The site's open database (see Database); its class object hands out the one of the process.</summary>
    public class DataBaseEs : Database
    {
        public static class dataBaseEsClass
        {
            private static readonly DataBaseEs database = new DataBaseEs();
            public static DataBaseEs _LaDataBase() { return database; }
        }
    }
}
