// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector
{
    public interface IContext
    {
        string ContextName { get; }
    }
}
