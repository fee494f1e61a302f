// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using CalneLia.Core.Model.Contact;
namespace CalneLia.Core.Services
{
    public interface IContactsService
    {
        IEntityRole GetEntityById(string entityId);
        IEntityRole GetActivatedConnectorCloudEntity();
        void UpdateCompanyRole(ICompanyRole company);
        void AddOrUpdateCompanyPerson(ICompanyPerson person);
        ICollaboratorRole GetMainAdministratorCollaborator();
        ICollaboratorRole GetCollaboratorById(string collaboratorId);
        void UpdateCollaborator(ICollaboratorRole collaborator);
        void WriteLogAdminCabinetReferenceLog(string source, string code, string person, string collaboratorId, string change);
    }
}
