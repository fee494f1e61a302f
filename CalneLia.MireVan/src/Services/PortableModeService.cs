using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan.Services.Interfaces;

namespace CalneLia.MireVan.Services
{
    /// <summary>
    /// The portable mode as the site runs it: a site with portable laptops, its collaborator
    /// connected to the central site or working disconnected on the extracted companies.
    /// </summary>
    public class PortableModeService : IPortableModeService
    {
        public PortableModeService(IPortableManager portableManager)
        {
            PortableManager = portableManager;
        }

        public IPortableManager PortableManager { get; }

        private static bool IsPortableSite()
        {
            return PointEntreeCabinetInstance.LePointEntreeCabinet != null && PointEntreeCabinetInstance.LePointEntreeCabinet._avecPortable;
        }

        private static bool IsDeconnected()
        {
            var collaborateur = SiteCoala.siteCoalaClass._CollaborateurConnecte();
            return collaborateur != null && collaborateur.GetEstDeconnecte() > 0;
        }

        public bool IsInConnectedPortableMode()
        {
            return IsPortableSite() && !IsDeconnected();
        }

        public bool IsInDeconnectedPortableMode()
        {
            return IsPortableSite() && IsDeconnected();
        }
    }
}
