// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Kernel.Core.CoalaType;
namespace CalneLia.Kernel.Model.Site
{
    public class GestionnaireDesProfils
    {
        public CoalaCollection Modeles() { return new CoalaCollection(); }
    }
}
