// Stand-in for the maker's billing-service package (CalneLia.Billing): only the members this project calls.
namespace CalneLia.Billing
{
    /// <summary>A bill as the service returns it.</summary>
    public class Factures
    {
        public int? facNoEnreg { get; set; }
    }
}
