// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Contact
{
    /// <summary>An activity of the contacts reference list: its APE code and its name.</summary>
    public interface IContactActivity
    {
        string Ape { get; }
        string Activite { get; }
    }
}
