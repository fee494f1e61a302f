namespace CalneLia.MireVan.Services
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

    /// <summary>How much of an item InitializeItem reloads from the disk.</summary>
    public enum GedLoadItemUpdate
    {
        No,
        Yes,
        Always,
        ItemValues,
        ReloadItemValues,
        ForceUpdateTreeView
    }

    /// <summary>How deep InitializeItem reads the sub-folders of a folder.</summary>
    public enum GedTreeRecurse
    {
        No,
        Yes,
        Expanded,
        NoSubTree,
        SubTree
    }
}
