// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.CloudConnector
{
    public enum ApplicationScope
    {
        Cabinet,
        Dossier
    }
}
