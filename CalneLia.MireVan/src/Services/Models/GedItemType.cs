namespace CalneLia.MireVan.Services.Models
{
    /// <summary>The kinds of item the document manager shows: its roots, folders and files.</summary>
    public enum GedItemType
    {
        None,
        RootGedDocuments,
        RootOfficeDocuments,
        RootModels,
        Directory,
        File,
        FileRtf,
        FileArchive,
        ArchiveFile,
        SingleFile,
        Thumbnail
    }
}
