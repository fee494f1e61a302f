using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Services
{
    /// <summary>The companies' payroll application.</summary>
    public class PayrollService
    {
        /// <summary>Whether the company of that code has its payroll.</summary>
        public bool CompanyHasPayroll(string companyCode)
        {
            var dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(companyCode);
            return dossier != null && dossier.GetPaye2Presente() == 1;
        }
    }
}
