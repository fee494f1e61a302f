// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Model.Common
{
    public class Collaborateur : ObjetGOO { }
}
