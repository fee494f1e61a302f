// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Contact
{
    public interface IEntityRole : ICompanyRole
    {
        bool CloudConnectorServiceEnabled { get; set; }
        string DisplayName { get; }
        string FirstName { get; }
        string LastName { get; }
        string OctaveCode { get; }
    }
}
