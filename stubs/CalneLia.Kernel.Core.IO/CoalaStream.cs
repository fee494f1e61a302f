// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Core.IO
{
    /// <summary>A text stream of the kernel.</summary>
    public abstract class CoalaStream
    {
        public abstract string ReadToEnd();
    }
}
