// Stand-in for the SqlServerTypes loader (Loader.cs) that the Microsoft.SqlServer.Types package adds to a project: only the member this project calls.
namespace SqlServerTypes
{
    public static class Utilities
    {
        /// <summary>
        /// The package loads its Windows spatial libraries (SqlServerSpatial, msvcr) from
        /// SqlServerTypes\x86 or \x64 under the given folder; there are none to load here.
        /// </summary>
        public static void LoadNativeAssemblies(string rootApplicationPath)
        {
        }
    }
}
