namespace CalneLia.MireVan.Services.Models.Archiving
{
    /// <summary>The operation of an archiving run: archiving or restoring; All reads every line of the archive log.</summary>
    public enum ArchiveRestore
    {
        All,
        Archivage,
        Archiver = Archivage,
        Archiving = Archivage,
        Restauration,
        Restaurer = Restauration,
    }
}
