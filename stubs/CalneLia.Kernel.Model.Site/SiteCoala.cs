// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// The site: its folders, rights, companies and the services the host hands it at start.
    /// Its companies are the sub-folders of the site's "dossiers" folder.
    /// </summary>
    public class SiteCoala : CalneLia.Kernel.Model.Common.ObjetLangageGOO
    {
        public static readonly SiteCoalaClass siteCoalaClass = new SiteCoalaClass();

        private AuthenticationMethod authenticationMethod;

        public GestionDesDroits GestionDesDroits { get; } = new GestionDesDroits();

        public override CalneLia.Kernel.Database.Sos.DataBaseEs Database
        {
            get { return CalneLia.Kernel.Database.Sos.DataBaseEs.dataBaseEsClass._LaDataBase(); }
        }

        /// <summary>The billing entities (firms) of the site.</summary>
        public EntitesDeFacturation Cabinets { get; } = new EntitesDeFacturation();

        /// <summary>The site's company groups.</summary>
        public GroupesDeDossiers GroupesDossiers { get; } = new GroupesDeDossiers();

        // The services the host hands the site at start (Set...), read back by the program.
        public CalneLia.Core.Services.IContactsService ContactsService { get; set; } = new CalneLia.Core.Services.SiteContactsService();
        public CalneLia.Core.Services.ICollaboratorsService CollaboratorsService { get; set; } = new CalneLia.Core.Services.SiteContactsService();
        public ISfaService SfaService { get; private set; } = new SfaServiceOff();
        public dynamic ApplicationsService { get; set; }
        public dynamic SiteService { get; set; }
        public dynamic PayloadGeneratorFactory { get; private set; }
        public dynamic PayloadInjectorFactory { get; private set; }
        public dynamic CloudConnectorService { get; private set; }
        public dynamic SmartTransactionsService { get; private set; }
        public dynamic LinkUpService { get; private set; }
        public dynamic DocumentsService { get; private set; }
        public dynamic CoalaService { get; private set; }
        public dynamic AuthService { get; private set; }
        public dynamic InvoicesDocumentsService { get; private set; }
        public dynamic InvoicesService { get; private set; }
        public dynamic EdiService { get; private set; }
        public dynamic SolviVanAuthenticator { get; private set; }
        public dynamic SharedAccountingService { get; private set; }
        public dynamic BillingService { get; private set; }

        public void SetSfaService(ISfaService service) { SfaService = service; }
        public void SetLinkUpService(object service) { LinkUpService = service; }
        public void SetDocumentsService(object service) { DocumentsService = service; }
        public void SetCoalaService(object service) { CoalaService = service; }
        public void SetPayloadGeneratorFactory(object factory) { PayloadGeneratorFactory = factory; }
        public void SetPayloadInjectorFactory(object factory) { PayloadInjectorFactory = factory; }
        public void SetCloudConnectorService(object service) { CloudConnectorService = service; }
        public void SetAuthService(object service) { AuthService = service; }
        public void SetSmartTransactionsService(object service) { SmartTransactionsService = service; }
        public void SetInvoiceDocumentService(object service) { InvoicesDocumentsService = service; }
        public void SetInvoicesService(object service) { InvoicesService = service; }
        public void SetEdiService(object service) { EdiService = service; }
        public void SetSolviVanAuthenticator(object authenticator) { SolviVanAuthenticator = authenticator; }
        public void SetSharedAccountingService(object service) { SharedAccountingService = service; }
        public void SetBillingService(object service) { BillingService = service; }

        /// <summary>The cloud-id storage partition of an application: the site folder's name and the application.</summary>
        public string ComputeCloudIdStoragePartitionKey(object application)
        {
            return System.IO.Path.GetFileName(CalneLia.Kernel.Core.Common.ConfigurerCoala.configurerCoalaClass._RepertoireSite().TrimEnd('/', '\\')) + "-" + application;
        }

        /// <summary>Whether the site is a CDER site (setting CDER=true).</summary>
        public bool EstCDER()
        {
            return CalneLia.Kernel.Core.Common.SiteSettings.Get("CDER", "false") == "true";
        }

        /// <summary>Whether the site has moved to the billing module (setting VALBEDOR=true).</summary>
        public bool EstPasseEnVALBEDOR()
        {
            return CalneLia.Kernel.Core.Common.SiteSettings.Get("VALBEDOR", "false") == "true";
        }

        /// <summary>1 when the firm's cloud connector is on (setting ConnecteurCloud=1), else 0.</summary>
        public long EstCabinetActiveConnecteurCloud()
        {
            return CalneLia.Kernel.Core.Common.SiteSettings.Get("ConnecteurCloud", "0") == "1" ? 1L : 0L;
        }

        /// <summary>The company of that code: its folder under the site's "dossiers" folder, else null.</summary>
        public CalneLia.Kernel.Model.Dossier.Dossier DossierDeNom_(string code)
        {
            if (string.IsNullOrEmpty(code)) return null;
            var folder = System.IO.Path.Combine(CalneLia.Kernel.Core.Common.ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "dossiers", code);
            return System.IO.Directory.Exists(folder) ? new CalneLia.Kernel.Model.Dossier.Dossier { Code = code, Nom = code, Repertoire = folder } : null;
        }

        public AuthenticationMethod GetAuthenticationMethod()
        {
            return authenticationMethod;
        }

        public void SetAuthenticationMethod(AuthenticationMethod method)
        {
            authenticationMethod = method;
        }

        /// <summary>The site's stored record.</summary>
        public SiteInfo Site { get; set; } = new SiteInfo();

        public SiteInfo GetSite(bool reload = true) => Site;

        public GestionnaireDesProfils _GestionnaireDesProfils { get; } = new GestionnaireDesProfils();

        public ProfilsLocaux _ProfilsLocaux() { return new ProfilsLocaux(); }

        /// <summary>The collaborator of that name among the site's collaborators (setting Collaborateurs), else null.</summary>
        public Collaborateur CollaborateurDeNom_(string name)
        {
            foreach (var entry in (CalneLia.Kernel.Core.Common.SiteSettings.Get("Collaborateurs") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = entry.Split(new[] { ':' }, 2);
                if (parts[0].Trim().Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    return new Collaborateur(parts[0].Trim(), parts.Length > 1 ? parts[1] : "");
                }
            }
            return null;
        }

        /// <summary>
        /// A company code made from the text (its letters and digits, upper case, 10 at most) that no
        /// company of the site holds yet: a number is added when needed; "0" when the text gives none.
        /// </summary>
        public string CodeDossierUnique_(string text)
        {
            var code = new string((text ?? "").ToUpperInvariant().Where(char.IsLetterOrDigit).Take(10).ToArray());
            if (code.Length == 0) return "0";
            var taken = new HashSet<string>(GroupesDossiers.OfType<GroupeDeDossiers>().SelectMany(g => g.Dossiers.OfType<CalneLia.Kernel.Model.Dossier.Dossier>()).Select(d => d.Code), StringComparer.OrdinalIgnoreCase);
            var candidate = code;
            for (var i = 1; taken.Contains(candidate) || DossierDeNom_(candidate) != null; i++)
            {
                candidate = code + i;
            }
            return candidate;
        }

        /// <summary>Leaves the program.</summary>
        public void SortirDeCoala()
        {
            Application.Exit();
        }
    }
}
