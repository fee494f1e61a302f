// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Services
{
    public interface IAppCredentialResolver
    {
        AppCredential Resolve();
    }
}
