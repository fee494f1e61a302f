// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Contact
{
    public interface ICollaboratorPerson
    {
        string Id { get; }
        string Code { get; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string Email { get; set; }
        string CloudId { get; set; }
        string FullName { get; set; }
        System.Guid OrgServiceUserId { get; set; }
        System.DateTimeOffset? LastSyncWithErm { get; set; }
    }
}
