// Stand-in for the maker's CalneLia.Kernel.Core.Xls library (Excel workbooks): only the members this project calls.
namespace CalneLia.Kernel.Core.Xls
{
    public class Worksheet
    {
        public Worksheet(string name) { Name = name; }
        public string Name { get; }
    }
}
