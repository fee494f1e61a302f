// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Contact
{
    /// <summary>A collaborator's LinkUp rights on a company, by area ("Lecteur" reads only).</summary>
    public interface ILinkUpCollaboratorRole
    {
        string ManagementRight { get; }
        string SocialRight { get; }
        string LegalRight { get; }
    }
}
