// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Contact
{
    /// <summary>The company as a person of the contacts (its identity).</summary>
    public interface ICompanyPerson
    {
        string FullName { get; }
        string Siren { get; }
        string LegalPerson { get; }
        string LegalForm { get; }
        string Ape { get; }
    }
}
