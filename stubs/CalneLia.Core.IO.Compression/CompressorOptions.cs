// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.IO.Compression
{
    public class CompressorOptions
    {
        public bool IncludeBaseDirectory { get; set; }
    }
}
