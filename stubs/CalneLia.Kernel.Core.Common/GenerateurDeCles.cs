// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Core.Common
{
    /// <summary>The key generator. It decodes nothing here: Decode_ gives no plain text.</summary>
    public class GenerateurDeCles
    {
        public class GenerateurDeClesClass
        {
            public object NewInstance() { return new GenerateurDeCles(); }
        }

        public static readonly GenerateurDeClesClass generateurDeClesClass = new GenerateurDeClesClass();

        public string Decode_(string coded) { return string.Empty; }
    }
}
