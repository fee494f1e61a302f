// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Model.Common
{
    public static class ModelGlobalContext
    {
        /// <summary>True while the model loads objects (their rules do not run then).</summary>
        public static bool CHARGEMENT = true;
    }
}
