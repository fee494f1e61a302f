/*
 * Marks each collaborator model in place with a migration status and, when blocked, an error, by
 * grouping the list first by email and then by cloud identifier. A missing or shared email blocks
 * a collaborator. A collaborator with a unique email is checked on its own: with a cloud
 * identifier it is migrated, with an email that fails validation it is blocked, and otherwise it
 * is ready to migrate. The cloud-identifier pass runs second and overwrites earlier results.
 */
using System.Collections.Generic;
using System.Linq;
using CalneLia.MireVan.Models;
using CalneLia.MireVan.Validators;

namespace CalneLia.MireVan.Services
{
    class SolviVanMigrationChecker
    {
        private readonly EmailValidator emailValidator;

        public SolviVanMigrationChecker()
        {
            emailValidator = new EmailValidator();
        }

        /// <summary>
        /// The order of the two passes matters. For example, if A has email "a" and cloud id "X"
        /// and B has email "b" and cloud id "X", the email pass marks both Migrated. The cloud-id
        /// pass then finds two members under "X" and blocks both with DuplicatedCloudId.
        /// </summary>
        public void CheckCollaborators(List<SolviVanUserModel> collaborators)
        {
            collaborators
                .GroupBy(c => c.Email)
                .ToList()
                .ForEach(g => CheckCollaboratorEmailGroup(g));

            collaborators
                .GroupBy(c => c.CloudId)
                .ToList()
                .ForEach(g => CheckCollaboratorCloudIdGroup(g));
        }

        private void CheckCollaboratorCloudIdGroup(IGrouping<string, SolviVanUserModel> collaboratorGroup)
        {
            // Null or empty cloud ids are never treated as duplicates, however many collaborators
            // lack one.
            if (!string.IsNullOrEmpty(collaboratorGroup.Key)
                && collaboratorGroup.Count() > 1)
            {
                collaboratorGroup.ToList().ForEach(
                    c =>
                    {
                        c.MigrationStatus = SolviVanMigrationStatus.Blocked;
                        c.MigrationError = SolviVanMigrationError.DuplicatedCloudId;
                    });
            }
        }

        private void CheckCollaboratorEmailGroup(IGrouping<string, SolviVanUserModel> collaboratorGroup)
        {
            // Null and empty emails fall into separate groups, but both groups end up in this
            // branch and are blocked as MissingEmail.
            if (string.IsNullOrEmpty(collaboratorGroup.Key))
            {
                collaboratorGroup.ToList().ForEach(
                    c =>
                    {
                        c.MigrationStatus = SolviVanMigrationStatus.Blocked;
                        c.MigrationError = SolviVanMigrationError.MissingEmail;
                    });
            }
            else
            {
                // Grouping uses case-sensitive string equality, so "A@x" and "a@x" are not counted
                // as duplicates.
                if (collaboratorGroup.Count() > 1)
                {
                    collaboratorGroup.ToList().ForEach(
                        c =>
                        {
                            c.MigrationStatus = SolviVanMigrationStatus.Blocked;
                            c.MigrationError = SolviVanMigrationError.DuplicatedEmail;
                        });
                }
                else
                {
                    CheckCollaborator(collaboratorGroup.FirstOrDefault());
                }
            }
        }

        private void CheckCollaborator(SolviVanUserModel collaborator)
        {
            if (collaborator == null)
            {
                return;
            }

            // A collaborator that already has a cloud id is marked Migrated without validating its
            // email.
            if (!string.IsNullOrEmpty(collaborator.CloudId))
            {
                collaborator.MigrationStatus = SolviVanMigrationStatus.Migrated;
                return;
            }

            if (string.IsNullOrEmpty(collaborator.Email))
            {
                collaborator.MigrationStatus = SolviVanMigrationStatus.Blocked;
                collaborator.MigrationError = SolviVanMigrationError.MissingEmail;
                return;
            }

            var emailValidation = emailValidator.Validate(collaborator.Email);

            // A null validation result is treated as valid, so only an explicit failure blocks the
            // collaborator.
            if (emailValidation != null && !emailValidation.IsValid)
            {
                collaborator.MigrationStatus = SolviVanMigrationStatus.Blocked;
                collaborator.MigrationError = SolviVanMigrationError.InvalidEmail;
                return;
            }

            collaborator.MigrationStatus = SolviVanMigrationStatus.ReadyToMigrate;
        }
    }
}
