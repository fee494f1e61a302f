// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Service.SData
{
    /// <summary>One key of an SData orderBy: "name" or "name desc".</summary>
    public class SDataSort
    {
        public string FieldName { get; set; }
        public SDataSortOrder Order { get; set; }
    }
}
