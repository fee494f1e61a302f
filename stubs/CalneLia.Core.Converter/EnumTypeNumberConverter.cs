// Stand-in for the maker's CalneLia.Core.Converter library: only the members this project calls.
namespace CalneLia.Core.Converter
{
    public enum EnumTypeNumberConverter
    {
        Number = 0,
        Currency = 1,
    }
}
