namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>The portable mode's operation: extracting companies to the laptop or bringing them back.</summary>
    public enum CompaniesTypeExtraction
    {
        Extraction,
        ExtractionOfCompanies = Extraction,
        TO_EXTRACT = Extraction,
        Reintegration,
        ReintegrationOfCompanies = Reintegration,
        TO_INTEGRATE = Reintegration,
    }
}
