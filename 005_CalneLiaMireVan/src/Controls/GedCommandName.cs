namespace CalneLia.MireVan.Controls
{
    /// <summary>The commands of the document manager's toolbar and menus.</summary>
    public enum GedCommandName
    {
        Add,
        AddDirectory,
        AddFromTemplate,
        AddScan,
        Copy,
        Cut,
        Delete,
        OpenFile,
        OpenInExplorer,
        Paste,
        Print,
        Publish,
        PublishWithScanExperts,
        Refresh,
        Rename,
        SaveAs,
        SendByEmail,
        SetFileNotReadOnly,
        SetFileReadOnly
    }
}
