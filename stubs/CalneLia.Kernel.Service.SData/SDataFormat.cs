// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Service.SData
{
    public enum SDataFormat { Json, Atom, CSV, Any }
}
