namespace CalneLia.SfaConnector.Migration
{
    /// <summary>Counts, per kind of data, the items a migration processed and those that failed.</summary>
    internal interface IMigrationProgressTracker<T>
    {
        void StartNewMigration(T data, int total);
        void IncrementProcessed(T data);
        void IncrementFailed(T data, string item);
        void ValidateState(T data);
    }
}
