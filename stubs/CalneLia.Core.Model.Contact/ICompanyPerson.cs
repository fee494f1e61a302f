// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Contact
{
    public interface ICompanyPerson
    {
        string Siren { get; }
        string Name { get; }
        string ZipCode { get; }
        string WebSite { get; }
        string Email { get; }
        string Address1 { get; }
        string Address2 { get; }
        string City { get; }
        string ComplementZipCode { get; }
        string Phone1 { get; }
        string Phone2 { get; }
        string Fax { get; }
        string Country { get; }
        double? Capital { get; }
    }
}
