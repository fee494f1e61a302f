/*
 * Builds the collaborator list for the SolviVan migration by pairing active contacts with active
 * collaborator accounts, then runs the migration checker over the result. It also clears the cloud
 * ids of collaborators flagged as duplicates and switches the site to SolviVan authentication.
 * Both services and the checker come from the constructor.
 */
using CalneLia.Core.Services;
using CalneLia.MireVan.Models;
using CalneLia.Kernel.Model.Site;
using System.Collections.Generic;
using System.Linq;

namespace CalneLia.MireVan.Services
{
    class SolviVanMigrationService
    {
        private readonly IContactsService contactsService;
        private readonly ICollaboratorsService collaboratorsService;
        private readonly SolviVanMigrationChecker solviVanMigrationChecker;

        public SolviVanMigrationService(IContactsService contactsService, ICollaboratorsService collaboratorsService, SolviVanMigrationChecker solviVanMigrationChecker)
        {
            this.contactsService = contactsService;
            this.collaboratorsService = collaboratorsService;
            this.solviVanMigrationChecker = solviVanMigrationChecker;
        }

        public ICollaboratorsService CollaboratorsService => collaboratorsService;

        public List<SolviVanUserModel> GetCollaborators()
        {
            var collaborators = collaboratorsService.GetActiveCollaborators();

            // This is an inner join between the lowercased person code of a contact and the Name
            // of a collaborator account, using case-sensitive equality. Contacts without a
            // CollaboratorPerson have a null code and never match, so they are dropped from the
            // result.
            var models = contactsService.GetActiveCollaborators()
                .Select(c => new SolviVanUserModel
                {
                    Code = c.CollaboratorPerson?.Code?.ToLower(),
                    FirstName = c.CollaboratorPerson?.FirstName,
                    LastName = c.CollaboratorPerson?.LastName,
                    Email = c.CollaboratorPerson?.Email,
                    CloudId = c.CollaboratorPerson?.CloudId,
                }).ToList()
                .Join(collaborators,
                      u => u.Code,
                      u => u.Name,
                      (u, c) =>
                      {
                          // The join does not create a new object; it writes the account's
                          // administrator flag, profile and entity onto the contact-based model
                          // and returns that same model.
                          u.IsAdministrator = c.IsAdministrator;
                          u.Profile = c.Profile;
                          u.Entity = c.Entity;
                          return u;
                      }
                ).ToList();

            // The checker sets the statuses on these same objects, so the returned list already
            // carries them.
            solviVanMigrationChecker.CheckCollaborators(models);
            return models;
        }

        /// <summary>
        /// The cloud id is reset by collaborator code for each model flagged DuplicatedCloudId. The
        /// models passed in are not updated, so calling GetCollaborators again rechecks the
        /// collaborators with the new data.
        /// </summary>
        public void AutoFixCollaboratorsForDuplicatedCloudIdError(IEnumerable<SolviVanUserModel> collaborators)
        {
            collaborators
                .Where(c => c.MigrationError == SolviVanMigrationError.DuplicatedCloudId)
                .ToList()
                .ForEach(c => collaboratorsService.ResetCollaboratorCloudId(c.Code));
        }

        public void EnableSolviVanAuthentication()
        {
            // The authentication method is set first and the site database is committed after it,
            // so the change is written in that commit.
            SiteCoala.siteCoalaClass._LeSite().SetAuthenticationMethod(AuthenticationMethod.SolviVan);
            SiteCoala.siteCoalaClass._LeSite().Database.Commit();
        }
    }
}
