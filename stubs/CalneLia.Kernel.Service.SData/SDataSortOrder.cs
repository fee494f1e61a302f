// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Service.SData
{
    public enum SDataSortOrder { Ascending, Descending }
}
