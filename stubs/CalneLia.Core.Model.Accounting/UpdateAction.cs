// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Accounting
{
    public enum UpdateAction
    {
        ADD = 0,
        Add = ADD,
        Create = ADD,
        UPDATE = 1,
        Update = UPDATE,
        DELETE = 2,
        Delete = DELETE,
        Remove = DELETE
    }
}
