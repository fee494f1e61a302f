// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Services
{
    /// <summary>The suite's link to its cloud services.</summary>
    public interface ICoalaService
    {
        bool IsDisconnected();
    }
}
