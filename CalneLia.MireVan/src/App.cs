/*
 * Runs the application's startup and shutdown through one lazily created instance. Start stores
 * the login and main forms and hands both to the cabinet entry point with two callbacks. The first
 * callback builds the site's services and loads the settings manager. The second registers the SFA
 * service and the authenticator taken from the dependency container. After a good login, Start
 * checks the SFA tenant, the licence and the optional shared accounting and billing, then shows
 * the terms dialog, loads presenter data, syncs the launcher and starts SFA in the background. The
 * On* methods raise events on the main form's thread, and Dispose and Exit release what Start
 * acquired.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using CalneLia.Core.Services;
using CalneLia.MireVan.Business;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Settings;
using CalneLia.MireVan.Forms;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Models;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Editors;
using Kernel = CalneLia.Kernel;
using CalneLia.Kernel.Model.Site;
using Newtonsoft.Json;
using CalneLia.SystemWrapper.IO;
using CalneLia.LinkUp.Services;
using CalneLia.Connectors;
using CalneLia.Connectors.Activators;
using CalneLia.CloudConnector.Services;
using CalneLia.Json.ExporterBySchema;
using CalneLia.Core.Log;
using CalneLia.Core.Net.Http;
using CalneLia.Billing;
using CalneLia.MireVan.Services.Sfa;
using CalneLia.MireVan.IoC;
using CalneLia.MireVan.Forms.Business;
using CalneLia.Core.Model.Contact;
using CalneLia.AuthService;
using CalneLia.SolviVan;
using Sage.Authorisation.SolviVan.Helpers;
using DocumentsService = CalneLia.Kernel.Core.Documents.DocumentsService;
using CalneLia.Edi.Services;
using CloudConnectorConfig = CalneLia.CloudConnector.Services.CloudConnectorConfig;

namespace CalneLia.MireVan
{
  /// <summary>
  /// Holds the forms, the database handle, the settings manager and the per-user services that
  /// Start creates, so Start must run before the events, Dispose or the settings services are used.
  /// </summary>
  public class App : IDisposable
  {
    #region Fields
    /// <summary>
    /// Lazy&lt;T&gt; with the default mode runs the constructor once, on the first read of Instance
    /// from any thread, and every later read gets that same object.
    /// </summary>
    private static readonly Lazy<App> lazy =
      new Lazy<App>(() => new App());

    private Dictionary<string, MireVanModel> models;
    CompanyModel companyModel;
    private MireVanModel currentModel;

    #endregion

    #region Properties

    public static App Instance
    {
      get
      {
        return lazy.Value;
      }
    }

    /// <summary>
    /// Null when the current entry point is not a PointEntreeCabinetMireVan.
    /// </summary>
    public static PointEntreeCabinetMireVan LePointEntreeCabinetMireVan
    {
      get
      {
        return PointEntreeCabinetInstance.LePointEntreeCabinet as PointEntreeCabinetMireVan;
      }
    }

    /// <summary>
    /// Stays null until a login succeeds in Start, which then reads it from
    /// MireVanParameter.GetInstance.
    /// </summary>
    public MireVanParameter Parameters { get; set; }
    /// <summary>
    /// Must be assigned before Start, because Start's first step calls GetAppIcon on it and later
    /// calls CheckLinkupServiceToken and LoadData.
    /// </summary>
    public MireVanPresenter MireVanPresenter { get; set; }
    public Form LoginForm { get; private set; }
    /// <summary>
    /// Every On* method except OnOpeningCompanyApplication reads MainForm.InvokeRequired, so
    /// raising those events before Start has stored the form throws.
    /// </summary>
    public Form MainForm { get; private set; }
    /// <summary>
    /// Set by the first Start callback and read again after login; Dispose ends it and clears it.
    /// </summary>
    DataBaseEs DataBase { get; set; }

    #region Services
    /// <summary>
    /// Created in the first Start callback from the settings manager loaded just before it; null
    /// until that callback has run.
    /// </summary>
    public UserSettingsService UserSettingsService { get; private set; }
    public FavoritesCompaniesService FavoritesCompaniesService { get; private set; }
    #endregion

    /// <summary>
    /// Loaded in the first Start callback and saved by Dispose, so user settings changed during the
    /// session are written back at shutdown.
    /// </summary>
    SettingsManager SettingsManager { get; set; }
    #endregion

    #region Events

    public event EventHandler<Events.OpeningFormEventArgs> OpeningCompany;

    /// <summary>
    /// From a thread other than the main form's, the caller first waits on
    /// MainForm.MireVanControlReadyEvent and then blocks inside Invoke until every handler has run
    /// on the UI thread. On the UI thread the handlers run at once and there is no wait.
    /// </summary>
    public virtual void OnOpeningCompany(Events.OpeningFormEventArgs e)
    {
      // InvokeRequired is true only when the caller is on a thread other than the one that owns
      // the form's handle.
      if (MainForm.InvokeRequired)
      {
        Forms.MainForm.MireVanControlReadyEvent.Wait();
        MainForm.Invoke(new Action(() => OpeningCompany?.Invoke(this, e)));
      }
      else
      {
        OpeningCompany?.Invoke(this, e);
      }
    }

    public event EventHandler<Events.OpeningFormEventArgs> ClosingCompany;

    /// <summary>
    /// Unlike the opening events, closing does not wait for the control-ready event; a call from
    /// another thread goes straight to Invoke.
    /// </summary>
    public virtual void OnClosingCompany(Events.OpeningFormEventArgs e)
    {
      if (MainForm.InvokeRequired)
      {
        MainForm.Invoke(new Action(() => ClosingCompany?.Invoke(this, e)));
      }
      else
      {
        ClosingCompany?.Invoke(this, e);
      }
    }

    public event EventHandler<Events.OpeningFormEventArgs> OpeningEntity;

    /// <summary>
    /// Follows the same pattern as OnOpeningCompany: a call from another thread waits for the
    /// control-ready event before it is marshalled to the UI thread.
    /// </summary>
    public virtual void OnOpeningEntity(Events.OpeningFormEventArgs e)
    {
      if (MainForm.InvokeRequired)
      {
        Forms.MainForm.MireVanControlReadyEvent.Wait();
        MainForm.Invoke(new Action(() => OpeningEntity?.Invoke(this, e)));
      }
      else
      {
        OpeningEntity?.Invoke(this, e);
      }
    }

    public event EventHandler<Events.OpeningFormEventArgs> ClosingEntity;

    /// <summary>
    /// Follows the same pattern as OnClosingCompany, with no wait on the control-ready event.
    /// </summary>
    public virtual void OnClosingEntity(Events.OpeningFormEventArgs e)
    {
      if (MainForm.InvokeRequired)
      {
        MainForm.Invoke(new Action(() => ClosingEntity?.Invoke(this, e)));
      }
      else
      {
        ClosingEntity?.Invoke(this, e);
      }
    }

    public event EventHandler<Events.OpeningCompanyApplicationEventArgs> OpeningCompanyApplication;

    /// <summary>
    /// Raised on whatever thread calls it, with no marshalling, and it does not read MainForm, so
    /// it can run before Start has stored the forms.
    /// </summary>
    public virtual void OnOpeningCompanyApplication(Events.OpeningCompanyApplicationEventArgs e)
    {
      OpeningCompanyApplication?.Invoke(this, e);
    }

    public event EventHandler<SfaWakeUpEventArgs> WakeUpGE;

    /// <summary>
    /// Marshalled to the UI thread like the closing events, without waiting for the control-ready
    /// event.
    /// </summary>
    public virtual void OnWakeUpGE(SfaWakeUpEventArgs e)
    {
      if (MainForm.InvokeRequired)
      {
        MainForm.Invoke(new Action(() => this.WakeUpGE?.Invoke(this, e)));
      }
      else
      {
        this.WakeUpGE?.Invoke(this, e);
      }
    }

    #endregion

    #region Methods
    #region Public

    public App()
    {
      CoalaIcon.Application = Properties.Resources.App;
      CoalaIcon.SetResourceWithName("coala", Properties.Resources.App);
      CoalaIcon.SetResourceWithName("runIcon", Properties.Resources.App);
      EditeurGOOClass._copyright = AssemblyInfo.Copyright;
      EditeurGOOClass._nomProduit = null;
      EditeurGOOClass._version = AssemblyInfo.Version.ToString(2);
    }

    /// <summary>
    /// Returns true only when the login succeeds, the entry point and its window exist, the SFA
    /// tenant checks pass where they apply, and the "GE" application is licensed. Every other path
    /// returns false. The two delegates go to the entry point's Start, which decides when they run.
    /// </summary>
    public bool Start(Form loginForm, Form mainForm)
    {
      // The icons are replaced before the entry point's Start is called, so the login window can
      // use the presenter's icon.
      var appIcon = this.MireVanPresenter.GetAppIcon();

      CoalaIcon.SetResourceWithName("coala", appIcon);
      CoalaIcon.SetResourceWithName("runIcon", appIcon);
      CoalaIcon.Application = appIcon;

      // Both forms are stored before the login so that the On* methods can find MainForm once
      // startup begins.
      this.LoginForm = loginForm;
      this.MainForm = mainForm;

      // This replaces the process-wide default, so every later JsonConvert call made without
      // explicit settings uses MaxDepth 256.
      JsonConvert.DefaultSettings = () =>
      new JsonSerializerSettings
      {
        MaxDepth = 256,
      };

      // The cast with as gives null when a form is not a WWindow; the result reports whether the
      // login succeeded.
      var isLogged = PointEntreeCabinetMireVan.pointEntreeCabinetMireVanClass.Start(loginForm as WWindow,
                                                                                        mainForm as WWindow,
                                                                                        () =>
                                                                                        {
                                                                                          // The first callback wires every site service that
                                                                                          // does not come from the dependency container, and
                                                                                          // its steps run in the order the later services
                                                                                          // need.
                                                                                          this.DataBase = DataBaseEs.dataBaseEsClass._LaDataBase();

                                                                                          var site = SiteCoala.siteCoalaClass._LeSite();

                                                                                          var contactsService = site.ContactsService;
                                                                                          // Each service gets its own Log4Net file in the temp
                                                                                          // folder: Linkup.log here, then CloudConnector.log,
                                                                                          // AuthService.log, SmartTransactionsService.log,
                                                                                          // Invoices.log and Edi.log.
                                                                                          var logFilePath = Path.Combine(EnvironementHelper.NomRepertoireTemp(), "Linkup.log");
                                                                                          var loggerInstance = new CalneLia.Core.Log.Log4NetLogger("FileLogger", logFilePath);

                                                                                          // Endpoints and environment come from the
                                                                                          // configurer's services configuration; the storage
                                                                                          // partition key is computed by the site for the
                                                                                          // Linkup OAuth2 application.
                                                                                          var linkUpConfig = new LinkUpConnectorConfig
                                                                                          {
                                                                                            FrontEndPoint = ConfigurerCoala.configurerCoalaClass.ServicesConfig.LinkupFrontEndPoint,
                                                                                            EndPoint = ConfigurerCoala.configurerCoalaClass.ServicesConfig.LinkupEndPoint,
                                                                                            BankinEndPoint = ConfigurerCoala.configurerCoalaClass.ServicesConfig.BankingEndPoint,
                                                                                            Environment = ConfigurerCoala.configurerCoalaClass.GetLinkUpEnv(),
                                                                                            CloudIdStoragePartition = site.ComputeCloudIdStoragePartitionKey(OAuth2App.Linkup),
                                                                                          };

                                                                                          // The identity validator receives a lambda, so the
                                                                                          // collaborator is looked up by the current user code
                                                                                          // each time it is needed, not once here. The
                                                                                          // HttpClient is the CalneLia.Core.Net.Http one that
                                                                                          // takes a logger.
                                                                                          var linkupService = new LinkUpService(loggerInstance,
                                                                                                                                linkUpConfig,
                                                                                                                                new LinkUpApiAuthenticationManager(loggerInstance,
                                                                                                                                                                   linkUpConfig,
                                                                                                                                                                   new LinkUpIdentityValidator(() => contactsService.GetCollaboratorByCode(CoalaManager.Instance.GetCurrentUserCode()),
                                                                                                                                                                                               contactsService),
                                                                                                                                                                   new WebView2RuntimeMissingMessageProvider()),
                                                                                                                                new HttpClient(loggerInstance)
                                                                                                                                {
                                                                                                                                  ThrowAuthorizationException = true
                                                                                                                                });

                                                                                          // The LinkUp service is registered on the site
                                                                                          // before the manager is built from it.
                                                                                          site.SetLinkUpService(linkupService);

                                                                                          // The manager is built before the cloud connector
                                                                                          // below, which takes its shared accounting LinkUp
                                                                                          // service from LinkUpManager.Instance.
                                                                                          var linkUpManager = LinkUpManager.GetInstance(loggerInstance,
                                                                                                                                        CoalaManager.Instance,
                                                                                                                                        linkupService,
                                                                                                                                        site.ContactsService as IContactsService,
                                                                                                                                        new LinkUpLocalService(loggerInstance),
                                                                                                                                        new FileSystem());

                                                                                          SiteCoala.siteCoalaClass.PortailCollaboratif = new PortailCollaboratif(linkUpManager, loggerInstance);

                                                                                          // The payload factories must be set before the cloud
                                                                                          // connector is built, because the
                                                                                          // ConnectorApplicationFactory argument reads
                                                                                          // site.PayloadGeneratorFactory and
                                                                                          // site.PayloadInjectorFactory.
                                                                                          site.SetDocumentsService(new DocumentsService());
                                                                                          site.SetCoalaService(CoalaManager.Instance);
                                                                                          site.SetPayloadGeneratorFactory(new PayloadGeneratorFactory());
                                                                                          site.SetPayloadInjectorFactory(new PayloadInjectorFactory());

                                                                                          // Two CloudConnectorConfig objects with the same
                                                                                          // values are built, one for the service and one for
                                                                                          // the application factory. The endpoint is the HTTP
                                                                                          // server root with /sdata/cloudconnector appended,
                                                                                          // so root R gives R/sdata/cloudconnector. The
                                                                                          // credentials are the connected collaborator's, and
                                                                                          // the last argument passes whether the site database
                                                                                          // is local.
                                                                                          site.SetCloudConnectorService(new CloudConnectorService(new Log4NetLogger("FileLogger", Path.Combine(EnvironementHelper.NomRepertoireTemp(), "CloudConnector.log")),
                                                                                                                                                  new CloudConnectorConfig
                                                                                                                                                  {
                                                                                                                                                    EndPoint = $"{ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl()}/sdata/cloudconnector",
                                                                                                                                                    UserName = SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom,
                                                                                                                                                    UserPassword = SiteCoala.siteCoalaClass._CollaborateurConnecte().MotDePasse(),
                                                                                                                                                    RootDirectory = ConfigurerCoala.configurerCoalaClass._RepertoireSite(),
                                                                                                                                                    AzureEndPoint = ConfigurerCoala.configurerCoalaClass.ServicesConfig.CloudConnectorEndPoint,
                                                                                                                                                    MaxWaitingBatches = ConfigurerCoala.configurerCoalaClass._MaxWaitingBatches(),
                                                                                                                                                  },
                                                                                                                                                  site.ContactsService,
                                                                                                                                                  site.ApplicationsService,
                                                                                                                                                  LinkUpManager.Instance.GetSharedAccountingLinkUpService(),
                                                                                                                                                  new CalneLia.SystemWrapper.IO.FileSystem(),
                                                                                                                                                  new ConnectorApplicationFactory(site.PayloadGeneratorFactory,
                                                                                                                                                                                  site.PayloadInjectorFactory,
                                                                                                                                                                                  new CloudConnectorConfig
                                                                                                                                                                                  {
                                                                                                                                                                                    EndPoint = $"{ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl()}/sdata/cloudconnector",
                                                                                                                                                                                    UserName = SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom,
                                                                                                                                                                                    UserPassword = SiteCoala.siteCoalaClass._CollaborateurConnecte().MotDePasse(),
                                                                                                                                                                                    RootDirectory = ConfigurerCoala.configurerCoalaClass._RepertoireSite(),
                                                                                                                                                                                    AzureEndPoint = ConfigurerCoala.configurerCoalaClass.ServicesConfig.CloudConnectorEndPoint,
                                                                                                                                                                                    MaxWaitingBatches = ConfigurerCoala.configurerCoalaClass._MaxWaitingBatches(),
                                                                                                                                                                                  }),
                                                                                                                                                  new ApplicationActivatorFactory(),
                                                                                                                                                  (site as ObjectEs).Database.IsLocal
                                                                                                                                                  ));

                                                                                          var logFilePath2 = Path.Combine(EnvironementHelper.NomRepertoireTemp(), "AuthService.log");
                                                                                          var loggerInstance2 = new CalneLia.Core.Log.Log4NetLogger("FileLogger", logFilePath2);
                                                                                          // The auth service reads only the authorization and
                                                                                          // token endpoints from the services configuration.
                                                                                          var authServiceConfig = new AuthServiceConfig
                                                                                          {
                                                                                            AuthEndPoint = ConfigurerCoala.configurerCoalaClass.ServicesConfig.AuthEndPoint,
                                                                                            TokenEndPoint = ConfigurerCoala.configurerCoalaClass.ServicesConfig.TokenEndPoint,
                                                                                          };

                                                                                          // Site information for the auth service is stored
                                                                                          // through SiteInfosStorage over the site's
                                                                                          // SiteService.
                                                                                          site.SetAuthService(new AuthService.AuthService(loggerInstance2,
                                                                                                                              authServiceConfig, new SiteInfosStorage(site.SiteService)));


                                                                                          var logFilePath3 = Path.Combine(EnvironementHelper.NomRepertoireTemp(), "SmartTransactionsService.log");
                                                                                          var loggerInstance3 = new CalneLia.Core.Log.Log4NetLogger("FileLogger", logFilePath3);
                                                                                          // The smart transactions service reads applications
                                                                                          // and contacts through the site's own services.
                                                                                          site.SetSmartTransactionsService(new SmartTransactionsService.SmartTransactionsService(loggerInstance3, site.ApplicationsService, site.ContactsService));


                                                                                          // Invoice documents are rooted at the site directory
                                                                                          // from the configurer.
                                                                                          site.SetInvoiceDocumentService(new Kernel.Invoices.InvoicesDocumentsService(ConfigurerCoala.configurerCoalaClass._RepertoireSite()));

                                                                                          var logFilePath4 = Path.Combine(EnvironementHelper.NomRepertoireTemp(), "Invoices.log");
                                                                                          var loggerInstance4 = new CalneLia.Core.Log.Log4NetLogger("FileLogger", logFilePath4);

                                                                                          // The invoices service and its repository share the
                                                                                          // Invoices.log logger, and both the service and its
                                                                                          // config are rooted at the site directory.
                                                                                          site.SetInvoicesService(new Kernel.Invoices.InvoicesService(loggerInstance4,
                                                                                                                                                  new Kernel.Invoices.InvoicesServiceConfig(ConfigurerCoala.configurerCoalaClass._RepertoireSite()),
                                                                                                                                                  new Kernel.Invoices.Repositories.InvoicesRepository(loggerInstance4)));

                                                                                          var logFilePath5 = Path.Combine(EnvironementHelper.NomRepertoireTemp(), "Edi.log");
                                                                                          var loggerInstance5 = new CalneLia.Core.Log.Log4NetLogger("FileLogger", logFilePath5);

                                                                                          // The EDI configuration takes its REST, SOAP and JDC
                                                                                          // SOAP endpoints from the services configuration and
                                                                                          // its root and bank statement folders from the
                                                                                          // configurer.
                                                                                          var ediService = new EdiService(loggerInstance5,
                                                                                                                          new EdiConfig
                                                                                                                          {
                                                                                                                            EndPoint = ConfigurerCoala.configurerCoalaClass.ServicesConfig.EdiEndPoint,
                                                                                                                            SoapEndPoint = ConfigurerCoala.configurerCoalaClass.ServicesConfig.EdiSoapEndPoint,
                                                                                                                            JdcSoapEndPoint = ConfigurerCoala.configurerCoalaClass.ServicesConfig.EdiJdcSoapEndPoint,
                                                                                                                            RootDirectory = ConfigurerCoala.configurerCoalaClass._RepertoireSite(),
                                                                                                                            BankStatementsDirectory = ConfigurerCoala.configurerCoalaClass.BankStatementsDirecory
                                                                                                                          });


                                                                                          // Logical names are turned into physical paths using
                                                                                          // the database locker's physical names, and
                                                                                          // _LeSite() is read again on each call, not captured
                                                                                          // here.
                                                                                          ediService.LogicalPathResolver = (logicalPath) => CoalaString.NomLogiqueToNomPhysique_(logicalPath, SiteCoala.siteCoalaClass._LeSite().Database._Locker.PhysicalsNames());
                                                                                          // Each lookup runs under a mutex labelled
                                                                                          // "GetFolderDirectory"; the using block releases it
                                                                                          // even when the lookup throws. A code with no
                                                                                          // matching folder yields null through the ?.
                                                                                          // operator.
                                                                                          ediService.DataPathResolver = (code) =>
                                                                                          {
                                                                                            using (MutexHelper.MutexReleaser releaser = MutexHelper.LockExt(() => 
                                                                                                new
                                                                                                {
                                                                                                  UsageString = "GetFolderDirectory"
                                                                                                }))
                                                                                            {
                                                                                              return SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(code)?.Repertoire;
                                                                                            }
                                                                                          };

                                                                                          site.SetEdiService(ediService);
                                                                                          
                                                                                          // The EDI portal is built through the class's
                                                                                          // NewInstance and cast to PortailEdi, so a different
                                                                                          // returned type would throw here.
                                                                                          SiteCoala.siteCoalaClass.PortailEdi = (PortailEdi)PortailEdi.portailEdiClass.NewInstance();

                                                                                          // Settings are loaded before UserSettingsService is
                                                                                          // built, since that service is given this manager.
                                                                                          SettingsManager = new SettingsManager();
                                                                                          SettingsManager.Load();

                                                                                          UserSettingsService = new UserSettingsService(SettingsManager);
                                                                                          FavoritesCompaniesService = new FavoritesCompaniesService();
                                                                                        },

                                                                                        () =>
                                                                                        {
                                                                                          // The second callback takes the SFA service and the
                                                                                          // authenticator from the dependency container and
                                                                                          // attaches them to the site.
                                                                                          SiteCoala.siteCoalaClass._LeSite().SetSfaService(DependencyManager.GetRequiredService<ISfaService>());
                                                                                          SiteCoala.siteCoalaClass._LeSite().SetSolviVanAuthenticator(DependencyManager.GetRequiredService<ISolviVanAuthenticator>());
                                                                                        });

      // Resolved before the login check, so it is resolved even when the login fails; it is used
      // later for the tenant checks and the background startup.
      var sfaStartup = DependencyManager.GetRequiredService<MilaNixsStartup>();
      // Each of the three conditions is needed: a good login, a cabinet entry point, and a window
      // on it; otherwise Start returns false.
      if (isLogged && PointEntreeCabinetInstance.LePointEntreeCabinet != null && PointEntreeCabinetInstance.LePointEntreeCabinet.Window != null)
      {
        // This relies on the entry point being a PointEntreeCabinetMireVan, since the property
        // yields null for any other type.
        LePointEntreeCabinetMireVan.Application = this;

        // The database is read again after login, whether or not the first callback already set
        // it.
        DataBase = DataBaseEs.dataBaseEsClass._LaDataBase();

        // All SFA session handling is skipped unless SFA is activated for the site and the current
        // user may use it.
        if(SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaActivated()&&SiteCoala.siteCoalaClass._LeSite().SfaService.IsCurrentUserAllowToUseSfa())
        {
          // The tenant is checked only when the command line carries a "tenantID" argument.
          if (CommandLineArgsHelper.ContainsArg("tenantID"))
          {
            // The async check is awaited by blocking. ConfigureAwait(false) lets its continuation
            // run off the UI thread, so blocking the UI thread here does not deadlock on it.
            var isTenantIdValid = sfaStartup.IsTenantIdValidAsync().ConfigureAwait(false).GetAwaiter().GetResult();
            // Start stops when the tenant is not configured or is invalid, but only the invalid
            // case shows the error; an unconfigured tenant returns false with no message.
            if (!sfaStartup.IsTenantIdConfigured() || !isTenantIdValid)
            {
              if (!isTenantIdValid)
              {
                //Impossible d'ouvrir ce dossier, l'entité est différente. Merci de fermer votre application avant d'ouvrir ce dossier
                ErrorHelper.Erreur.NextPutAll_("Impossible d'ouvrir ce dossier, l'entité est différente. Merci de fermer votre application avant d'ouvrir ce dossier.");
                EditeurGOO.editeurGOOClass._CheckError();
              }
              return false;
            }
          }

          // Without an "auth0" argument, the session file stores "auth0|" followed by the
          // collaborator's CloudId, so CloudId abc gives auth0|abc. Nothing is stored when no
          // collaborator is connected or the CloudId is empty. With the argument, the session file
          // is initialized instead.
          if (!CommandLineArgsHelper.ContainsArg("auth0"))
          {
            var collaborator = SiteCoala.siteCoalaClass._CollaborateurConnecte();

            if (collaborator != null)
            {
              ICollaboratorRole collaboratorInfo = SiteCoala.siteCoalaClass._LeSite().ContactsService.GetCollaboratorByCode(collaborator.Nom);

              if (!string.IsNullOrEmpty(collaboratorInfo?.CollaboratorPerson?.CloudId))
              {
                string fakeId = "auth0|" + collaboratorInfo.CollaboratorPerson.CloudId;

                DependencyManager.GetRequiredService<SfaSessionFile>().StoreProcessInfo(fakeId);
              }
            }
          }
          else
          {
            DependencyManager.GetRequiredService<SfaSessionFile>().Initialize();
          }
        }
        


        var site = SiteCoala.siteCoalaClass._LeSite();
        var licence = site.GestionDesDroits;

        // The "GE" application must be licensed; if it is not, a message is shown and Start
        // returns false after login.
        if (!licence.AAcheteAppli_("GE"))
        {
          //"Vous n'avez pas les droits d'ouvrir l'application MireVan."
          CoalaCommonDialog.MessageInfo_("Vous n'avez pas les droits d'ouvrir l'application MireVan.", "Problème de droits");
          return false;
        }

        // Shared accounting is set up when LinkUp is licensed and a LinkUp entity is activated, or
        // when any connector cloud entity is activated, which needs no LinkUp licence.
        if ((licence.AAcheteAppli_("LinkUp") && SiteCoala.siteCoalaClass._LeSite().ContactsService.GetActivatedLinkupEntity() != null)||
            SiteCoala.siteCoalaClass._LeSite().ContactsService.GetActivatedConnectorCloudEntity() != null)
        {
          //Instanciation du service comptabilité partagée.
          var logFilePath = Path.Combine(EnvironementHelper.NomRepertoireTemp(), "SharedAccounting.log");

          SiteCoala.siteCoalaClass._LeSite().SetSharedAccountingService(new SharedAccounting.Services.SharedAccountingService(
                                                     new Log4NetLogger("FileLogger", logFilePath),
                                                     LinkUpManager.Instance.GetSharedAccountingLinkUpService(),
                                                     CoalaManager.Instance));

          // The LinkUp token is checked only when the site database is not local.
          if (!SiteCoala.siteCoalaClass._LeSite().Database.IsLocal)
          {
            MireVanPresenter.CheckLinkupServiceToken();     
          }
        }

        // Billing is wired only for sites where EstPasseEnVALBEDOR is true and the collaborator's
        // DroitFacturation is above zero; zero or negative skips it.
        if (SiteCoala.siteCoalaClass._LeSite().EstPasseEnVALBEDOR() &&
            SiteCoala.siteCoalaClass._CollaborateurConnecte().DroitFacturation() > 0)
        {
          // The billing config takes the site directory, the SQL server name, database name and
          // password from the configurer, and the fixed login "sa".
          var billingConfig = new BillingConfig(ConfigurerCoala.configurerCoalaClass._RepertoireSite(),
                                                ConfigurerCoala.configurerCoalaClass.SqlServerName,
                                                ConfigurerCoala.configurerCoalaClass.SqlServerConfig.Password,
                                                ConfigurerCoala.configurerCoalaClass.SqlDataBaseName,
                                                "sa");

          var billingService = new BillingServiceImpl(billingConfig);

          SiteCoala.siteCoalaClass._LeSite().SetBillingService(billingService);
        }


        // A missing WebView2 runtime only shows a stop message; startup goes on and can still
        // return true.
        if (!InstalledComponentsHelper.IsWebView2VersionInstalled())
        {
          CoalaCommonDialog.MessageStop_(Kernel.Resources.WebView2RuntimeMissing);
        }

        
        (mainForm as MainForm)?.InitApplication();

        // After the main form is initialized, parameters are read, the terms dialog may block
        // until it is closed, presenter data is loaded and the launcher is synced, in that order.
        Parameters = MireVanParameter.GetInstance;
        OpenCGU();
        MireVanPresenter.LoadData();
        this.UpdateLauncher();

        //Lancement partie SfA Async
        Task.Run(() => sfaStartup.StartUpAsync().ConfigureAwait(false));

        // Returns without waiting for the SFA startup task launched just above.
        return true;
      }

      // Reached when the login fails or when the entry point or its window is missing.
      return false;
    }

    /// <summary>
    /// Logs to local\logs\CGU.log under the site directory. The terms dialog is shown modally, only
    /// when the manager asks for it and can lock the terms file; in any other case nothing is shown
    /// and Start goes on.
    /// </summary>
    private void OpenCGU()
    {
      var logger = new Business.Logger();
      var cguLogPath = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), @"local\logs\CGU.log");
      logger.Initialize(cguLogPath);

      CGUManager cguManager = new CGUManager(logger, SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom);

      if (cguManager.LaunchCGUWindow())
      {
        if (cguManager.LockCGUFile())
        {
          CGUFormPresenter cguFormPresenter = new CGUFormPresenter(new CGUForm(), cguManager);
          // The link text and the PDF path under the site's doc folder are passed to the presenter
          // before the window is shown.
          cguFormPresenter.SetFileLink("Consulter les Conditions Générales d'Utilisation", Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), @"doc\Applications\00cg_sage_experts-comptables.pdf"));
          cguFormPresenter.SetWindowName("Validation des CGU");
          cguFormPresenter.ShowDialog();
        }
      }
    }

    /// <summary>
    /// Refreshes the CompanyModel, EntityModel and CollaborateurModel singletons
    /// </summary>
    public static void RefreshAllModels()
    {
      // The second argument is the negation of isEntity, so a current company whose isEntity is
      // false is refreshed with true.
      if (CompanyModel.GetInstance().CurrentCompany != null)
      {
        CompanyModel.GetInstance().RefreshCommands(CompanyModel.GetInstance().CurrentCompany, !CompanyModel.GetInstance().CurrentCompany.isEntity);
      }

      // The current entity is a static on CompanyModel and is refreshed through the entity
      // singleton, using the same negated isEntity rule.
      if (Models.CompanyModel.CurrentEntity != null)
      {
        EntityModel.GetEntityInstance().RefreshCommands(Models.CompanyModel.CurrentEntity, !Models.CompanyModel.CurrentEntity.isEntity);
      }

      // The collaborator model is refreshed on every call, even when neither a company nor an
      // entity is current.
      CollaborateurModel.GetInstance().RefreshModelAfterKeyCalculation();
    }


    /// <summary>
    /// Settings are saved first, then the database is ended, disposed and cleared, and temp files
    /// are freed last. Clearing DataBase means a second call skips the database step, and the ?.
    /// skips the save when Start never created a settings manager.
    /// </summary>
    public void Dispose()
    {
      SettingsManager?.Save();

      if (DataBase != null)
      {
        DataBase.End(true);
        DataBase.Dispose();
        DataBase = null;
      }

      EnvironementHelper.FreeTmpFiles();
    }

    public void Exit()
    {
      // The launcher is synced before the message loops are told to stop, and Dispose runs after
      // Application.Exit returns.
      this.UpdateLauncher();

      Application.Exit();
      this.Dispose();
    }

    // Met à jour uniquement si l'exécutable du répertoire du site diffère de celui
    // de l'application.
    private void UpdateLauncher()
    {
      // The site's copy under bin\EspaceExpert\Assembly is copied over the one in the startup
      // folder when the local file is missing or when the two UTC write times differ, whichever is
      // newer. Nothing happens when the site copy is missing.
      try
      { 
        var directoryPath = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), @"bin\EspaceExpert\Assembly", "EspaceExpertClient.exe");
        var actualPath = Path.Combine(Application.StartupPath, "EspaceExpertClient.exe");

        var directoryFileInfo = new FileInfo(directoryPath);
        var actualFileInfo = new FileInfo(actualPath);

        if (directoryFileInfo.Exists)
        {
          if (!actualFileInfo.Exists || directoryFileInfo.LastWriteTimeUtc != actualFileInfo.LastWriteTimeUtc)
          {
            File.Copy(directoryPath, actualPath, true);
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure, such as a locked target file, is reported through SignalerErreurGrave and
        // swallowed, so Start and Exit carry on.
        ErrorHelper.SignalerErreurGrave(ex.ToString());
      }
      
    }


    public static Icon GetIcon()
    {
      // Goes through Instance, so a first call creates the App, and it needs MireVanPresenter to
      // be assigned already.
      return Instance.MireVanPresenter.GetAppIcon();
    }

    public void EnableSageRendering()
    {
      UserInterfaceBusiness.GetInstance().EnableSageRendering();
    }

    public string GetProductName()
    {
      // Reads the product attribute of the executing assembly, which is this one. If the attribute
      // is absent the cast gives null and reading Product throws.
      AssemblyProductAttribute currentAssembly = (AssemblyProductAttribute)
        Attribute.GetCustomAttribute
        (System.Reflection.Assembly.GetExecutingAssembly(),
         typeof(AssemblyProductAttribute),
         false);

      return currentAssembly.Product;
    }

    #endregion

    #endregion
  }
}
