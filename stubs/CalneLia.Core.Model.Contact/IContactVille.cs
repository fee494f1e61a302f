// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Contact
{
    /// <summary>A town of the contacts reference list: its postal code, name and INSEE code.</summary>
    public interface IContactVille
    {
        string CodePostal { get; }
        string Ville { get; }
        string CodeInsee { get; }
    }
}
