// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector
{
    public class FindContextResult
    {
        public bool ContextFound { get; set; }
        public IContext Context { get; set; }
        public string ContextIdentifier { get; set; }
    }
}
