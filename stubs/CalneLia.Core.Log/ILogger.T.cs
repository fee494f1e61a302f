// Stand-in for the maker's CalneLia.Core.Log library: a logger whose category is the type T.
namespace CalneLia.Core.Log
{
    public interface ILogger<T> : ILogger
    {
    }
}
