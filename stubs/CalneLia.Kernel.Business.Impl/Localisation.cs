// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Business.Impl
{
    /// <summary>A localisation of the product: its country code (FR, GP, BE, ...).</summary>
    public class Localisation
    {
        public string Code { get; set; }
    }
}
