// Stand-in for the maker's CalneLia.SmartTransactionsService library: only the members this project calls.
namespace CalneLia.SmartTransactionsService
{
    /// <summary>A company activated for the invoice automation.</summary>
    public class SmartTransactionsCompany
    {
        public string Code { get; set; }
        public string InstitutionId { get; set; }
        public string Path { get; set; }
        public string AuthServiceId { get; set; }
    }
}
