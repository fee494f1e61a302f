// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.CloudConnector
{
    public interface IContact
    {
        string LastName { get; set; }
        string FirstName { get; set; }
        string Email { get; set; }
        string PhoneNumber { get; set; }
    }
}
