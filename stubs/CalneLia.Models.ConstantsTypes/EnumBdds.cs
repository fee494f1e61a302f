// Stand-in for the maker's CalneLia.Models library: only the members this project calls.
namespace CalneLia.Models.ConstantsTypes
{
    /// <summary>
    /// Databases the host can connect to, as the connection type number that
    /// LibraryBdd.OpenConnectionSQLWithSqlConnection takes (it opens the site's connection whatever the number).
    /// </summary>
    public static class EnumBdds
    {
        public const int SageDwh_Saisie = 3;
    }
}
