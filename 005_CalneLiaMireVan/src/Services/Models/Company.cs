using System;

namespace CalneLia.MireVan.Services.Models
{
    /// <summary>A company of the site as the companies service lists it: its code, name, contact and cloud client.</summary>
    public class Company
    {
        public string Code { get; set; }
        public string Name { get; set; }
        /// <summary>The institution id of the company's contact.</summary>
        public string IdEtablissement { get; set; }
        /// <summary>The company's cloud client, Guid.Empty when it has none.</summary>
        public Guid ErmId { get; set; }
        /// <summary>"Personne morale" or "Personne physique".</summary>
        public string LegalPerson { get; set; }
    }
}
