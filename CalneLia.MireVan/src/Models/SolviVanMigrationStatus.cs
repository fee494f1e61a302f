namespace CalneLia.MireVan.Models
{
    /// <summary>Where a collaborator stands in the migration to SolviVan sign-in.</summary>
    public enum SolviVanMigrationStatus
    {
        None,
        ReadyToMigrate,
        Migrated,
        Blocked
    }
}
