namespace CalneLia.MireVan.Forms.SolviVanMigration
{
    /// <summary>The pages of the migration wizard.</summary>
    public enum SolviVanMigrationWizardPage
    {
        WelcomePage,
        CheckUsersPage,
        ConfirmPage
    }
}
