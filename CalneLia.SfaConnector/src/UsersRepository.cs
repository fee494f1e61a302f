/*
 * Looks up an existing staff record for a cloud sign-in, first by auth0 id and then by email, and
 * never creates one. An email match has its stored cloud id set from the auth0 value. Any
 * non-empty email passed in then overwrites the stored email. The match is turned into a site
 * collaborator through its code, and the work is done synchronously inside a completed task.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.Core.Log;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Model.Site;
using CalneLia.Kernel.Model.Site;
using CalneLia.Core.Services;

namespace CalneLia.SfaConnector
{
    internal class UsersRepository : IUsersRepository
    {
        private readonly IContactsService contactsService;
        private readonly ILogger logger;

        public UsersRepository(IContactsService contactsService, ILogger<SageBusinessCloud> logger)
        {
            this.contactsService = contactsService;
            this.logger = logger;
        }

        /// <summary>
        /// Never creates a record. The result is null when neither the auth0 id nor the email
        /// matches, and the email lookup is skipped when email is empty.
        /// </summary>
        public Task<ICollaborator> GetCollaboratorByAuth0Async(string auth0, string email, CancellationToken cancellationToken = default(CancellationToken))
        {
            var collaboratorRole = contactsService.GetCollaboratorByAuth0(auth0);
            // The email fallback runs only when the auth0 lookup found nothing, so a record
            // already linked by auth0 keeps its cloud id as it is.
            if (collaboratorRole == null && !string.IsNullOrEmpty(email))
            {
                collaboratorRole = contactsService.GetCollaboratorByEmail(email);

                if (collaboratorRole != null)
                {
                    UpdateCollaborator(collaboratorRole, auth0);
                }
            }

            // Applies to either kind of match, so the caller's email replaces the stored one even
            // when the auth0 id matched.
            if (!(collaboratorRole is null) && !string.IsNullOrEmpty(email))
            {
                contactsService.UpdateCollaboratorEmail(collaboratorRole, email);
            }

            // The role is mapped to the site's collaborator through its person code, and no match
            // gives a null result.
            return Task.FromResult(collaboratorRole != null
                ? SiteCoala.siteCoalaClass._LeSite()
                    .CollaborateurDeNom_(collaboratorRole.CollaboratorPerson.Code)
                : (ICollaborator) null);
        }

        private void UpdateCollaborator(ICollaboratorRole collaboratorRole, string auth0)
        {
            // The comparison below uses the prefix-free form, so a stored id already saved without
            // the prefix counts as equal.
            var cloudId = SanitiseAuth0(auth0);
            // Writes only when the stored cloud id differs, so repeated lookups cause no update.
            if (collaboratorRole.CollaboratorPerson.CloudId != cloudId)
            {
                logger.Info($"Collaborator {collaboratorRole.CollaboratorPerson.Code} updated with auth0 identifier {cloudId}.");
                collaboratorRole.CollaboratorPerson.CloudId = cloudId;

                contactsService.UpdateCollaborator(collaboratorRole);
            }
        }

        private string SanitiseAuth0(string auth0)
        {
            // Removes each "auth0|" occurrence, e.g. "auth0|abc" becomes "abc".
            return auth0.Replace("auth0|", "");
        }
    }
}
