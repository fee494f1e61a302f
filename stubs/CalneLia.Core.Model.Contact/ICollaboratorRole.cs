// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Contact
{
    /// <summary>A collaborator role of the contacts: the person behind it and its admin flags.</summary>
    public interface ICollaboratorRole
    {
        string Id { get; }
        string DisplayName { get; }
        ICollaboratorPerson CollaboratorPerson { get; }
        bool IsCloudConnectorAdministrator { get; set; }
        string IsCloudConnectorAdministratorKeyName { get; }
        bool IsLinkUpActivated { get; set; }
        bool IsLinkupAdministrator { get; set; }
        bool IsCabinetAdministrator { get; set; }
        bool IsCabinetAdministratorManagementRight { get; set; }
        bool IsCabinetAdministratorPasswordRight { get; set; }
    }
}
