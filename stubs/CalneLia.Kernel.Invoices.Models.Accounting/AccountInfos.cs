// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models.Accounting
{
    /// <summary>The fields of an account to create.</summary>
    public class AccountInfos
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Siren { get; set; }
        public string Siret { get; set; }
        public string CompanyName { get; set; }
    }
}
