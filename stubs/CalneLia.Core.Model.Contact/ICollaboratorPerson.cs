// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Contact
{
    public interface ICollaboratorPerson
    {
        string Code { get; }
        string FirstName { get; }
        string LastName { get; }
        string Email { get; }
    }
}
