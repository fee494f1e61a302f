// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Threading.Tasks;
namespace CalneLia.Core
{
    public interface IExternalServiceAuthenticationManager
    {
        Task<string> GetAccessToken(Guid organizationId);
    }
}
