// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Common;
namespace CalneLia.Kernel.Model.Dossier
{
    public class GroupeDeDossiers : ObjetGOO
    {
        public CoalaCollection Dossiers { get; } = new CoalaCollection();
        public void InitialiserDossiers() { }
    }
}
