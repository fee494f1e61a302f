// Stand-in for the maker's CalneLia.Kernel framework: only the members this project calls.
namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The business cloud link of a site that has none.</summary>
    public class SfaServiceOff : ISfaService
    {
        public bool IsSfaActivated() => false;
    }
}
