using CalneLia.Kernel.Gui.Editors;

namespace CalneLia.MireVan.Models
{
    /// <summary>The class object of this program's entry point: its Start opens a PointEntreeCabinetMireVan.</summary>
    internal class PointEntreeCabinetMireVanClass : PointEntreeCabinetClass
    {
        public override object NewInstance()
        {
            return new PointEntreeCabinetMireVan();
        }
    }
}
