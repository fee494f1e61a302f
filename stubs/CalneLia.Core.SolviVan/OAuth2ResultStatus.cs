// Stand-in for the maker's CalneLia.Core.SolviVan library: only the members this project calls.
namespace CalneLia.Core.SolviVan
{
    public enum OAuth2ResultStatus
    {
        OK,
        UserCancelled,
        Error
    }
}
