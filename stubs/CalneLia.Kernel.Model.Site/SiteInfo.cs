// Stand-in for the maker's CalneLia.Kernel framework: only the members this project calls.
namespace CalneLia.Kernel.Model.Site
{
    public class SiteInfo
    {
        public SageBusinessCloudInfo SageBusinessCloudInfo { get; set; }
    }
}
