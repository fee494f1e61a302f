// Stand-in for the maker's CalneLia.Kernel framework: only the members this project calls.
namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The site's stored record: its options.</summary>
    public interface ISiteEntity
    {
        bool IsAutomatisationFactureElectroniqueEnabled { get; }
    }
}
