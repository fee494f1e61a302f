// Stand-in for the maker's CalneLia.BusinessCloud.Common library: gives the bearer token the cloud proxies send.
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.BusinessCloud.Common
{
    public interface ITokenResolver
    {
        Task<string> ResolveTokenAsync(CancellationToken cancellationToken);
    }
}
