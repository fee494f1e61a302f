// Stand-in for the maker's CalneLia.Core.Model.Contact library: only the members this project calls.
using System;

namespace CalneLia.Core.Model.Contact
{
    /// <summary>A person of the contacts, with its link to the cloud user.</summary>
    public interface IPerson : ICollaboratorPerson
    {
        new string Code { get; }
        new string FirstName { get; set; }
        new string LastName { get; set; }
        new string Email { get; set; }
        string CloudId { get; set; }
        string FullName { get; set; }
        Guid OrgServiceUserId { get; set; }
        DateTimeOffset? LastSyncWithErm { get; set; }
    }
}
