using System;

namespace CalneLia.MireVan.Services.Models.CompanyActivation
{
    /// <summary>A company selected for activation or deactivation on the site's cloud applications.</summary>
    public class CompanyActivation
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Siren { get; set; }
        public Guid CloudConnectorId { get; set; }
        public Guid IdEtablissement { get; set; }
        public string GroupCompany { get; set; }
    }
}
