/*
 * A plain data holder with settable properties and no checks, so each string may be null and
 * InstitutionId Guid.Empty until filled.
 */
using System;

namespace CalneLia.MireVan.Services.Models.EInvoicing
{
    /// <summary>A company (or firm) as e-invoicing lists it.</summary>
    public class EInvoicingCompany
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string CorporateName { get; set; }
        public Guid InstitutionId { get; set; }
        public string Siren { get; set; }
        public string Siret { get; set; }
    }
}
