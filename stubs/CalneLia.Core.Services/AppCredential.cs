// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Services
{
    public class AppCredential
    {
        public string UserName { get; set; }
        public string UserPassword { get; set; }
    }
}
