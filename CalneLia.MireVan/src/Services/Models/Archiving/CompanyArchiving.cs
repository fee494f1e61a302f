namespace CalneLia.MireVan.Services.Models.Archiving
{
    /// <summary>A company selected for archiving or being restored.</summary>
    public class CompanyArchiving
    {
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public string CorporateName { get; set; }
        public string CodeCompanyGroup { get; set; }
        public string NameCompanyGroup { get; set; }
        public string DirectoryCompanyGroup { get; set; }
        public CompanyAccountancyPractice IsAccountancyPractice { get; set; }
        /// <summary>The site's company, null when the site has none of that code.</summary>
        public CalneLia.Kernel.Model.Dossier.Dossier DossierCoala { get; set; }
    }
}
