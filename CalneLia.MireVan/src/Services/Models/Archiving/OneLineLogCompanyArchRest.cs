namespace CalneLia.MireVan.Services.Models.Archiving
{
    /// <summary>One line of the archive log (the deleted companies' text file), field by field.</summary>
    public class OneLineLogCompanyArchRest
    {
        /// <summary>The text of the "company or firm" field for the firm's own company.</summary>
        public const string TermAccountancyPractice = "Entité";
        /// <summary>The text of the "company or firm" field for a client company.</summary>
        public const string TermCompany = "Dossier";

        public string NoLine { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public string CodeGroupCompany { get; set; }
        public string NameCompanyGroup { get; set; }
        public string PathLogicalToArchive { get; set; }
        public string DateArchiving { get; set; }
        public string HourArchiving { get; set; }
        public string TypeOfArchiving { get; set; }
        public string TermArchiveRestore { get; set; }
        public string TermDossierEntite { get; set; }
        public string CodeUserArchiving { get; set; }
        public string PathRootArchiving { get; set; }
        public string LibelleDisplayed { get; set; }

        public void SetDossierEntite(CompanyAccountancyPractice isAccountancyPractice)
        {
            TermDossierEntite = isAccountancyPractice == CompanyAccountancyPractice.Yes ? TermAccountancyPractice : TermCompany;
        }

        public CompanyAccountancyPractice IsAccountancyPractice()
        {
            return TermDossierEntite == TermAccountancyPractice ? CompanyAccountancyPractice.Yes : CompanyAccountancyPractice.No;
        }
    }
}
