// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;

namespace CalneLia.Kernel.Invoices.Models
{
    /// <summary>A company as the invoices service knows it.</summary>
    public class Company
    {
        public Guid InstitutionId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string CorporateName { get; set; }
        public string Siren { get; set; }
        public string Siret { get; set; }
    }
}
