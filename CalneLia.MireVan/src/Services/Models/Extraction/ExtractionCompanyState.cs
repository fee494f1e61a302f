namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>A whole company's state: extracted by the current collaborator, or locked by another.</summary>
    public enum ExtractionCompanyState
    {
        None,
        Extract,
        Extracted = Extract,
        Lock,
        Locked = Lock,
    }
}
