// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>The class object of a framework class that makes its instances with new.</summary>
    public class CoalaClassOf<T> : CoalaClass where T : new()
    {
        public override object NewInstance()
        {
            return new T();
        }
    }
}
