// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Core
{
    public static class CoalaConstants
    {
        public const string MONGODB_ADMIN = "coalaAdmin";
        public const string MONGODB_USERNAME = "coala";
        /// <summary>Coded; GenerateurDeCles decodes nothing.</summary>
        public const string MONGODB_ADMIN_PASSWORD = "";
    }
}
