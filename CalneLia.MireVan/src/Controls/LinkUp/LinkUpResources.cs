namespace CalneLia.MireVan.Resources
{
    /// <summary>The texts of the LinkUp publishing controls.</summary>
    internal static class LinkUpResources
    {
        /// <summary>The size of the file to upload, in kB ({0}).</summary>
        internal static string FILEUPLOADSIZE_TEXT => "{0} Ko";

        /// <summary>The category shown when the document has none yet.</summary>
        internal static string DOCUMENTTOCLASS_LABEL => "Document à classer";
    }
}
