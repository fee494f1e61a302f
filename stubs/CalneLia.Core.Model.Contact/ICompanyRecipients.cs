// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Contact
{
    /// <summary>A contact of a company who may receive its documents: name, role and e-mail (the grid's columns).</summary>
    public interface ICompanyRecipients
    {
        string Name { get; }
        string Role { get; }
        string Email { get; }
    }
}
