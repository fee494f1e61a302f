namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>The image of a company's management state in the extraction list.</summary>
    public enum ImageState
    {
        Gestion_Non,
        Gestion_Oui,
    }
}
