// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public enum LineStatus
    {
        _0 = 0,
        none = _0,
        Active = _0,
        add = 1,
        update = 2,
        delete = 3,
        _4 = 4,
        locked = _4
    }
}
