namespace CalneLia.MireVan.Services.Models
{
    /// <summary>Whether a GED template could be applied to a company.</summary>
    public enum GedTemplateApplierResultStatus
    {
        Success,
        Failure,
    }
}
