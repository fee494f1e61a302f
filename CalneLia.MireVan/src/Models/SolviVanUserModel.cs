/*
 * Plain data holder for one collaborator in the migration to SolviVan sign-in; the collaborators
 * mapper turns each one into a grid row.
 */
namespace CalneLia.MireVan.Models
{
    /// <summary>A collaborator as the migration to SolviVan sign-in sees it.</summary>
    public class SolviVanUserModel
    {
        public string Code { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// The mapper uses only whether this is empty, through the HasCloudId column.
        /// </summary>
        public string CloudId { get; set; }
        public bool IsAdministrator { get; set; }
        public string Profile { get; set; }
        public string Entity { get; set; }
        /// <summary>
        /// Shown in the grid by enum name.
        /// </summary>
        public SolviVanMigrationStatus MigrationStatus { get; set; }
        public SolviVanMigrationError MigrationError { get; set; }
    }
}
