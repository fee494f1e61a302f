// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Contact
{
    /// <summary>The person (legal or physical) behind a company of the contacts, with its identifiers and addresses.</summary>
    public interface ICompanyPerson
    {
        string Siren { get; }
        string FullName { get; }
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
        /// <summary>"Personne morale" or "Personne physique".</summary>
        string LegalPerson { get; }
        string LegalForm { get; }
        string Ape { get; }
        string Siret { get; }
        string Rcs { get; }
        string CellPhone { get; }
        string WorkPhone { get; }
        ICompanyAddress TradingAddress { get; }
        ICompanyAddress BillingAddress { get; }
        ICompanyAddress RegisteredAddress { get; }
    }
}
