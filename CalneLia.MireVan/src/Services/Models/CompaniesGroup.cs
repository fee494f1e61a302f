namespace CalneLia.MireVan.Services.Models
{
    /// <summary>A group of companies of the site: its code, name and folder.</summary>
    public class CompaniesGroup
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string LogicalPath { get; set; }
    }
}
