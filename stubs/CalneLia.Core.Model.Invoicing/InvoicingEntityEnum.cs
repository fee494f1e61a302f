// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Invoicing
{
    /// <summary>Which entity an invoicing context publishes: the current one or one of its list.</summary>
    public enum InvoicingEntityEnum
    {
        Current = 0,
        VALID = Current,
        ListEntities = 1,
        LCP_ORGANIZATION = ListEntities
    }
}
