/*
 * Connects the launcher window to the application's company, entity, collaborator and other tab
 * models, and routes open and close requests coming from the App singleton. LoadData builds the
 * five tab models once and shows the "dossier" tab. SelectModel then switches tabs by name, and
 * each model can call it back through its Action. Creating the commands depends on the view
 * raising AfterMirevanLoaded, and the models dictionary depends on LoadData, so both must happen
 * before any tab switch. Requests that first change the displayed company store a deferred action,
 * which runs when the view next reports MireVanModelChanged.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using CalneLia.Core.Services;
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Commands.MireVan;
using CalneLia.MireVan.Controls;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Models;
using CalneLia.MireVan.Properties;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.Kernel.Business;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Forms
{
    public class MireVanPresenter : Presenter<IMireVanView>
    {
        
        #region Private fields

        /// <summary>
        /// Tab models keyed by tab name, filled by BuildModel when LoadData runs; it stays null
        /// until then, so SelectModel fails if an App event arrives first.
        /// </summary>
        private Dictionary <string, MireVanModel> models;
        private CompanyModel companyModel;
        private EntityModel entityModel;
        private MilaNixModel sfaModel;
        /// <summary>
        /// Tab currently shown by the view; SelectModel compares its Name to skip redundant
        /// switches, and the favorites command reads it to decide whether it is enabled.
        /// </summary>
        private MireVanModel currentModel;
        
        // this action will call once last model change if assigned
        private Action waitingAction;
        
        // GE-2001 
        private readonly Lazy<ILinkUpManager> LinkupManagerLazy = new Lazy<ILinkUpManager>(() => LinkUpManager.Instance);
        

        #endregion

        #region Constructor

        /// <summary>
        /// Subscribes to the application-wide open, close and wake-up events and to the view's own
        /// events; nothing is loaded here, so commands and models appear only after
        /// AfterMirevanLoaded and LoadData.
        /// </summary>
        public MireVanPresenter(IMireVanView view) : base(view)
        {
            // Init events
            App.Instance.OpeningCompany += App_OpeningCompany;
            App.Instance.ClosingCompany += App_ClosingCompany;
            App.Instance.OpeningEntity += App_OpeningEntity;
            App.Instance.ClosingEntity += App_ClosingEntity;
            App.Instance.WakeUpGE += App_WakeUpGE;
            App.Instance.OpeningCompanyApplication += App_OpeningCompanyApplication;
            
            view.MireVanModelChanged += View_MireVanModelChanged;
            // Commands are created only when the view reports it has loaded, because
            // CreateCommands passes the view to each command and SetCommands needs the view ready.
            view.AfterMirevanLoaded += (s, e) => OnViewLoading();
        }

        #endregion

        /// <summary>
        /// Both services are read from App.Instance on every access rather than cached, so they
        /// follow whatever instance the application currently holds.
        /// </summary>
        internal UserSettingsService UserSettingsService { get => App.Instance.UserSettingsService; }
        
        internal FavoritesCompaniesService FavoritesCompaniesService { get => App.Instance.FavoritesCompaniesService; }
        
        /// <summary>
        /// The Lazy wrapper defers reading LinkUpManager.Instance until the first Linkup call, and
        /// later calls reuse that same instance.
        /// </summary>
        internal ILinkUpManager LinkupManager => LinkupManagerLazy.Value;
        
        #region public property

        public enum CommandName
        {
            ToggleFavoriteCompany,
            ToggleFavoritesCompaniesViewVisibility,
            CreateOrganisation,
            CreateCompany
        }
        
        /// <summary>
        /// Gets the expected Mirevan Version
        /// </summary>
        public MireVanVersion MireVanVersion { get => MireVanVersion.V2; }
        
        /// <summary>
        /// Gets the company application color
        /// </summary>
        public uint CompanyApplicationColor { get => 0x894000U; }
        
        /// <summary>
        /// Gets the multi application color
        /// </summary>
        public uint MultiApplicationColor { get => 0x412437U; }
        
        /// <summary>
        /// Gets the open company color
        /// </summary>
        public uint OpenCompanyColor { get => 0x00dc00U; }
        
        /// <summary>
        /// Gets the close company color
        /// </summary>
        public uint CloseCompanyColor { get => 0xaf4682U; }
        
        /// <summary>
        /// Gets the company application creation color
        /// </summary>
        public uint CompanyApplicationCreationColor { get => 0xd0cdcbU; }
        
        
        /// <summary>
        /// Stays null until OnViewLoading runs; RefreshToggleFavoriteCompanyCommand indexes into it
        /// directly.
        /// </summary>
        private Dictionary<CommandName, ICommand> Commands { get; set; }
        
        /// <summary>
        /// Builds a fresh array on each read, sized to the current model's company count; it throws
        /// if no tab has been selected yet.
        /// </summary>
        public IReadOnlyCollection<string> OpenCompanyCodes
        {
            get
            {
                var codes = new string[currentModel.Companies.Count];
                for (int i = 0; i < codes.Length; i++)
                {
                    // Companies is read with one-based positions, so slot i holds item i + 1;
                    // entries that are not MireVanCompany or have a null Code stay null in the
                    // array.
                    if (currentModel.Companies.Item(i + 1) is MireVanCompany {Code: { } code})
                        codes[i] = code;
                }
                return codes;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Replaces any earlier command set, so if the view raises AfterMirevanLoaded again, it
        /// gets new command objects.
        /// </summary>
        private void OnViewLoading()
        {
            Commands = CreateCommands();
            View.SetCommands(Commands);
        }

        /// <summary>
        /// Only the two favorites commands are built here; the favorite toggle starts disabled with
        /// the not-favorite icon, and RefreshToggleFavoriteCompanyCommand later sets its real
        /// state.
        /// </summary>
        private Dictionary<CommandName, ICommand> CreateCommands()
        {
            return new Dictionary<CommandName, ICommand>
            {
                // GE-2065 correctif d'un problème de résolution de surface d'icone dans le ratiobutton des favoris (désactivation de la command)
                {
                    CommandName.ToggleFavoriteCompany, new ToggleFavoriteCompanyCommand(App.Instance.FavoritesCompaniesService, View)
                    {
                        IsEnabled = false,
                        Icon = Properties.Resources.removeFromFavorites_24,
                        ToolTip = "Ajouter/Retirer dossier au favoris"
                    }
                },
                {
                    CommandName.ToggleFavoritesCompaniesViewVisibility, new ToggleFavoritesCompaniesViewVisibilityCommand(App.Instance.FavoritesCompaniesService, View)
                    {
                        IsEnabled = true,
                        Icon = Properties.Resources.listFavorites_24,
                        ToolTip = "Liste des favoris",
                        IsChecked = false
                    }
                }
            };
        }

        /// <summary>
        /// Resets the favorite toggle to a disabled state and then enables it only on the "dossier"
        /// tab with an open company; SelectModel and CurrentCompanyChanged both call it.
        /// </summary>
        private void RefreshToggleFavoriteCompanyCommand()
        {
            // Throws if the commands have not been created yet, that is before the view raised
            // AfterMirevanLoaded.
            if (Commands[CommandName.ToggleFavoriteCompany] is ToggleFavoriteCompanyCommand cmd)
            {
                cmd.IsEnabled = false;
                cmd.Icon = Properties.Resources.removeFromFavorites_24;
                cmd.ToolTip = "Les favoris ne sont pas disponible pour cet onglet";
                // Any other tab, or no tab at all, keeps the disabled defaults set just above.
                if (currentModel?.Name == "dossier")
                {
                    var company = CompanyModel.GetInstance().CurrentCompany;
                    cmd.IsEnabled = company is not null;
                    cmd.CompanyCode = company?.Code;
                    if (company is not null)
                    {
                        var isFavoriteCompany = FavoritesCompaniesService.IsFavoriteCompany(company.Code);
                        cmd.ToolTip = isFavoriteCompany ? "Retirer des favoris" : "Ajouter aux favoris";
                        // A company already in favorites shows the add icon with the remove
                        // tooltip, and the pairing is inverted for a non-favorite.
                        cmd.Icon = isFavoriteCompany ? Properties.Resources.addToFavorites_24 : Properties.Resources.removeFromFavorites_24;
                    }
                    else
                    {
                        cmd.ToolTip = "Ajouter / Retirer des favoris";
                    }
                }
            }
        }

        public System.Drawing.Icon GetAppIcon() => Properties.Resources.App;

        #endregion
        
        #region Public methods

        public void ActivateCompanyOnLinkup()
        {
            View.ActivateCompanyOnLinkup();
        }

        /// <summary>
        /// Activates the Linkup service and reports the outcome through the view; a null or expired
        /// token counts as a failure, even when no exception is thrown.
        /// </summary>
        public void ActivateLinkupService()
        {
            try
            {
                var token = LinkupManager.ActivateService();
                if (token is null || token.HasExpired)
                {
                    View.NotifyUserActivateLinkupServiceFailed();
                }
                else
                {
                    View.NotifyUserActivateLinkupServiceSucceeded(token.Email, token.ExpiryUTC, token.ExpiresIn);
                }
            }
            catch (LinkUpManagerException linkUpManagerException)
            {
                // Only two LinkUpManagerError values produce a message; any other value is caught
                // and shows nothing, while exceptions of other types propagate to the caller.
                if (linkUpManagerException.Error == LinkUpManagerError.UserNotRootAdministrator)
                {
                    // The root-administrator case is refined from the inner contacts exception: a
                    // missing administrator and a forbidden folder add get their own messages, and
                    // any other inner error falls back to a generic contacts error.
                    if (linkUpManagerException.InnerException is ContactsServiceException contactsServiceException &&
                        contactsServiceException.Error is ContactsServiceError.AddSolviVanUserToFolderForbidden or ContactsServiceError.RootAdministratorNotFound)
                    {
                        if (contactsServiceException.Error == ContactsServiceError.RootAdministratorNotFound)
                        {
                            View.NotifyUserLinkupRootAdministratorNotFound();
                        }
                        else
                        {
                            View.NotifyUserLinkupUserIsNotRootAdministrator();
                        }
                    }
                    else
                    {
                        View.NotifyUserContactsError();
                    }
                }
                else if (linkUpManagerException.Error == LinkUpManagerError.OAuth2Error)
                {
                    // OAuth2 failures get their own notification, separate from the administrator
                    // checks above.
                    View.NotifyUserOAuth2Error();
                }
            }
        }

        /// <summary>
        /// Builds the EDI manager for the site directory and checks the server only when EDI send
        /// or receive tasks exist, so without tasks the user is never notified.
        /// </summary>
        public void CheckAccessToServerEDI()
        {
            /*---
               Accessible que si un collaborateur est connecté
             ---*/
            var edi = new EdiManager(ConfigurerCoala.configurerCoalaClass._RepertoireSite()); 
            // A failed service check always warns, whereas a successful one is announced only in
            // the configuration where _TestCompta returns true.
            if (edi.ExistsTasksSendToEdiPortalOrReceiveFromEdiPortal())
            {
                if (!edi.GetCheckServiceEDI())
                {
                    View.NotifyUserCannotAccessToServerEDI();
                }
                else
                {
                    // if production server version, nothing to do; other version inform about site EDI connected  
                    if (ConfigurerCoala.configurerCoalaClass._TestCompta())
                    {
                        View.NotifyUserCanAccessToServerEDI();
                    }
                }
            }
        }

        /// <summary>
        /// A null or expired token from CheckService is reported as not activated; otherwise the
        /// view gets the token's email, UTC expiry and remaining time.
        /// </summary>
        public void CheckLinkupService()
        {
            var token = LinkupManager.CheckService();
            if (token is null || token.HasExpired)
            {
                View.NotifyUserLinkupServiceNotActivated();
            }
            else
            {
                View.NotifyUserLinkupServiceActivated(token.Email, token.ExpiryUTC, token.ExpiresIn);
            }
        }

        /// <summary>
        /// Checks token expiry only when a cloud connector entity is activated, or when a Linkup
        /// entity is activated and the current collaborator has Linkup enabled.
        /// </summary>
        public void CheckLinkupServiceToken()
        {
            var contactsService = SiteCoala.siteCoalaClass._LeSite().ContactsService;
            // The null-conditional plus "== true" treats an unknown collaborator code the same as
            // a collaborator without Linkup.
            if (contactsService.GetActivatedConnectorCloudEntity() is not null || (contactsService.GetActivatedLinkupEntity() is not null && contactsService.GetCollaboratorByCode(LinkupManager.GetCurrentUserCode())?.IsLinkUpActivated == true))
            {
                var dateexpirateToken = LinkupManager.GetServiceRefreshTokenExpirationDate();
                // A zero span is taken as already expired, and the user is pointed to the root
                // administrator's name and email.
                if (dateexpirateToken == TimeSpan.Zero)
                {
                    View.NotifyUserLinkupServiceTokenDateExpiried(LinkupManager.GetRootAdministratorFullName(), LinkupManager.GetRootAdministratorEmail()); ;
                }
                else
                {
                    // Days counts whole days only, so 10 days and 23 hours gives 10 and triggers
                    // the reminder, while 11 days gives none; negative spans also satisfy this
                    // test.
                    if (dateexpirateToken.Days <= 10)
                    {
                        View.NotifyUserLinkupServiceTokenToAuthenticate(dateexpirateToken,LinkupManager.GetRootAdministratorFullName(), LinkupManager.GetRootAdministratorEmail());
                    }
                }
            }
        }

        /// <summary>
        /// Must run before any tab switch or App open/close event, since it creates the models
        /// dictionary that SelectModel reads; it always lands on the "dossier" tab.
        /// </summary>
        public void LoadData()
        {
            BuildModel();
            SelectModel("dossier");
        }

        /// <summary>
        /// Replaces the whole dictionary, so calling it again rebuilds every entry from the current
        /// singleton instances.
        /// </summary>
        private void BuildModel()
        {
            models = new Dictionary<string, MireVanModel>()
            {
                {"dossier", BuildModel("dossier")},
                {"entite", BuildModel("entite")},
                {"collaborateur", BuildModel("collaborateur")},
                {"milaNixs", BuildModel("milaNixs")},
                {"sageNetwork", BuildModel("sageNetwork")},
            };
        }

        /// <summary>
        /// Maps a tab name to its builder; an unknown name yields null and skips the wiring below.
        /// </summary>
        private MireVanModel BuildModel(string name)
        {
            MireVanModel result = null;
            switch (name)
            {
                case "dossier":
                    result = BuildModelDossier();
                    break;
                case "entite":
                    result = BuildModelEntity();
                    break;
                case "collaborateur":
                    result = BuildModelCollaborateur();
                    break;
                case "milaNixs":
                    result = BuildMilaNixsModel(); 
                    break;
                case "sageNetwork":
                    result = BuildNetworkModel();
                    break;
            }

            // Each model gets its tab name and a callback into SelectModel, so a model can switch
            // the visible tab itself.
            if (result != null)
            {
                result.Name = name;
                result.Action = s => SelectModel(s);
                // Removing the handlers before adding them keeps exactly one subscription when the
                // same model object is wired twice, as happens when LoadData runs more than once
                // on singleton models.
                result.ValueNeeded -= Model_ValueNeeded;
                result.ValuePushed -= Model_ValuePushed;
                result.ValueNeeded += Model_ValueNeeded;
                result.ValuePushed += Model_ValuePushed;
            }

            return result;
        }

        /// <summary>
        /// Keeps the company singleton in a field because the open, close and application methods
        /// all act on it.
        /// </summary>
        private MireVanModel BuildModelDossier()
        {
            this.companyModel = CompanyModel.GetInstance();
            // The same remove-then-add order as in BuildModel prevents duplicate handlers and
            // duplicate menu pushes to the view across rebuilds.
            companyModel.Changed -= CompanyModel_Changed;
            companyModel.sendRevionMenus -= View.ShowMenu;
            companyModel.sendComptabiliteMenus -= View.ShowMenuStrip;
            companyModel.CurrentCompanyChanged -= CompanyModel_CurrentCompanyChanged;
            companyModel.Changed += CompanyModel_Changed;
            companyModel.sendRevionMenus += View.ShowMenu;
            companyModel.sendComptabiliteMenus += View.ShowMenuStrip;
            companyModel.CurrentCompanyChanged += CompanyModel_CurrentCompanyChanged;
            return companyModel.Model;
        }
        
        /// <summary>
        /// Each change of the entity model redisplays that model with a reload, whichever tab is
        /// current, and its menu events go straight to the view.
        /// </summary>
        private MireVanModel BuildModelEntity()
        {
            this.entityModel = EntityModel.GetEntityInstance();
            entityModel.Changed += (s, e) =>
            {
                View.SetMireVanModel(entityModel.Model, true);
            };
            entityModel.sendRevionMenus += View.ShowMenu;
            entityModel.sendComptabiliteMenus += View.ShowMenuStrip;
            return entityModel.Model;
        }

        /// <summary>
        /// Unlike the entity handler, this one reloads whatever tab is current rather than the
        /// collaborator model itself.
        /// </summary>
        private MireVanModel BuildModelCollaborateur()
        {
            var collaborateur = CollaborateurModel.GetInstance();
            collaborateur.Changed += (s, e) =>
            {
                View.SetMireVanModel(currentModel, true);
            };
            
            return collaborateur.Model;
        }

        /// <summary>
        /// Stored in sfaModel so the wake-up handler can refresh it and switch to its tab.
        /// </summary>
        private MireVanModel BuildMilaNixsModel()
        {
            this.sfaModel = MilaNixModel.GetInstance();
            sfaModel.Changed += (s, e) =>
            {
                View.SetMireVanModel(currentModel, true);
            };
            return sfaModel.Model;
        }
        
        /// <summary>
        /// The network tab gets no change handler, so it is redrawn only when a tab switch or the
        /// name wiring in BuildModel triggers it.
        /// </summary>
        private MireVanModel BuildNetworkModel()
        {
            var networkModel = NetworkModel.GetInstance();
            return networkModel.Model;
        }

        /// <summary>
        /// Switches the displayed tab by name and then refreshes the favorite toggle state.
        /// </summary>
        private void SelectModel(string name, bool reload = false)
        {
            // When the requested tab is already current, nothing happens: the reload flag is
            // ignored, and neither the view nor the favorite command is refreshed.
            if (currentModel != null && currentModel.Name == name)
            {
                return;
            }

            // An unknown name sets currentModel to null and passes null to the view.
            var mireVanModel = models.ContainsKey(name) ? models[name] : null;
            currentModel = mireVanModel;
            View.SetMireVanModel(mireVanModel, reload);

            // Needs Commands to exist, so the view must have raised AfterMirevanLoaded before the
            // first tab switch.
            RefreshToggleFavoriteCompanyCommand();
        }

        /// <summary>
        /// After the dialog closes, the company model is shown again through BuildModelFor, without
        /// reloading and without refreshing the favorite command.
        /// </summary>
        public void OpenCompanyDialog()
        {
            companyModel.OpenCompanyDialog();
            BuildModelFor(companyModel.Model);
        }

        /// <summary>
        /// Overwrites the dictionary entry under the model's own name and makes it current,
        /// bypassing SelectModel's same-name check.
        /// </summary>
        public void BuildModelFor(MireVanModel aModel)
        {
            models[aModel.Name] = aModel;
            currentModel = aModel;
            aModel.SelectModel(aModel.Name);
            View.SetMireVanModel(currentModel, false);
        }

        /// <summary>
        /// Returns the user's favorite companies that still exist on the site and belong to a group
        /// the connected collaborator can access, sorted by group code and then by name.
        /// </summary>
        public List<Models.Company> GetCompanies()
        {
            var liste = new List<Models.Company>();
        
            // The allowed groups are read once, before the loop, and each favorite's group is
            // tested against them.
            var allowedGroups = SiteCoala.siteCoalaClass._CollaborateurConnecte().GroupesAccessibles_(2);
        
            var companies = FavoritesCompaniesService.GetFavoritesCompanies();
            if (companies != null)
            {
                foreach (var intuiCompany in companies)
                {
                    // GE-1763
                    var company = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(intuiCompany.Code) as Dossier;
                    // Favorites whose code no longer resolves to a Dossier are dropped quietly, as
                    // are those outside the allowed groups.
                    if (company != null && allowedGroups.Contains(company.Groupe))
                    {
                        liste.Add(new Models.Company()
                        {
                            Code = company.Code,
                            Name = company.NomDossier(),
                            GroupCode = company.Groupe.Code,
                            GroupName = company.Groupe.Nom
                        });
                    }
                }
            }
        
            // With no favorites, or a null list from the service, the result is an empty list.
            liste = liste.OrderBy(c => c.GroupCode).ThenBy(d => d.Name).ToList();
        
            return liste;
        }
        
        /// <summary>
        /// Return true if the a company is open; otherwhise it is false
        /// </summary>
        /// <returns></returns>
        public bool OneCompanyIsOpen()
        {
            return CompanyModel.GetInstance().CurrentCompany != null;
        }

        /// <summary>
        /// Get the current company
        /// </summary>
        /// <returns></returns>
        public Models.Company GetCurrentCompany()
        {
            return CompanyModel.GetInstance().CurrentCompany;
        }

        /// <summary>
        /// Open a company
        /// </summary>
        /// <param name="company"></param>
        public void OpenCompany(Models.Company company)
        {
            // Passes true to the company model and then asks for a reloaded "dossier" tab; that
            // reload is skipped when the tab is already current.
            companyModel.OpenCompany(company, true);
            // ref. HS-DWMO84
            SelectModel(companyModel.Model.Name, true);
        }

        /// <summary>
        /// Close and remove from the list of open companies
        /// </summary>
        /// <param name="company"></param>
        private void CloseCompany(Models.Company company)
        {
            // Switches back to the company tab without a reload; if that tab is already current,
            // SelectModel does nothing.
            companyModel.CloseCompany(company);
            // ref.HS-DWMO84
            SelectModel(companyModel.Model.Name);
        }

        /// <summary>
        /// Get company by code
        /// </summary>
        /// <param name="code"></param>
        private Models.Company GetCompanyByCode(string code)
        {
            // Returns null when the code is unknown or when the dossier's directory is missing on
            // disk, so callers treat both cases the same way.
            var dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(code);
            if (dossier is null || !Directory.Exists(dossier.Repertoire))
                return null;
            
            // GE-1744 force display short name by real name for "quittanceur" and "injecteur" utilities
            // if Nom == Code then get name from "nom" 
            var name = (dossier.Nom == dossier.Code && dossier.Valeurs.ContainsKey("nom"))?dossier.Valeurs["nom"].ToString():dossier.Nom;
            // The displayed name falls back to Valeurs["nom"] only when Nom equals Code; for
            // example, Nom "X1" and Code "X1" with a "nom" value "Alpha" gives "Alpha". Tag keeps
            // the dossier object.
            return new Models.Company()
            {
                Code = dossier.Code,
                Name = name,
                Tag = dossier,
                GroupCode = dossier.Groupe.Code,
                GroupName = dossier.Groupe.Nom
            };
        }

        /// <summary>
        /// Open the company
        /// </summary>
        /// <param name="code">The code of the company</param>
        /// <param name="openInitialContext"></param>
        private void OpenCompanyByCode(string code, bool openInitialContext)
        {
            // The default context opens only after OpenCompany has selected the company tab.
            var company = GetCompanyByCode(code);
            if (company != null)
            {
                OpenCompany(company);
                if (openInitialContext)
                {
                    companyModel.OpenDefaultContext(company);
                }
            }
            else
            {
                // Covers both an unknown code and a missing directory, since GetCompanyByCode
                // returns null for either.
                View.NotifyUserFolderNotFound();
            }
        }

        /// <summary>
        /// Close the company
        /// </summary>
        /// <param name="code">The code of the context</param>
        private void CloseCompanyByCode(string code)
        {
            // Closing a code that is not currently open does nothing.
            var company = companyModel.GetCompanyIfOpen(code);
            if (company != null)
            {
                CloseCompany(company);
            }
        }

        /// <summary>
        /// Open the invoicing entity
        /// </summary>
        /// <param name="code"></param>
        /// <param name="openInitialContext"></param>
        private void OpenEntityByCode(string code, bool openInitialContext)
        {
            // The entity is found by exact code among the site's Cabinets; when none matches,
            // nothing is opened and the user is not notified.
            var entity = SiteCoala.siteCoalaClass._LeSite().Cabinets.ToList().FirstOrDefault(x => x.Code == code);
            if (entity != null)
            {
                Models.Company company = new Models.Company()
                {
                    Code = entity.Code,
                    Name = entity.Nom,
                    Tag = entity,
                    isEntity = true
                };
                // Unlike OpenCompany, this passes false to the model, and it flags the wrapper
                // with isEntity so OpenApplication can tell entities apart.
                entityModel.OpenCompany(company, false);
                SelectModel(entityModel.Model.Name, true);

                if (openInitialContext)
                {
                    entityModel.OpenDefaultContext(company);
                }
            }
        }

        /// <summary>
        /// Refreshes the MilaNix model before selecting its tab, so the tab shows current data even
        /// when it is already selected.
        /// </summary>
        private void OpenSfaWizzardOnMigrationPage()
        {
            sfaModel.RefreshModel();
            SelectModel(sfaModel.Model.Name);
        }
    
        /// <summary>
        /// Close the invoicing entity
        /// </summary>
        private void CloseEntityByCode()
        {
            // The code from the event is not used; the entity model closes whatever entity it
            // holds.
            entityModel.CloseCompany(false);
        }

        /// <summary>
        /// Open a company application by code, with the specified arguments
        /// </summary>
        /// <param name="synchronizeMireVan">Indicates whether the current view in MireVan must first be changed to the company of the application</param>
        /// <param name="code">Company code</param>
        /// <param name="application">Company application</param>
        /// <param name="arguments">Application arguments</param>
        private void OpenCompanyApplicationByCode(bool synchronizeMireVan, string code, CompanyApplication application, params object[] arguments)
        {
            // An unknown code or a missing directory makes this return without notifying the user.
            var company = GetCompanyByCode(code);
            if (company is not null)
                OpenCompanyApplication(synchronizeMireVan, company, application, arguments);
        }

        /// <summary>
        /// Open a company application with the specified arguments
        /// </summary>
        /// <param name="synchronizeMireVan">Indicates whether the current view in MireVan must first be changed to the company of the application</param>
        /// <param name="company">Company</param>
        /// <param name="application">Model of the application</param>
        /// <param name="arguments">Application arguments</param>
        private void OpenCompanyApplication(bool synchronizeMireVan, Models.Company company, CompanyApplication application, params object[] arguments)
        {
            // When synchronizing, the company is opened first and the application launch waits for
            // the view's next MireVanModelChanged; the action is stored after OpenCompany returns,
            // and a second request before that event replaces the first.
            if (synchronizeMireVan)
            {
                OpenCompany(company);
                // Only one pending action is kept, and View_MireVanModelChanged clears it after
                // running it.
                waitingAction = () => OpenApplication(company, application, arguments);
                return;
            }
            OpenApplication(company, application, arguments);
        }

        /// <summary>
        /// Open an application in the specified company with the specified arguments
        /// </summary>
        /// <param name="company">The context</param>
        /// <param name="application">Application to open</param>
        /// <param name="arguments">Application arguments</param>
        private void OpenApplication(Models.Company company, CompanyApplication application, params object[] arguments)
        {
            // Enum values with no case here do nothing.
            switch (application)
            {
                case CompanyApplication.CompanyCard:
                    companyModel.OpenCompanyCard(company);
                    break;
                case CompanyApplication.Contacts:
                    companyModel.OpenContacts(company);
                    break;
                case CompanyApplication.Ged:
                    // The Ged flag is true for a company and false for an entity.
                    companyModel.OpenGed(!company.isEntity);
                    break;
                
                case CompanyApplication.AccountingPeriod:
                    // AccountingPeriod and Revision expect a DateTime as the first argument; a
                    // missing or non-DateTime value throws here.
                    companyModel.OpenAccountingPeriod(company, (DateTime)arguments[0]);
                    break;
                // GE-1029
                case CompanyApplication.Analytics:
                    companyModel.OpenAnalytics(company);
                    break;
                case CompanyApplication.Immobilization:
                    companyModel.OpenImmobilization(company);
                    break;
                case CompanyApplication.Revision:
                    companyModel.OpenRevision(company, (DateTime) arguments[0]);
                    break;
                case CompanyApplication.Advice:
                    companyModel.OpenConseils(company);
                    break;
                case CompanyApplication.Pay:
                    companyModel.OpenPay(company);
                    break;
                case CompanyApplication.TimeBudget:
                    companyModel.OpenBudgetsDesTemps(company, false);
                    break;
                case CompanyApplication.LinkUp:
                    companyModel.OpenLinkUp();
                    break;
                case CompanyApplication.EdiOversight:
                    companyModel.OpenSupervisorEdiCompany(company);
                    break;
                case CompanyApplication.FinancialOutstanding:
                    companyModel.OpenFinancialOutStanding(company);
                    break;
            }
        }

        /// <summary>
        /// Close the current view in MireVan, if a company is currently open
        /// </summary>
        public void CloseCurrentCompany()
        {
            // Always returns to the company tab afterwards, without a reload.
            companyModel.CloseCompany(true);
            SelectModel(companyModel.Model.Name);
        }

        #endregion
        
        #region Events handler

        /// <summary>
        /// Runs and then clears the action stored by OpenCompanyApplication, so each deferred
        /// launch happens at most once.
        /// </summary>
        private void View_MireVanModelChanged(object sender, EventArgs e)
        {
            if (waitingAction != null)
            {
                waitingAction();
                waitingAction = null;
            }
        }

        private void App_OpeningCompany(object sender, OpeningFormEventArgs e)
        {
            // The window is brought to the front before the company is opened, so the result shows
            // in the foreground.
            View.BringToFront();
            OpenCompanyByCode(e.Code, e.OpenInitialContext);
        }

        private void App_ClosingCompany(object sender, OpeningFormEventArgs e)
        {
            CloseCompanyByCode(e.Code);
        }

        private void App_OpeningEntity(object sender, OpeningFormEventArgs e)
        {
            View.BringToFront();
            OpenEntityByCode(e.Code, e.OpenInitialContext);
        }
        
        private void App_ClosingEntity(object sender, OpeningFormEventArgs e)
        {
            // The entity code in the event arguments is not passed on.
            CloseEntityByCode();
        }

        private void App_WakeUpGE(object sender, SfaWakeUpEventArgs e)
        {
            View.BringToFront();
            OpenSfaWizzardOnMigrationPage();
        }

        private void App_OpeningCompanyApplication(object sender, OpeningCompanyApplicationEventArgs e)
        {
            OpenCompanyApplicationByCode(e.SynchronizeMireVan, e.Code, e.Application, e.Arguments);
        }
        
        /// <summary>
        /// Answers the value requests from every tab model wired in BuildModel; only "NewsFeedDate"
        /// is served, from user settings.
        /// </summary>
        private void Model_ValueNeeded(object sender, ValueEventArgs e)
        {
            if (e.Name == "NewsFeedDate")
            {
                e.Value = UserSettingsService.GetNewsFeedLastReadDate();
            }
            else
            {
                // Any other name gets an explicit null, so a value left over from an earlier
                // request cannot be returned.
                e.Value = null;
            }
        }
        
        private void Model_ValuePushed(object sender, ValueEventArgs e)
        {
            if (e.Name == "NewsFeedDate")
            {
                // The pushed value must be a DateTime, otherwise the cast throws.
                UserSettingsService.SetNewsFeedLastReadDate((DateTime)e.Value);
            }
        }

        private void CompanyModel_Changed(object sender, EventArgs e)
        {
            // Reads the company model from the singleton on each change and redisplays it with a
            // reload, even when another tab is current.
            View.SetMireVanModel(CompanyModel.GetInstance().Model, true);
        }

        private void CompanyModel_CurrentCompanyChanged(object sender, EventArgs e)
        {
            RefreshToggleFavoriteCompanyCommand();
        }
        #endregion
    }
}
