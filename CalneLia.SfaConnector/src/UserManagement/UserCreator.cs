using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.BusinessCloud.Organisation.Response;
using CalneLia.Core.Log;
using CalneLia.Core.Services;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.SfaConnector.UserManagement
{
    /// <summary>
    /// Adds a collaborator to the site for a cloud user with no staff record: its name is the first
    /// name's initial and the last name (else the email's local part), upper case, numbered when the
    /// site already holds it; its contact person is linked to the cloud user as a sync would.
    /// </summary>
    internal class UserCreator : IUserCreator
    {
        private readonly IContactsService contactsService;
        private readonly ILogger logger;

        public UserCreator(IContactsService contactsService, ILogger<SageBusinessCloud> logger)
        {
            this.contactsService = contactsService;
            this.logger = logger;
        }

        public Task<string> CreateUserFromSfaAsync(SageBusinessCloudUser user, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var site = SiteCoala.siteCoalaClass._LeSite();

            var initials = string.IsNullOrEmpty(user.LastName) ? (user.Email ?? "").Split('@')[0] : (user.FirstName ?? "").Take(1).Concat(user.LastName);
            var baseName = new string(initials.Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
            var name = baseName;
            for (var i = 1; site.CollaborateurDeNom_(name) != null; i++)
            {
                name = baseName + i;
            }

            // The cloud user signs in through its cloud id: the local password is one nobody knows.
            site.AjouterCollaborateur_(name, Guid.NewGuid().ToString("N"));

            var person = contactsService.GetCollaboratorByCode(name).CollaboratorPerson;
            person.OrgServiceUserId = user.Id;
            person.CloudId = user.GetCloudIdAuth()?.PrincipalId.Replace("auth0|", string.Empty);
            person.Email = user.Email;
            person.FirstName = user.FirstName;
            person.LastName = user.LastName;
            person.FullName = $"{user.FirstName} {user.LastName}";
            person.LastSyncWithErm = user.UpdatedAt ?? user.CreatedAt;
            contactsService.UpdateCollaboratorPerson(person);
            logger.Info($"Collaborateur {name} créé pour l'utilisateur <{user.Email}>.");

            return Task.FromResult(name);
        }
    }
}
