// Stand-in for the maker's CalneLia.Kernel framework: only the members this project calls.
using System;
namespace CalneLia.Kernel.Model.Site
{
    public class SageBusinessCloudInfo
    {
        public Guid? AccountId { get; set; }
        public Guid? BusinessId { get; set; }
    }
}
