// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Kernel.Model.Common;
namespace CalneLia.Kernel.Model.Dossier
{
    public class Etablissement : ObjetGOO { }
}
