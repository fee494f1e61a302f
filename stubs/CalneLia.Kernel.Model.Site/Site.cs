// Stand-in for the maker's CalneLia.Kernel framework (site model): only the members this project calls.
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Dossier;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The accounting firm's site: its database, folders, groups, firms, profiles and rights. The stand-in site is empty.</summary>
    public class Site
    {
        public Database Database { get; } = new Database();
        public SessionApplicationCoala GestionDesDroits { get; } = new SessionApplicationCoala();
        public CoalaCollection GroupesDossiers { get; } = new CoalaCollection();
        public CoalaCollection Cabinets { get; } = new CoalaCollection();
        public GestionnaireDesProfils _GestionnaireDesProfils { get; } = new GestionnaireDesProfils();
        public ContactsService ContactsService { get; } = new ContactsService();
        public ProfilsLocaux _ProfilsLocaux() { return new ProfilsLocaux(); }
        public CalneLia.Kernel.Model.Dossier.Dossier DossierDeNom_(string code) { return null; }
    }
}
