namespace CalneLia.MireVan.Services.Models.Ged
{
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
