namespace CalneLia.MireVan.Services.Models
{
    /// <summary>The outcome of applying a GED template to a company, and its message.</summary>
    public class GedTemplateApplierResult
    {
        public GedTemplateApplierResultStatus Status { get; set; }
        public string Message { get; set; }
    }
}
