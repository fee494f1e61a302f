namespace CalneLia.MireVan.Services.Models.Ged
{
    /// <summary>A document model a new document can be made from: its name and its file.</summary>
    public class GedItemTemplate
    {
        public string Name { get; set; }
        public string Path { get; set; }
    }
}
