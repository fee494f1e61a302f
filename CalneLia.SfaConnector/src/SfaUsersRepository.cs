/*
 * Resolves the local collaborator for a cloud user. It fetches the user from the organisation
 * client and checks that its CloudId login matches the given auth0 value. It then finds a
 * collaborator by auth0, or else by email, and copies cloud fields onto it when needed. If neither
 * lookup finds one, it creates one through the user creator. Creation turns the global
 * ModelGlobalContext.CHARGEMENT flag off for its duration and briefly makes the new collaborator
 * the connected one so its cabinet's contacts can be reloaded.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.BusinessCloud.Organisation;
using CalneLia.Core.Log;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Model.Site;
using CalneLia.Core.Services;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using CalneLia.SfaConnector.Exceptions;
using CalneLia.SfaConnector.UserManagement;

namespace CalneLia.SfaConnector
{
    internal class SfaUsersRepository : ISfaUsersRepository
    {
        private readonly IContactsService contactsService;
        private readonly ILogger logger;
        private readonly IOrganisationClient organisationClient;
        private readonly IUserCreator userCreator;

        public SfaUsersRepository(IContactsService contactsService, ILogger<SageBusinessCloud> logger, IOrganisationClient organisationClient, IUserCreator userCreator)

        {
            this.contactsService = contactsService;
            this.logger = logger;
            this.organisationClient = organisationClient;
            this.userCreator = userCreator;
        }

        /// <summary>
        /// The cloud user is fetched even when the auth0 lookup succeeds, so an auth0 mismatch
        /// throws SfaInconsistencyParameterException in every case. A collaborator found by auth0
        /// is synced only if it is out of date. One found by email is always fully synced.
        /// </summary>
        public async Task<ICollaborator> GetOrCreateCollaboratorAsync(string auth0, Guid userId, string email, CancellationToken cancellationToken)
        {
            var collaboratorRole = contactsService.GetCollaboratorByAuth0(auth0);

            var user = await GetSageBusinessCloudUser(auth0, userId, cancellationToken).ConfigureAwait(false);

            if (collaboratorRole != null)
            {
                SyncCollaboratorIfRequired(collaboratorRole, user);
            }
            else
            {
                collaboratorRole = contactsService.GetCollaboratorByEmail(user.Email);
                if (collaboratorRole != null)
                {
                    SyncCollaborator(collaboratorRole, user);
                }
            }

            // Runs after the sync, so a non-empty email argument replaces the email just copied
            // from the cloud user.
            if (!(collaboratorRole is null) && !string.IsNullOrEmpty(email))
            {
                contactsService.UpdateCollaboratorEmail(collaboratorRole, email);
            }

            return collaboratorRole != null
                ? SiteCoala.siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorRole.CollaboratorPerson.Code)
                : await CreateCollaboratorAsync(user, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// A null user does nothing. If the user has no CloudId login entry, UserAuth is replaced
        /// with a single one built from auth0, so the full sync can read its PrincipalId.
        /// </summary>
        public void SyncCollaboratorIfRequired(string auth0, BusinessCloud.Organisation.Response.SageBusinessCloudUser user)
        {
            if (user is null)
            {
                return;
            }

            var collaboratorRole = contactsService.GetCollaboratorByAuth0(auth0);
            if (collaboratorRole != null)
            {
                if (user.GetCloudIdAuth() == null)
                {
                    user.UserAuth = new[] { new BusinessCloud.Organisation.Models.UserAuth { UserId = user.Id, PrincipalId = auth0, ProviderType = "CloudId" } };
                }

                SyncCollaboratorIfRequired(collaboratorRole, user);
            }
        }

        /// <summary>
        /// The cloud timestamp is UpdatedAt, or CreatedAt when UpdatedAt is null. A full sync runs
        /// when the collaborator was never synced or was last synced before that timestamp.
        /// Otherwise only an empty OrgServiceUserId is filled in.
        /// </summary>
        private void SyncCollaboratorIfRequired(ICollaboratorRole collaboratorRole, BusinessCloud.Organisation.Response.SageBusinessCloudUser sageBusinessCloudUser)
        {
            var lastSyncWithErm = collaboratorRole.CollaboratorPerson.LastSyncWithErm;

            var lastUpdate = sageBusinessCloudUser.UpdatedAt ?? sageBusinessCloudUser.CreatedAt;
            if (!lastSyncWithErm.HasValue || lastSyncWithErm < lastUpdate)
            {
                SyncCollaborator(collaboratorRole, sageBusinessCloudUser);
                return;
            }

            if (collaboratorRole.CollaboratorPerson.OrgServiceUserId == Guid.Empty)
            {
                logger.Info($"Mise à jour du OrgUserId '{sageBusinessCloudUser.Id}' pour le collaborateur avec l'email <{collaboratorRole.CollaboratorPerson.Email}>.");
                collaboratorRole.CollaboratorPerson.OrgServiceUserId = sageBusinessCloudUser.Id;
                contactsService.UpdateCollaboratorPerson(collaboratorRole.CollaboratorPerson);
            }
        }

        private void SyncCollaborator(ICollaboratorRole collaboratorRole, BusinessCloud.Organisation.Response.SageBusinessCloudUser sageBusinessCloudUser)
        {
            logger.Info($"Le collaborateur avec l'email <{collaboratorRole.CollaboratorPerson.Email}> sera synchronisé.");

            collaboratorRole.CollaboratorPerson.OrgServiceUserId = sageBusinessCloudUser.Id;
            // Removes the "auth0|" prefix, so "auth0|abc" becomes "abc". Both callers make sure
            // GetCloudIdAuth is not null before this point.
            collaboratorRole.CollaboratorPerson.CloudId = sageBusinessCloudUser.GetCloudIdAuth().PrincipalId.Replace("auth0|", string.Empty);
            collaboratorRole.CollaboratorPerson.Email = sageBusinessCloudUser.Email;
            collaboratorRole.CollaboratorPerson.FirstName = sageBusinessCloudUser.FirstName;
            collaboratorRole.CollaboratorPerson.LastName = sageBusinessCloudUser.LastName;
            // Saves the same timestamp that SyncCollaboratorIfRequired compares against, so a
            // later call with an unchanged cloud record skips the full sync.
            collaboratorRole.CollaboratorPerson.LastSyncWithErm = sageBusinessCloudUser.UpdatedAt ?? sageBusinessCloudUser.CreatedAt;
            collaboratorRole.CollaboratorPerson.FullName = $"{sageBusinessCloudUser.FirstName} {sageBusinessCloudUser.LastName}";

            contactsService.UpdateCollaboratorPerson(collaboratorRole.CollaboratorPerson);
        }

        /// <summary>
        /// Throws SfaInconsistencyParameterException when the user has no CloudId login, or when
        /// its PrincipalId differs from the auth0 value that was passed in.
        /// </summary>
        private async Task<BusinessCloud.Organisation.Response.SageBusinessCloudUser> GetSageBusinessCloudUser(string auth0, Guid userId, CancellationToken cancellationToken)
        {
            BusinessCloud.Organisation.Response.SageBusinessCloudUser user =
                await organisationClient.GetUserByIdAsync(
                    userId,
                    cancellationToken).ConfigureAwait(false);

            if (user.GetCloudIdAuth() == null)
            {
                throw new SfaInconsistencyParameterException($"UserId {userId} do not have valid auth0 authentication");
            }

            if (user.GetCloudIdAuth().PrincipalId != auth0)
            {
                throw new SfaInconsistencyParameterException($"The provided auth0 <{auth0}> doesn't correspond to the real auth0 user authentication");
            }

            return user;
        }

        /// <summary>
        /// Any failure is wrapped in SfaContactCreateException, and CHARGEMENT is set back to true
        /// in finally even on failure. The new collaborator is connected only while its cabinet's
        /// contacts are reloaded, and afterwards the connected collaborator is set to null.
        /// </summary>
        public async Task<ICollaborator> CreateCollaboratorAsync(BusinessCloud.Organisation.Response.SageBusinessCloudUser orgServiceUser, CancellationToken cancellationToken)
        {
            logger.Info($"Le collaborateur avec l'email <{orgServiceUser.Email}> n'existe pas sur GE. Le collaborateur va être ajouté.");
            try
            {
                ModelGlobalContext.CHARGEMENT = false;

                var colaboratorName = await userCreator.CreateUserFromSfaAsync(orgServiceUser, cancellationToken).ConfigureAwait(false);

                Collaborateur COLLABORATEUR = SiteCoala.siteCoalaClass._LeSite().CollaborateurDeNom_(colaboratorName);
                SiteCoala.siteCoalaClass._CollaborateurConnecte_(COLLABORATEUR);
                COLLABORATEUR._Cabinet.ReloadContacts();
                SiteCoala.siteCoalaClass._CollaborateurConnecte_(null);
                logger.Info($"Le collaborateur avec l'email <{orgServiceUser.Email}> a été créé sur GE");

                return COLLABORATEUR;
            }
            catch (Exception ex)
            {
                throw new SfaContactCreateException("An error occured during collaborator creation", ex);
            }
            finally
            {
                ModelGlobalContext.CHARGEMENT = true;
            }
        }
    }
}
