namespace CalneLia.MireVan.Models
{
    /// <summary>Why a collaborator's migration to SolviVan sign-in is blocked.</summary>
    public enum SolviVanMigrationError
    {
        None,
        MissingEmail,
        InvalidEmail,
        DuplicatedEmail,
        DuplicatedCloudId
    }
}
