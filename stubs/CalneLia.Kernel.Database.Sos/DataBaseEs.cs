// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Database.Sos
{
    public static class DataBaseEs
    {
        public static class dataBaseEsClass
        {
            private static readonly Database database = new Database();
            public static Database _LaDataBase() { return database; }
        }
    }
}
