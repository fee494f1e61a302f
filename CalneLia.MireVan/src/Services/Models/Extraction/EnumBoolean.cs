namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>A flag that may not be known yet.</summary>
    public enum EnumBoolean
    {
        UNKNOWN,
        FALSE,
        TRUE,
    }
}
