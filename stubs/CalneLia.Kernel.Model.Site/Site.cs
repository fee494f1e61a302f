// Stand-in for the maker's CalneLia.Kernel framework (site model): only the members this project calls.
using System.Windows.Forms;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// The accounting firm's site: its database, folders, groups, firms, profiles and rights, and the
    /// services the host hands it at start. Its companies are the sub-folders of the site's "dossiers" folder.
    /// </summary>
    public class Site : ObjetLangageGOO
    {
        private readonly CalneLia.Kernel.Database.Sos.DataBaseEs database = new CalneLia.Kernel.Database.Sos.DataBaseEs();

        /// <summary>The site's database, opened with the site.</summary>
        public override CalneLia.Kernel.Database.Sos.Database Database
        {
            get { return database; }
        }

        public SessionApplicationCoala GestionDesDroits { get; } = new SessionApplicationCoala();
        private readonly GroupesDeDossiers groupesDossiers = new GroupesDeDossiers();
        private readonly EntitesDeFacturation cabinets = new EntitesDeFacturation();
        private string siteCharge;

        /// <summary>The site's groups of companies, as its setting GroupesDossiers gives them (read when the site is first used).</summary>
        public GroupesDeDossiers GroupesDossiers { get { Charger(); return groupesDossiers; } }

        /// <summary>The billing entities (firms) of the site: the sub-folders of its "entites" folder (read when the site is first used).</summary>
        public EntitesDeFacturation Cabinets { get { Charger(); return cabinets; } }

        /// <summary>Reads the site's groups and firms when the site folder is not the one they were read from.</summary>
        private void Charger()
        {
            var site = ConfigurerCoala.configurerCoalaClass._RepertoireSite();
            if (site == siteCharge) return;
            siteCharge = site;
            groupesDossiers.Clear();
            foreach (var entry in (SiteSettings.Get("GroupesDossiers") ?? "").Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
                groupesDossiers.Add(CalneLia.Kernel.Model.Dossier.GroupeDeDossiers.Charger(entry));
            cabinets.Clear();
            var entites = System.IO.Path.Combine(site, "entites");
            if (System.IO.Directory.Exists(entites))
                foreach (var folder in System.IO.Directory.GetDirectories(entites))
                    cabinets.Add(CalneLia.Kernel.Model.Dossier.Dossier.Charger<CalneLia.Kernel.Model.Dossier.EntiteDeFacturation>(System.IO.Path.GetFileName(folder), folder, null));
        }

        /// <summary>Writes what changed on the site: its changed companies, its groups (setting GroupesDossiers) when one changed, its contacts.</summary>
        internal void Enregistrer()
        {
            var groupesChanges = false;
            foreach (CalneLia.Kernel.Model.Dossier.GroupeDeDossiers groupe in GroupesDossiers)
            {
                foreach (CalneLia.Kernel.Model.Dossier.Dossier dossier in groupe.Dossiers) dossier.Enregistrer();
                groupesChanges |= groupe.Touched;
                groupe.SetTouch_(false);
            }
            if (groupesChanges) EnregistrerGroupes();
            ContactsService.Enregistrer();
        }

        /// <summary>Writes the site's groups and their companies (setting GroupesDossiers).</summary>
        internal void EnregistrerGroupes()
        {
            SiteSettings.Set("GroupesDossiers", string.Join(";", System.Linq.Enumerable.Select(GroupesDossiers, g => g.Entree())));
        }

        public GestionnaireDesProfils _GestionnaireDesProfils { get; } = new GestionnaireDesProfils();
        public ContactsService ContactsService { get; } = new ContactsService();
        public CalneLia.Core.Services.ICollaboratorsService CollaboratorsService { get; set; } = new CalneLia.Core.Services.SiteContactsService();
        public ProfilsLocaux _ProfilsLocaux() { return new ProfilsLocaux(); }

        // The services the host hands the site at start (Set...), read back by the program. Those whose
        // type is the program's own (the sign-in authenticator, the shared accounting service) or lives
        // in a stand-in assembly of its own (the payload factories) are held as objects.
        public CalneLia.Core.Services.SiteApplicationsService ApplicationsService { get; set; } = new CalneLia.Core.Services.SiteApplicationsService();
        public ISiteService SiteService { get; set; } = new SiteService();
        public object PayloadGeneratorFactory { get; private set; }
        public object PayloadInjectorFactory { get; private set; }
        public CalneLia.Core.Services.ICloudConnectorService CloudConnectorService { get; private set; }
        public CalneLia.SmartTransactionsService.SmartTransactionsService SmartTransactionsService { get; private set; }
        public CalneLia.LinkUp.Services.LinkUpService LinkUpService { get; private set; }
        public CalneLia.Kernel.Core.Documents.DocumentsService DocumentsService { get; private set; }
        public CalneLia.Core.Services.ICoalaService CoalaService { get; private set; }
        public CalneLia.AuthService.AuthService AuthService { get; private set; }
        public CalneLia.Kernel.Invoices.InvoicesDocumentsService InvoicesDocumentsService { get; private set; }
        public CalneLia.Kernel.Invoices.InvoicesService InvoicesService { get; private set; }
        public CalneLia.Edi.Services.EdiService EdiService { get; private set; }
        public object SolviVanAuthenticator { get; private set; }
        public object SharedAccountingService { get; private set; }
        public CalneLia.Billing.IBillingService BillingService { get; private set; }

        public void SetLinkUpService(CalneLia.LinkUp.Services.LinkUpService service) { LinkUpService = service; }
        public void SetDocumentsService(CalneLia.Kernel.Core.Documents.DocumentsService service) { DocumentsService = service; }
        public void SetCoalaService(CalneLia.Core.Services.ICoalaService service) { CoalaService = service; }
        public void SetPayloadGeneratorFactory(object factory) { PayloadGeneratorFactory = factory; }
        public void SetPayloadInjectorFactory(object factory) { PayloadInjectorFactory = factory; }
        public void SetCloudConnectorService(CalneLia.Core.Services.ICloudConnectorService service) { CloudConnectorService = service; }
        public void SetAuthService(CalneLia.AuthService.AuthService service) { AuthService = service; }
        public void SetSmartTransactionsService(CalneLia.SmartTransactionsService.SmartTransactionsService service) { SmartTransactionsService = service; }
        public void SetInvoiceDocumentService(CalneLia.Kernel.Invoices.InvoicesDocumentsService service) { InvoicesDocumentsService = service; }
        public void SetInvoicesService(CalneLia.Kernel.Invoices.InvoicesService service) { InvoicesService = service; }
        public void SetEdiService(CalneLia.Edi.Services.EdiService service) { EdiService = service; }
        public void SetSolviVanAuthenticator(object authenticator) { SolviVanAuthenticator = authenticator; }
        public void SetSharedAccountingService(object service) { SharedAccountingService = service; }
        public void SetBillingService(CalneLia.Billing.IBillingService service) { BillingService = service; }

        /// <summary>The cloud-id storage partition of an application: the site folder's name and the application.</summary>
        public string ComputeCloudIdStoragePartitionKey(object application)
        {
            return System.IO.Path.GetFileName(ConfigurerCoala.configurerCoalaClass._RepertoireSite().TrimEnd('/', '\\')) + "-" + application;
        }

        /// <summary>Whether the site is a CDER site (setting CDER=true).</summary>
        public bool EstCDER()
        {
            return SiteSettings.Get("CDER", "false") == "true";
        }

        /// <summary>Whether the site has moved to the billing module (setting VALBEDOR=true).</summary>
        public bool EstPasseEnVALBEDOR()
        {
            return SiteSettings.Get("VALBEDOR", "false") == "true";
        }

        /// <summary>1 when the firm's cloud connector is on (setting ConnecteurCloud=1), else 0.</summary>
        public long EstCabinetActiveConnecteurCloud()
        {
            return SiteSettings.Get("ConnecteurCloud", "0") == "1" ? 1L : 0L;
        }

        /// <summary>
        /// The company of that code: the one of the site's groups (its folder, when it has none, the
        /// one under the site's "dossiers" folder), else the folder under the site's "dossiers" folder
        /// when it exists, else null.
        /// </summary>
        public CalneLia.Kernel.Model.Dossier.Dossier DossierDeNom_(string code)
        {
            if (string.IsNullOrEmpty(code)) return null;
            var folder = System.IO.Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "dossiers", code);
            foreach (CalneLia.Kernel.Model.Dossier.GroupeDeDossiers groupe in GroupesDossiers)
            {
                foreach (CalneLia.Kernel.Model.Dossier.Dossier dossier in groupe.Dossiers)
                {
                    if (dossier.Code == code)
                    {
                        if (dossier.Repertoire == null) dossier.Repertoire = folder;
                        if (dossier.Groupe == null) dossier.Groupe = groupe;
                        return dossier;
                    }
                }
            }
            return System.IO.Directory.Exists(folder) ? CalneLia.Kernel.Model.Dossier.Dossier.Charger<CalneLia.Kernel.Model.Dossier.Dossier>(code, folder, null) : null;
        }

        /// <summary>The site's companies, not loaded: those of its groups, then the other folders of its "dossiers" folder.</summary>
        public System.Collections.Generic.List<CalneLia.Kernel.Model.Dossier.Dossier> DossiersSansChargement()
        {
            var list = new System.Collections.Generic.List<CalneLia.Kernel.Model.Dossier.Dossier>();
            foreach (CalneLia.Kernel.Model.Dossier.GroupeDeDossiers groupe in GroupesDossiers)
                list.AddRange(System.Linq.Enumerable.OfType<CalneLia.Kernel.Model.Dossier.Dossier>(groupe.Dossiers));
            var folder = System.IO.Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "dossiers");
            if (System.IO.Directory.Exists(folder))
                foreach (var sub in System.IO.Directory.GetDirectories(folder))
                    if (!list.Exists(d => string.Equals(d.Code, System.IO.Path.GetFileName(sub), System.StringComparison.OrdinalIgnoreCase)))
                        list.Add(DossierDeNom_(System.IO.Path.GetFileName(sub)));
            return list;
        }

        /// <summary>How the site's collaborators sign in (setting AuthenticationMethod: Sage, SolviVan or Occid; Sage when unset).</summary>
        public AuthenticationMethod GetAuthenticationMethod()
        {
            return (AuthenticationMethod)System.Enum.Parse(typeof(AuthenticationMethod), SiteSettings.Get("AuthenticationMethod", "Sage"), true);
        }

        /// <summary>Sets how the site's collaborators sign in (written to the setting AuthenticationMethod).</summary>
        public void SetAuthenticationMethod(AuthenticationMethod method)
        {
            SiteSettings.Set("AuthenticationMethod", method.ToString());
        }

        /// <summary>Leaves the program.</summary>
        public void SortirDeCoala()
        {
            Application.Exit();
        }

        /// <summary>The collaborator of that name among the site's collaborators (setting Collaborateurs), else null.</summary>
        public CollaborateurConnecte CollaborateurDeNom_(string name)
        {
            foreach (var entry in (SiteSettings.Get("Collaborateurs") ?? "").Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = entry.Split(new[] { ':' }, 2);
                if (parts[0].Trim().Equals(name, System.StringComparison.OrdinalIgnoreCase))
                {
                    return new CollaborateurConnecte(parts[0].Trim(), parts.Length > 1 ? parts[1] : "");
                }
            }
            return null;
        }

        /// <summary>Adds a collaborator of that name and password to the site's collaborators (setting Collaborateurs).</summary>
        public void AjouterCollaborateur_(string name, string password)
        {
            var collaborators = SiteSettings.Get("Collaborateurs") ?? "";
            SiteSettings.Set("Collaborateurs", collaborators + (collaborators.Length == 0 || collaborators.EndsWith(";") ? "" : ";") + name + ":" + password);
        }

        /// <summary>
        /// A company code made from the text (its letters and digits, upper case, 10 at most) that no
        /// company of the site holds yet: a number is added when needed; "0" when the text gives none.
        /// </summary>
        public string CodeDossierUnique_(string text)
        {
            var code = new string(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Where((text ?? "").ToUpperInvariant(), char.IsLetterOrDigit), 10)));
            if (code.Length == 0) return "0";
            var taken = new System.Collections.Generic.HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
            foreach (CalneLia.Kernel.Model.Dossier.GroupeDeDossiers groupe in GroupesDossiers)
                foreach (CalneLia.Kernel.Model.Dossier.Dossier dossier in groupe.Dossiers)
                    taken.Add(dossier.Code);
            var candidate = code;
            for (var i = 1; taken.Contains(candidate) || DossierDeNom_(candidate) != null; i++)
            {
                candidate = code + i;
            }
            return candidate;
        }
    }
}
