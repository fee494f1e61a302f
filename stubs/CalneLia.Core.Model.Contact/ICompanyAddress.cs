// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Contact
{
    /// <summary>A further address of a company (trading, billing, registered office).</summary>
    public interface ICompanyAddress
    {
        string Address1 { get; }
        string Address2 { get; }
        string ZipCode { get; }
        string City { get; }
        string Country { get; }
    }
}
