namespace CalneLia.SfaConnector.Migration
{
    /// <summary>The kinds of data a migration moves to the cloud.</summary>
    public enum MigrationData
    {
        Folders
    }
}
