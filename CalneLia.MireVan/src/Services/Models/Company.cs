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
        public string CorporateName { get; set; }
        public string LegalForm { get; set; }
        public string Group { get; set; }
        public string Siren { get; set; }
        public string Siret { get; set; }
        public string ClosureMonth { get; set; }
        public string PersonInChargeCode { get; set; }
        public string PersonInCharge { get; set; }
        public string SignatoryAccountantCode { get; set; }
        public string SignatoryAccountant { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Entrepreneur { get; set; }
        public Guid CloudConnectorId { get; set; }
        /// <summary>The company's e-invoices still to process.</summary>
        public int InvoicesToProcess { get; set; }
    }
}
