/*
 * Builds and maintains the home-screen tiles (MireVanCommand) used to open a company file
 * ("dossier") or an accounting-firm entity and to launch its sub-applications. A single instance
 * is created lazily. Opening a company sets it as current, points the entry-point editor at its
 * Dossier, syncs it with the SFA service, and then calls RefreshModelFor, which rebuilds the
 * multi-application group and the per-company tile group from the user's rights and the cluster
 * lock state. Accounting and revision right-click menus are built as context menus and passed out
 * through the sendComptabiliteMenus and sendRevionMenus events; their item handlers turn the
 * tagged date into a fiscal year and call ActionSurLaComptabilite or ActionSurLaRevision. Open
 * companies are tracked in OpenedCompanies, and GED and financial-outstanding windows are cached
 * per company code.
 */
using CalneLia.Core.CloudConnector.LinkUp;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.MireVan.Forms;
using CalneLia.MireVan.Forms.Billing;
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Forms.Ged;
using CalneLia.MireVan.IoC;
using CalneLia.MireVan.Protocols;
using CalneLia.MireVan.Resources;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.EInvoicing;
using CalneLia.MireVan.Services.Sfa;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Editeur;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Gui.Forms;
using CalneLia.Kernel.Gui.Forms.CloudConnector;
using CalneLia.Kernel.Model.Accounting;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace CalneLia.MireVan.Models
{
  public class CompanyModel : BaseModel
  {
    /// <summary>
    /// Lazy&lt;T&gt; built with only a factory uses its default thread-safe mode, so the
    /// constructor and Initialize run once even if GetInstance is first called from several
    /// threads, and no caller ever sees an instance before Initialize has added its groups and
    /// tiles.
    /// </summary>
    private static Lazy<CompanyModel> lazy = new Lazy<CompanyModel>(() =>
    {
      CompanyModel companyModel = new CompanyModel();
      companyModel.Initialize();
      return companyModel;
    });
    /// <summary>
    /// At most one GedForm per company code is expected here. Entries are added by OpenGed and
    /// removed when found hidden (GedAlreadyOpen) or when their company is closed while the form is
    /// visible (CloseApplicationsFor).
    /// </summary>
    private readonly List<GedForm> gedsOpen;
    private readonly List<FinancialOutstandingForm> financialOutstandingOpen;
    private readonly IContactsService contactService;
    /// <summary>
    /// Static, so the current company is shared process-wide rather than per instance; it is only
    /// written through the CurrentCompany setter, which also raises CurrentCompanyChanged.
    /// </summary>
    private static Company currentCompany;
    private EditeurGOO notesEditor;

    /// <summary>
    /// Closing a company sets its slot to null instead of removing it, so every lookup in this
    /// class skips null entries, and CloseCompany uses the null count to tell whether any company
    /// is still open.
    /// </summary>
    protected List<Company> OpenedCompanies { get; }

    /// <summary>
    /// The setter raises CurrentCompanyChanged on every assignment, including when the same company
    /// or null is assigned again, for example when OpenCompany runs with a company whose access was
    /// refused.
    /// </summary>
    public Company CurrentCompany
    {
      get => CompanyModel.currentCompany;
      private set
      {
        CompanyModel.currentCompany = value;
        this.OnCurrentCompanyChanged();
      }
    }

    /// <summary>
    /// Entity counterpart of CurrentCompany, picked by SetCurrentCompanyOrEntity when isCompany is
    /// false; assigning it raises no event.
    /// </summary>
    public static Company CurrentEntity { get; private set; }

    private MongoDbService MongoDbService { get; }

    private RightsManagementService RightsManagementService { get; }

    private AccountingService AccountingService { get; }

    private LockerService LockerService { get; }

    /// <summary>
    /// Protected so that instances come from GetInstance. The contacts service is read from the
    /// site once here, so later code keeps using the service the site exposed at construction time.
    /// </summary>
    protected CompanyModel()
    {
      this.contactService = Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().ContactsService;
      this.gedsOpen = new List<GedForm>();
      this.financialOutstandingOpen = new List<FinancialOutstandingForm>();
      this.OpenedCompanies = new List<Company>();
      this.MongoDbService = new MongoDbService();
      this.RightsManagementService = new RightsManagementService();
      this.AccountingService = new AccountingService();
      this.LockerService = new LockerService();
    }

    public static CompanyModel GetInstance() => CompanyModel.lazy.Value;

    public event EventHandler sendRevionMenus;

    public event EventHandler<MouseEventArgs> sendComptabiliteMenus;

    public event EventHandler CurrentCompanyChanged;

    /// <summary>
    /// The delegate is copied to a local first so that a handler removed between the null check and
    /// the call cannot turn the call into a null invocation.
    /// </summary>
    private void OnCurrentCompanyChanged()
    {
      EventHandler currentCompanyChanged = this.CurrentCompanyChanged;
      if (currentCompanyChanged == null)
        return;
      currentCompanyChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Adds the two named groups and the fixed tiles of the home screen. RefreshCommandsCore and
    /// IsComptabiliteAvailable later find the per-company group by position, Model.Groups.Item(2),
    /// rather than by name, so the order in which groups are added matters to them.
    /// </summary>
    private void Initialize()
    {
      this.Model.Name = "dossier";
      this.Model.isEntity = false;
      this.Groups.Add(new MireVanGroup("Gestion des dossiers"));
      MireVanGroup mireVanGroup = new MireVanGroup("Applications du dossier");
      this.Groups.Add(mireVanGroup);
      // Both SFA checks must pass for the tile to be added. Because Initialize runs only once
      // through the Lazy factory, a change of SFA activation or user permission after start-up
      // does not add or remove this tile.
      if (Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaActivated() && Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().SfaService.IsCurrentUserAllowToUseSfa())
      {
        string sfaText = "Sage for Accountants";
        this.Commands.Add(new MireVanCommand((int) MireVanCommandType.OpenSfa, sfaText, sfaText)
        {
          Tips = sfaText,
          Action = () => this.OpenSfa()
        });
      }
      string companiesText = "Liste des dossiers";
      this.Commands.Add(new MireVanCommand((int) MireVanCommandType.OpenCompanies, companiesText, companiesText)
      {
        Tips = companiesText,
        Action = () => this.OpenCompaniesForm()
      });
      string openCompanyText = "Ouvrir un dossier";
      this.Commands.Add(new MireVanCommand((int) MireVanCommandType.OpenCompany, openCompanyText, openCompanyText)
      {
        Tips = openCompanyText,
        Action = () => this.OpenCompanyDialog()
      });
      string parametersName = "Mon Mirevan";
      string parametersTips = "Permet de paramétrer la liste des tuiles disponibles";
      // The command is requested with the tooltip text as its label and is then renamed, so the
      // tile shows "Mon Mirevan" while its tooltip keeps the longer description.
      MireVanCommand createOrGetCommandFor = this.GetOrCreateCommandFor(null, (int) MireVanCommandType.OpenParameter, parametersTips);
      createOrGetCommandFor.Name = parametersName;
      createOrGetCommandFor.Tips = parametersTips;
      createOrGetCommandFor.Action = () => this.OpenParameter();
      // The multi-application group is first built for the Customer case;
      // RefreshApplicationMultiEntity builds it again as AccountingFirm once an entity is opened.
      this.ContructApplicationsMulti(Constants.MultiCompanies, CustomerOrAccountingFirm.Customer);
    }

    /// <summary>
    /// Pumps the Windows message queue every 50 ms and never returns on its own.
    /// ActionSurLaRevision starts it on a background thread just before a blocking revision open
    /// and stops it with Thread.Abort right after.
    /// </summary>
    private void DoEventsLoop()
    {
      while (true)
      {
        Application.DoEvents();
        Thread.Sleep(50);
      }
    }

    /// <summary>
    /// Does nothing when no one listens to sendRevionMenus or when there is no current company or
    /// entity of the requested kind; otherwise the freshly built revision menu is passed as the
    /// event's sender together with the original event args.
    /// </summary>
    private void RevisonCalled(EventArgs e, bool isCompany)
    {
      if (this.sendRevionMenus == null)
        return;
      Company companyOrEntity = this.GetCurrentCompanyOrEntity(isCompany);
      if (companyOrEntity == null)
        return;
      this.sendRevionMenus(this.GetMenuRevision(companyOrEntity.Code, isCompany), e);
    }

    /// <summary>
    /// Same pattern as RevisonCalled: the accounting menu goes out as the sender, and the mouse
    /// args carry the click position so the subscriber can show the menu where the tile was
    /// right-clicked.
    /// </summary>
    private void ComptabiliteCalled(MouseEventArgs e, bool isCompany)
    {
      if (this.sendComptabiliteMenus == null)
        return;
      Company companyOrEntity = this.GetCurrentCompanyOrEntity(isCompany);
      if (companyOrEntity == null)
        return;
      this.sendComptabiliteMenus(this.GetAccountingContextMenu(companyOrEntity.Code, isCompany), e);
    }

    private string GetMarketplaceSettingsName() => new ActivationApplicationLib().GetMarketplaceSettingsName();

    /// <summary>
    /// Finds the group named applicationName or creates it, clears the ids this method may add, and
    /// then adds the firm-wide tiles allowed in the current state. Apart from the e-invoicing tile,
    /// which also goes into the group's own list, the new tiles are added to this.Commands. It runs
    /// once from Initialize as Customer and again from RefreshApplicationMultiEntity as
    /// AccountingFirm.
    /// </summary>
    protected void ContructApplicationsMulti(
      string applicationName,
      CustomerOrAccountingFirm customAcc)
    {
      MireVanGroup mireVanGroup = this.Groups.Find(c => c.Name == applicationName);
      if (mireVanGroup == null)
      {
        mireVanGroup = new MireVanGroup(applicationName);
        this.Groups.Add(mireVanGroup);
      }
      this.RemoveCommandFor(mireVanGroup, (int) MireVanCommandType.OpenParametrageMarketPlace);
      this.RemoveCommandFor(mireVanGroup, (int) MireVanCommandType.OpenCompanyActivation);
      this.RemoveCommandFor(mireVanGroup, (int) MireVanCommandType.OpenLinkup);
      this.RemoveCommandFor(mireVanGroup, (int) MireVanCommandType.OpenSuperviseurEDI);
      this.RemoveCommandFor(mireVanGroup, (int) MireVanCommandType.OpenCentreAideEnLigneCompany);
      this.RemoveCommandFor(mireVanGroup, (int) MireVanCommandType.OpenAutomEvoicingCabinet);
      this.RemoveCommandFor(mireVanGroup, (int) MireVanCommandType.OpenQonto);
      string name;
      MireVanCommand createOrGetCommandFor;
      // The marketplace settings tile needs a connected session and the "GE" key; it is added for
      // both Customer and AccountingFirm.
      if (!CoalaManager.Instance.IsDisconnected() && CoalaManager.Instance.HasKey("GE"))
      {
        name = this.GetMarketplaceSettingsName();
        string marketplaceTips = Constants.ToolTipOpenMarketplaceSettings;
        createOrGetCommandFor = new MireVanCommand((int) MireVanCommandType.OpenParametrageMarketPlace, name, marketplaceTips)
        {
          Tips = marketplaceTips,
          BackColor = App.Instance.MireVanPresenter.MultiApplicationColor,
          Action = () => this.OpenParametrageMarketPlace()
        };
        this.Commands.Add(createOrGetCommandFor);
      }
      // Same connection and key test as above, with the extra rule that the activation tile exists
      // only for Customer, so rebuilding as AccountingFirm leaves it out.
      if (!CoalaManager.Instance.IsDisconnected() && CoalaManager.Instance.HasKey("GE") && customAcc == CustomerOrAccountingFirm.Customer)
      {
        name = Constants.CompanyActivationName;
        string activationTips = Constants.ToolTipOpenCompanyActivation;
        createOrGetCommandFor = new MireVanCommand((int) MireVanCommandType.OpenCompanyActivation, name, activationTips)
        {
          Tips = activationTips,
          BackColor = App.Instance.MireVanPresenter.MultiApplicationColor,
          Action = () => this.OpenCompanyActivation()
        };
        this.Commands.Add(createOrGetCommandFor);
      }
      // The LinkUp tile needs the "LinkUp" application to be bought, plus either the profile value
      // "Administrer LinkUp" equal to 1 for today or the connected user being a firm
      // administrator.
      if (Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("LinkUp") && (Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte()._ProfilUtilisateur().GetValueLongFor_date_("Administrer LinkUp", CoalaDateTime.Aujourdhui()) == 1L || Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte().EstAdministrateurCabinet()))
      {
        string linkUpName = "LinkUp";
        string linkUpTips = "Ouvrir LinkUp";
        createOrGetCommandFor = new MireVanCommand((int) MireVanCommandType.OpenLinkup, linkUpName, linkUpTips)
        {
          Tips = linkUpTips,
          BackColor = App.Instance.MireVanPresenter.MultiApplicationColor,
          Action = () => this.OpenLinkUp()
        };
        this.Commands.Add(createOrGetCommandFor);
      }
      if (this.RightsManagementService.HasEdiOversightRight())
      {
        string ediName = "Superviseur EDI";
        string ediTips = "Ouvrir le superviseur EDI";
        createOrGetCommandFor = new MireVanCommand((int) MireVanCommandType.OpenSuperviseurEDI, ediName, ediTips)
        {
          Tips = ediTips,
          BackColor = App.Instance.MireVanPresenter.MultiApplicationColor,
          Action = () => this.OpenSuperviseurEDI()
        };
        this.Commands.Add(createOrGetCommandFor);
      }
      // The help-centre and company-formalities tiles have no condition and are added on every run
      // of this method.
      string helpName = "Centre d'aide en ligne";
      string helpTips = "Ouvrir le centre d'aide en ligne";
      createOrGetCommandFor = new MireVanCommand((int) MireVanCommandType.OpenCentreAideEnLigneCompany, helpName, helpTips)
      {
        Tips = helpTips,
        BackColor = App.Instance.MireVanPresenter.MultiApplicationColor,
        Action = () => this.OpenCentreAideEnLigne()
      };
      this.Commands.Add(createOrGetCommandFor);
      string formalitiesName = "Formalités de création d'entreprise";
      string formalitiesTips = "Formalités de création d'entreprise";
      createOrGetCommandFor = new MireVanCommand((int) MireVanCommandType.OpenQonto, formalitiesName, formalitiesTips)
      {
        Tips = formalitiesTips,
        BackColor = App.Instance.MireVanPresenter.MultiApplicationColor,
        Action = () => this.OpenQonto()
      };
      this.Commands.Add(createOrGetCommandFor);
      this.RemoveCommandFor(mireVanGroup, (int) MireVanCommandType.OpenAutomEvoicingCabinet);
      // Any right value of 1 or more counts as holding the automatic e-invoicing right; 0 or a
      // negative value does not.
      bool hasEInvoicingRight = Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte().GetDroitComptabiliteAutoFactureElectronique() >= 1L;
      // Only the AccountingFirm build adds this tile. Because customAcc is AccountingFirm inside
      // this block, the flags below always come out as isForCompany false and isForEntity true.
      if (!CoalaManager.Instance.IsDisconnected() && customAcc == CustomerOrAccountingFirm.AccountingFirm && hasEInvoicingRight)
      {
        name = Constants.AutomEvoicingCabinet;
        string eInvoicingTips = Constants.ToolTipAutomEvoicingCabinet;
        createOrGetCommandFor = new MireVanCommand((int) MireVanCommandType.OpenAutomEvoicingCabinet, name, eInvoicingTips)
        {
          Tips = eInvoicingTips,
          BackColor = App.Instance.MireVanPresenter.MultiApplicationColor,
          Action = () => this.OpenAutomEvoicingCabinet(customAcc),
          isForCompany = customAcc == CustomerOrAccountingFirm.Customer,
          isForEntity = customAcc == CustomerOrAccountingFirm.AccountingFirm
        };
        (mireVanGroup.Commands as MireVanCommands).Add(createOrGetCommandFor);
        this.Commands.Add(createOrGetCommandFor);
      }
    }

    /// <summary>
    /// Hands the help-centre address to Process.Start, which passes it to the shell to open.
    /// </summary>
    private void OpenCentreAideEnLigne() => Process.Start("https://help.example/");

    private void OpenQonto() => Process.Start("https://company-formalities.example/");

    /// <summary>
    /// Runs the "etatsContrats" rubric of a new language object of class "SuperviseurEdi" at
    /// today's date with an empty argument stack. OpenSupervisorEdiCompany is the per-company
    /// variant that pushes a SIRET first.
    /// </summary>
    private void OpenSuperviseurEDI()
    {
      ObjetLangageGOO objetLangageGoo = (ObjetLangageGOO) ObjetLangageGOO.objetLangageGOOClass._NewNoReferenceWith_(null);
      objetLangageGoo.Valeurs["classe"] = "SuperviseurEdi";
      objetLangageGoo.ExecuterRubriqueChaineDeNom_au_arguments_types_("etatsContrats", CoalaDateTime.Aujourdhui(), new ValueStack());
    }

    /// <summary>
    /// Marks the collaborator with the given code as firm administrator with both management and
    /// password rights in the contacts service. Any failure, including a lookup that yields nothing
    /// usable, is rethrown as CompanyModelException, which OpenParametrageMarketPlace handles
    /// separately from other errors.
    /// </summary>
    public void UpdateContactCollaboratorAdministratorCabinet(string codeCollaborator)
    {
      try
      {
        ICollaboratorRole collaboratorByCode = this.contactService.GetCollaboratorByCode(codeCollaborator);
        collaboratorByCode.IsCabinetAdministrator = true;
        collaboratorByCode.IsCabinetAdministratorManagementRight = true;
        collaboratorByCode.IsCabinetAdministratorPasswordRight = true;
        this.contactService.UpdateCollaborator(collaboratorByCode);
      }
      catch (Exception ex)
      {
        throw new CompanyModelException("Erreur lors de la mise à jour des données du collaborateur.", ex);
      }
    }

    /// <summary>
    /// Returns exactly what GetAllEntitiesCollaborators returns, with no filtering here;
    /// OpenParametrageMarketPlace lists these people as the firm administrators. Failures are
    /// wrapped in CompanyModelException.
    /// </summary>
    public List<ICollaboratorRole> GetListAdministratorsCabinet()
    {
      try
      {
        return this.contactService.GetAllEntitiesCollaborators();
      }
      catch (Exception ex)
      {
        throw new CompanyModelException("Erreur lors de la récupération de la liste des Administrateurs Cabinet.", ex);
      }
    }

    /// <summary>
    /// Reads the "sGuid" value of the permanent file and parses it. A missing value makes new
    /// Guid(null) throw, and a bad format or a cast failure throws as well; each of these is
    /// swallowed, so the result is Guid.Empty rather than an exception.
    /// </summary>
    private Guid GetContactIdEntity(EntiteDeFacturation entity)
    {
      Guid result = Guid.Empty;
      try
      {
        result = new Guid(((Kernel.Model.Dossier.Dossier) entity).DossierPermanent.Valeurs["sGuid"]?.ToString());
      }
      catch
      {
      }
      return result;
    }

    /// <summary>
    /// Walks every cabinet of the site and keeps only those on which the user holds the accounting
    /// right, copying code, names, SIREN, SIRET and contact id into EInvoicingCompany rows. An
    /// empty list makes OpenAutomEvoicingCabinet stop with a notice.
    /// </summary>
    private List<EInvoicingCompany> GetListCabinets()
    {
      List<EInvoicingCompany> listCabinets = new List<EInvoicingCompany>();
      foreach (EntiteDeFacturation cabinet in (ArrayList) Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().Cabinets)
      {
        string code = ((ObjetGOO) cabinet).GetCode();
        if (this.RightsManagementService.HasAccountingRight(code))
        {
          // The corporate name is read as of today; a null value is kept as null, and any other
          // value is cast to string.
          object corporateName = ((Kernel.Model.Dossier.Dossier) cabinet).DossierPermanent.GetValueIdFor_date_("RaisonSociale", DateHelper.Aujourdhui());
          string nom = ((Kernel.Model.Dossier.Dossier) cabinet).DossierPermanent.Nom;
          string siren = ((Kernel.Model.Dossier.Dossier) cabinet).GetSiren(int.MinValue);
          string siret = ((Kernel.Model.Dossier.Dossier) cabinet).Siret();
          listCabinets.Add(new EInvoicingCompany()
          {
            Code = code,
            Name = nom,
            CorporateName = corporateName == null ? null : (string) corporateName,
            InstitutionId = this.GetContactIdEntity(cabinet),
            Siren = siren,
            Siret = siret
          });
        }
      }
      return listCabinets;
    }

    /// <summary>
    /// Opens the e-invoicing entries form for the cabinets the user may see. If the cabinet list is
    /// empty, a notice is shown and nothing opens. If a window named "EInvoicingEntriesForm" is
    /// already open and not disposed, it is restored after a notice instead of opening a second
    /// one.
    /// </summary>
    private void OpenAutomEvoicingCabinet(CustomerOrAccountingFirm customAcc)
    {
      bool canOpen = true;
      List<EInvoicingCompany> modelEntities = new List<EInvoicingCompany>();
      // Customer and AccountingFirm load cabinets and continue. Any other value ends the method
      // without opening a form.
      switch (customAcc)
      {
        case CustomerOrAccountingFirm.Customer:
        case CustomerOrAccountingFirm.AccountingFirm:
          modelEntities = this.GetListCabinets();
          if (modelEntities.Count == 0)
          {
            canOpen = false;
            CoalaCommonDialog.MessageInfo_(Constants.NotifyNoEntitiesForEInvoicing, null, null);
            break;
          }
          break;
        default:
          canOpen = false;
          break;
      }
      if (!canOpen)
        return;
      // A window with this name that has already been disposed is treated like no window, so a new
      // form is created.
      IWindow window = WManager.Default.Windows.FirstOrDefault<IWindow>(w => w.GetName() == "EInvoicingEntriesForm");
      if (window != null && !window.IsDisposed)
      {
        CoalaCommonDialog.MessageInfo_(Constants.EInvoicingAppAlredyOpen, null, null);
        window.Restore();
      }
      else
        new EInvoicingEntriesForm(modelEntities, customAcc).Open();
    }

    /// <summary>
    /// Reuses the "CompaActForm" window when one is open and not disposed: a minimized window is
    /// shown, focused and set back to Normal, any other is brought to front. Otherwise a new form
    /// is opened on the Mongo data source. Any exception is rethrown as CompanyModelException.
    /// </summary>
    private void OpenCompanyActivation()
    {
      try
      {
        IWindow window = WManager.Default.Windows.FirstOrDefault<IWindow>(w => w.GetName() == "CompaActForm");
        if (window != null && !window.IsDisposed)
        {
          if (((Form) (CompaActForm) window).WindowState == FormWindowState.Minimized)
          {
            ((Control) (CompaniesForm) window).Show();
            ((Control) (CompaniesForm) window).Focus();
            ((Form) (CompaniesForm) window).WindowState = FormWindowState.Normal;
          }
          else
            window.BringToFront();
        }
        else
          new CompaActForm(CompaniesDataSource.Mongo).Open();
      }
      catch (Exception ex)
      {
        throw new CompanyModelException(Constants.ErrorActivationAppMultiDossiers, ex);
      }
    }

    /// <summary>
    /// Entry point of the marketplace settings tile. When the cloud connector service is disabled,
    /// the "ExportInfosAdministrateurs" rubric runs first. Administrators go straight to the
    /// settings; other users see the list of firm administrators, or, if there are none and they
    /// have a manager profile, are offered to become administrator. CompanyModelException goes to
    /// ActivationApplicationLib's handler; any other exception is reported and shown in an
    /// ExceptionBox.
    /// </summary>
    private void OpenParametrageMarketPlace()
    {
      try
      {
        if (!Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().CloudConnectorService.ServiceEnabled)
        {
          ObjetLangageGOO objetLangageGoo = (ObjetLangageGOO) ObjetLangageGOO.objetLangageGOOClass._NewNoReferenceWith_(null);
          objetLangageGoo.Valeurs["classe"] = "MaintenanceContacts";
          ((ObjetGOO) objetLangageGoo).ExecuterRubriqueObjetDeNom_au_arguments_types_("ExportInfosAdministrateurs", CoalaDateTime.Aujourdhui(), new ValueStack());
        }
        if (CoalaManager.Instance.CurrentUserIsAdministrator())
        {
          this.OpenCloudConnectorSettingsForm();
        }
        else
        {
          List<ICollaboratorRole> administratorsCabinet = this.GetListAdministratorsCabinet();
          if (administratorsCabinet != null && administratorsCabinet.Count<ICollaboratorRole>() > 0)
          {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Constants.CompanyModelAnyCabinetAdministrator).AppendLine();
            // Each person adds one tab-indented "First Last" line ending in "\n". A collaborator
            // with no person data still adds a line, holding only the tab and the space.
            administratorsCabinet.ForEach(x => sb.Append("\t" + x.CollaboratorPerson?.FirstName + " " + x.CollaboratorPerson?.LastName + "\n"));
            CoalaCommonDialog.MessageExclam_(sb.ToString() ?? "", null, null);
          }
          else if (CoalaManager.Instance.CurrentUserHasManagerProfil())
          {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(Constants.CompanyModelCollaboratorConnectedProfilManager);
            // The question defaults to No; answering No returns without changing any rights.
            if (!CoalaCommonDialog.ChoiceYesNo_(stringBuilder.ToString() ?? "", "Administrateur Cabinet", false))
              return;
            // Self-promotion sets the three administrator flags on the connected collaborator,
            // saves them (Touch, Commit, then a database Commit), mirrors them into the contacts
            // service using the collaborator's "nom" value as its code, and only then opens the
            // settings. If the contacts update throws, the local flags are already committed and
            // the CompanyModelException goes to the catch below.
            Kernel.Model.Site.Collaborateur site = Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte();
            site.Valeurs["administrateurCabinet"] = 1;
            site.Valeurs["droitGestionMotDePasse"] = 1;
            site.Valeurs["droitGestionAdministrateurs"] = 1;
            site.Touch();
            site.Commit();
            Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().Database.Commit();
            this.UpdateContactCollaboratorAdministratorCabinet(site.Valeurs["nom"].ToString());
            this.OpenCloudConnectorSettingsForm();
          }
          else
          {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(Constants.CompanyModelNoManagerProfil);
            CoalaCommonDialog.MessageExclam_(stringBuilder.ToString() ?? "", null, null);
          }
        }
      }
      catch (CompanyModelException ex)
      {
        new ActivationApplicationLib().HandleCompanyModelException(ex);
      }
      catch (Exception ex)
      {
        Kernel.Core.Common.ErrorHelper.SignalerException(ex, true);
        ExceptionBox exceptionBox = new ExceptionBox(ex);
        exceptionBox.ShowDialog();
      }
    }

    /// <summary>
    /// With the cloud connector service enabled the settings open at once. Otherwise they open only
    /// when CheckHavingDuplicatedContacts returns false, that is, when no duplicate collaborators
    /// remain.
    /// </summary>
    private void OpenCloudConnectorSettingsForm()
    {
      bool canOpen = false;
      if (Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().CloudConnectorService.ServiceEnabled)
        canOpen = true;
      else if (!this.CheckHavingDuplicatedContacts())
        canOpen = true;
      if (!canOpen)
        return;
      new ActivationApplicationLib().OpenCloudConnectorWindows(default(EnumActivationApplication), (IWin32Window) App.Instance.MainForm, false);
    }

    private void OpenParameter()
    {
      ParametersForm parametersForm = new ParametersForm();
      parametersForm.Icon = App.GetIcon();
      parametersForm.ShowDialog();
    }

    /// <summary>
    /// Returns true when duplicates still block activation. Answering No returns true without
    /// repairing anything. Answering Yes deletes the duplicated collaborators and returns the
    /// result of a fresh check for duplicated persons, so the caller proceeds only if the repair
    /// left none.
    /// </summary>
    private bool StartContactsCheckWizard()
    {
      if (!CoalaCommonDialog.ChoiceYesNo_("Des doublons de contacts de type collaborateurs ont été détectés.\n\nCes doublons doivent être traités avant l'activation de la MarketPlace.\n\nSouhaitez-vous réparer ces doublons maintenant ?", "Confirmation", true))
        return true;
      ContactsMaintenanceReport report = new ContactsMaintenanceReport();
      Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().ContactsService.DeleteDuplicatedCollaborators((IContactsMaintenanceReport) report);
      return Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().ContactsService.HaveDuplicatedPersonsCollaborator((IContactsMaintenanceReport) new ContactsMaintenanceReport());
    }

    /// <summary>
    /// Shows a modal wait window, starts MongoDbService.DumpAsync without awaiting it, and checks
    /// the firm's collaborators for duplicates, keeping only Item1 of the result; passing null then
    /// closes the wait window. No duplicates returns false at once; otherwise the repair wizard
    /// decides the result.
    /// </summary>
    private bool CheckHavingDuplicatedContacts()
    {
      WaitWindow.DialogModal("Vérifications des contacts en cours...");
      this.MongoDbService.DumpAsync();
      Dictionary<string, List<string>> entitiesCollaborators = CoalaManager.Instance.GetEntitiesCollaborators();
      bool hasDuplicates = Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().ContactsService.HaveDuplicatedContacts(entitiesCollaborators).Item1;
      WaitWindow.DialogModal(null);
      if (!hasDuplicates)
        return false;
      return this.StartContactsCheckWizard();
    }

    private void OpenUrl(string url) => Process.Start(url);

    /// <summary>
    /// Asks LinkUpManager for the accountant portal address; a null or empty address shows an
    /// error, and any other value is passed to OpenUrl.
    /// </summary>
    public void OpenLinkUp()
    {
      string portalUrlAsync = LinkUpManager.Instance.GetAccountantPortalUrl();
      if (string.IsNullOrEmpty(portalUrlAsync))
      {
        CoalaCommonDialog.MessageStop_("Erreur : URL Sage LinkUp Experts inexistante.", "Erreur", null);
      }
      else
      {
        this.OpenUrl(portalUrlAsync);
      }
    }

    /// <summary>
    /// Returns true only when a GED form for the current company exists and is visible. A form that
    /// exists but is hidden is disposed and every entry for that code is removed, so the caller
    /// builds a new one.
    /// </summary>
    private bool GedAlreadyOpen(bool isCompany)
    {
      Company currentcomp = this.GetCurrentCompanyOrEntity(isCompany);
      if (!this.gedsOpen.Exists(ged => ged.CompanyCode == currentcomp.Code))
        return false;
      if (this.gedsOpen[this.gedsOpen.FindIndex(ged => ged.CompanyCode == currentcomp.Code)].Visible)
        return true;
      this.gedsOpen[this.gedsOpen.FindIndex(ged => ged.CompanyCode == currentcomp.Code)].Dispose();
      this.gedsOpen.RemoveAll(ged => ged.CompanyCode == currentcomp.Code);
      return false;
    }

    /// <summary>
    /// Builds the accounting context menu: a disabled title, then one item per fiscal year in the
    /// reverse of the order GetAccountingPeriods returns, then "Ouvrir" and "Créer". Periods are
    /// listed only when an accounting is present and the user holds the accounting right for the
    /// code. Each period item carries a TagComptabilite with the period start, which
    /// OpenAccounting(object, EventArgs) uses to open the accounting at that date.
    /// </summary>
    private ContextMenuStrip GetAccountingContextMenu(string codeDossier, bool isCompany)
    {
      bool op = false;
      long comptabilite = 0;
      int periodCount = 0;
      Kernel.Model.Dossier.Dossier dossier = Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
      if (dossier != null)
      {
        op = dossier.ComptabiliteExistante();
        comptabilite = dossier.GetComptabilitePresente();
      }
      WContextMenu wcontextMenu = new WContextMenu();
      wcontextMenu.AddMenuItem("Comptabilité : Exercices").Enabled = false;
      wcontextMenu.AddSeparator();
      bool f = this.RightsManagementService.HasAccountingRight(codeDossier);
      if (comptabilite != 0L & f)
      {
        List<DateTime[]> accountingPeriods = this.AccountingService.GetAccountingPeriods(codeDossier);
        DateTime? closingDate = this.AccountingService.GetClosingDate(codeDossier);
        accountingPeriods.Reverse();
        foreach (DateTime[] dateTimeArray in accountingPeriods)
        {
          DateTime dte1 = dateTimeArray[0];
          DateTime dte2 = dateTimeArray[1];
          // For a period from January 2023 to December 2023 the label is "01/2023 à 12/2023...".
          string text = string.Format("{0}/{1} à {2}/{3}...", dte1.Month.ToString("00"), dte1.Year.ToString(), dte2.Month.ToString("00"), dte2.Year.ToString());
          // The lock is read on the period's own cluster: for the same period the path is the file
          // folder followed by "\compta\01231223\compta", using two-digit months and two-digit
          // years.
          string path = dossier.Repertoire + "\\compta\\" + string.Format("{0}{1}{2}{3}\\compta", dte1.Month.ToString("00"), dte1.Year.ToString().Substring(2, 2), dte2.Month.ToString("00"), dte2.Year.ToString().Substring(2, 2));
          Image image = this.GetLockImage(this.LockerService.GetClusterLock(path));
          // A closing date on or after the period end overrides the lock image with the padlock,
          // so a fully closed year always shows the padlock whatever its lock state.
          if (closingDate.HasValue)
          {
            if (closingDate >= dte2)
              image = EditeurGOO.editeurGOOClass._ImageDeNom_("cadena.png", new int?(), new Color?());
          }
          ToolStripItem toolStripItem = wcontextMenu.AddMenuItem(image, text);
          toolStripItem.Click += new EventHandler(this.OpenAccounting);
          toolStripItem.Tag = new TagComptabilite(dte1, isCompany);
          ++periodCount;
        }
        if (accountingPeriods.Count > 0)
          wcontextMenu.AddSeparator();
      }
      ToolStripItem openItem = wcontextMenu.AddMenuItem("Ouvrir");
      openItem.Click += new EventHandler(this.OpenAccounting);
      // "Ouvrir" carries the current time, so it opens the accounting at today's date; it is
      // enabled only when an accounting is present and the user holds the right.
      openItem.Tag = new TagComptabilite(DateTime.Now, isCompany);
      openItem.Enabled = comptabilite > 0L & f;
      ToolStripItem createItem = wcontextMenu.AddMenuItem("Créer");
      createItem.Click += new EventHandler(this.CreateAccounting);
      createItem.Tag = new TagComptabilite(DateTime.Now, isCompany);
      // "Créer" is enabled only when no accounting exists, the user holds the right, no period was
      // listed, and the main "\compta\compta" cluster is in the "libre" state.
      createItem.Enabled = !op && comptabilite == 0L && f && periodCount == 0 && DataBaseEs.dataBaseEsClass._LaDataBase().EtatCluster_(dossier.Repertoire + "\\compta\\compta") == "libre";
      return wcontextMenu;
    }

    /// <summary>
    /// No lock, or a lock of type Undefined, gives no image. Otherwise "vert.png" is used when the
    /// lock belongs to the connected collaborator, compared by name, and "rouge.png" when it
    /// belongs to someone else.
    /// </summary>
    private Image GetLockImage(Lock l)
    {
      if (l == null || l.Type == LockTypes.Undefined)
        return null;
      string nom = ((ObjetGOO) Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte()).Nom;
      return EditeurGOO.editeurGOOClass._ImageDeNom_(!(l.CollaboratorCode == nom) ? "rouge.png" : "vert.png", new int?(), new Color?());
    }

    /// <summary>
    /// Builds the revision menu with one submenu per fiscal year. Each submenu lists that year's
    /// existing revisions (the most recent first, each flagged when the year is closed at that
    /// date), then "Ouvrir", "Créer" and "Supprimer". Items carry a TagRevision that the
    /// ouvrirRevision, creerRevision and supprimerRevision handlers read.
    /// </summary>
    private WContextMenu GetMenuRevision(string codeDossier, bool isCompany)
    {
      DateTime latestDate = DateTime.MinValue;
      WContextMenu wcontextMenu = new WContextMenu();
      wcontextMenu.AddMenuItem("Révision : Exercices").Enabled = false;
      wcontextMenu.AddSeparator();
      foreach (DateTime[] datesForRevision in this.GetDatesForRevision(codeDossier))
      {
        DateTime dte1 = datesForRevision[0];
        DateTime dte2 = datesForRevision[1];
        string text = string.Format("{0}/{1} à {2}/{3}", dte1.Month.ToString("00"), dte1.Year.ToString(), dte2.Month.ToString("00"), dte2.Year.ToString());
        WMenuBarItem periodItem = wcontextMenu.AddMenuItem(text);
        periodItem.Tag = new TagRevision(dte1, isCompany);
        List<DateTime> revisionDatesForPeriod = this.AccountingService.GetRevisionDatesForPeriod(codeDossier, datesForRevision);
        if (revisionDatesForPeriod.Count > 0)
        {
          revisionDatesForPeriod.Reverse();
          foreach (DateTime dates in revisionDatesForPeriod)
          {
            bool state = !this.AccountingService.IsAccountingClosedAtDate(codeDossier, dates);
            string str = state ? "" : "(exercice clôturé définitivement)";
            // The closed suffix is appended after the dots with no space: a revision dated 31
            // December 2023 in a closed year reads "au 31/12/2023...(exercice clôturé
            // définitivement)".
            string dateLabel = string.Format("au {0}/{1}/{2}..." + str, dates.Day.ToString("00"), dates.Month.ToString("00"), dates.Year.ToString());
            ToolStripItem toolStripItem = periodItem.AddMenuItem(dateLabel);
            toolStripItem.Click += new EventHandler(this.ouvrirRevision_OnClick);
            toolStripItem.Tag = new TagRevision(dates, isCompany);
            if (latestDate < dates)
              latestDate = dates;
          }
          periodItem.AddSeparator();
        }
        ToolStripItem openItem = periodItem.AddMenuItem("Ouvrir la révision ...");
        openItem.Click += new EventHandler(this.ouvrirRevision_OnClick);
        openItem.Tag = new TagRevision(datesForRevision[1], isCompany);
        // The year counts as open when the accounting is not closed at the period end date.
        bool isPeriodOpen = !this.AccountingService.IsAccountingClosedAtDate(codeDossier, datesForRevision[1]);
        WMenuBarItem createItem = periodItem.AddMenuItem("Créer une nouvelle révision...");
        createItem.Click += new EventHandler(this.creerRevision_OnClick);
        createItem.Tag = new TagRevision(datesForRevision[1], isCompany);
        Kernel.Model.Dossier.Dossier tag = this.GetCurrentCompanyOrEntity(isCompany).Tag as Kernel.Model.Dossier.Dossier;
        // "Créer" depends only on whether the file's "\revision" cluster is free according to
        // LockerService, not on whether the year is closed.
        createItem.Enabled = this.LockerService.IsFreeCluster(tag.Repertoire + "\\revision");
        periodItem.AddMenuItem(createItem);
        WMenuBarItem deleteItem = periodItem.AddMenuItem("Supprimer une révision existante...");
        deleteItem.Click += new EventHandler(this.supprimerRevision_OnClick);
        deleteItem.Tag = new TagRevision(datesForRevision[1], isCompany);
        // Deleting, and through the next line opening, requires at least one existing revision in
        // the year and the year still being open at its end date.
        deleteItem.Enabled = revisionDatesForPeriod.Count > 0 & isPeriodOpen;
        openItem.Enabled = deleteItem.Enabled;
        periodItem.AddMenuItem(deleteItem);
      }
      return wcontextMenu;
    }

    /// <summary>
    /// Returns the accounting periods in the reverse of the order the service gives them, so the
    /// revision menu lists years in the same order as the accounting menu.
    /// </summary>
    private List<DateTime[]> GetDatesForRevision(string codeDossier)
    {
      List<DateTime[]> accountingPeriods = this.AccountingService.GetAccountingPeriods(codeDossier);
      accountingPeriods.Reverse();
      return accountingPeriods;
    }

    /// <summary>
    /// Resolves the current company or entity for the given kind and runs the action on it.
    /// </summary>
    private void ActionSurLaRevision(
      CompanyModel.ActionType action,
      ExerciceComptable exercice,
      int date,
      bool isCompany)
    {
      Company companyOrEntity = this.GetCurrentCompanyOrEntity(isCompany);
      this.ActionSurLaRevision(action, exercice, date, companyOrEntity);
      this.GetMenuRevision(companyOrEntity.Code, isCompany);
    }

    /// <summary>
    /// Logs who opens which file when a collaborator is connected, closes any global message
    /// window, then runs the action. Open and Create call VueRevisionOpener.Open while a background
    /// DoEventsLoop thread keeps messages pumped; the thread is aborted afterwards, pending
    /// messages are processed, and the revision view is brought on top. Create passes 0 as the
    /// date, while Open passes the Coala date taken from the clicked item; Delete calls
    /// VueRevisionOpener.Delete directly.
    /// </summary>
    private void ActionSurLaRevision(
      CompanyModel.ActionType action,
      ExerciceComptable exercice,
      int date,
      Company company)
    {
      Kernel.Model.Site.Collaborateur site = Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte();
      if (site != null)
        Kernel.Core.Common.ErrorHelper.LogInformation(string.Format("Opening revision for {0} by {1}", company.Code, ((ObjetGOO) site).Nom), "Quaretec.ActionSurLaRevision( " + action.ToString() + " , " + (exercice == null ? null : exercice.ToString()) + " , " + date.ToString() + " )");
      if (EditeurGlobalContext.FenetreMessage != null)
      {
        EditeurGlobalContext.FenetreMessage.CloseEditor();
        EditeurGlobalContext.FenetreMessage = null;
      }
      switch (action)
      {
        case CompanyModel.ActionType.Create:
          Thread thread1 = new Thread(new ThreadStart(this.DoEventsLoop))
          {
            IsBackground = true,
            Priority = ThreadPriority.Highest
          };
          thread1.Start();
          Revision.VueRevisionOpener.Open(exercice, 0);
          thread1.Abort();
          Application.DoEvents();
          Revision.VueRevisionOpener.OnTop();
          break;
        case CompanyModel.ActionType.Delete:
          Revision.VueRevisionOpener.Delete(exercice, 0);
          break;
        case CompanyModel.ActionType.Open:
          Thread thread2 = new Thread(new ThreadStart(this.DoEventsLoop))
          {
            IsBackground = true,
            Priority = ThreadPriority.Highest
          };
          thread2.Start();
          Revision.VueRevisionOpener.Open(exercice, date);
          thread2.Abort();
          Application.DoEvents();
          Revision.VueRevisionOpener.OnTop();
          break;
      }
    }

    /// <summary>
    /// Open sets the mire entry point as the launching editor, opens the accounting at the given
    /// Coala date, and then activates the company's windows whose root is an
    /// "EditeurExerciceComptable" editor whose current fiscal year belongs to this file's
    /// accounting. Create delegates to Company.OpenAccounting. Delete is not handled here.
    /// </summary>
    private void ActionSurLaComptabilite(
      CompanyModel.ActionType action,
      Kernel.Model.Dossier.Dossier dossierCoala,
      int date,
      bool isCompany)
    {
      Company company = this.GetCurrentCompanyOrEntity(isCompany);
      if (EditeurGlobalContext.FenetreMessage != null)
      {
        EditeurGlobalContext.FenetreMessage.CloseEditor();
        EditeurGlobalContext.FenetreMessage = null;
      }
      switch (action)
      {
        case CompanyModel.ActionType.Open:
          EditeurGlobalContext.EditeurDeLancement = App.LePointEntreeCabinetMireVan;
          Legacy.Shell.OuvrirLaComptabilite(dossierCoala, date);
          Func<object, bool> predicate = root =>
          {
            if (root is ObjetLangageGOO objetLangageGoo && objetLangageGoo.Valeurs["classe"] as string == "EditeurExerciceComptable")
            {
              ExerciceComptable exercice = objetLangageGoo.Valeurs["exoCourant"] as ExerciceComptable;
              if (exercice != null && exercice.Comptabilite() == dossierCoala.Comptabilite)
                return true;
            }
            return false;
          };
          company.ActivateWindows(predicate);
          break;
        case CompanyModel.ActionType.Create:
          company.OpenAccounting();
          break;
      }
      this.GetAccountingContextMenu(company.Code, isCompany);
    }

    /// <summary>
    /// Reuses an open, undisposed "CompaniesForm" window, restoring it when minimized. Otherwise a
    /// new form is opened on the Sos source, or on the Sql source when an SQL server name is
    /// configured and the database is not local.
    /// </summary>
    private void OpenCompaniesForm()
    {
      CompaniesForm window = (CompaniesForm) WManager.Default.Windows.FirstOrDefault<IWindow>(w => w.GetName() == "CompaniesForm");
      if (window != null && !window.IsDisposed)
      {
        if (window.WindowState == FormWindowState.Minimized)
        {
          window.Show();
          window.Focus();
          window.WindowState = FormWindowState.Normal;
        }
        else
          window.BringToFront();
      }
      else
      {
        CompaniesDataSource dataSource = CompaniesDataSource.Sos;
        if (!string.IsNullOrEmpty(ConfigurerCoala.configurerCoalaClass.SqlServerConfig?.Server) && !DataBaseEs.dataBaseEsClass._LaDataBase().IsLocal)
          dataSource = CompaniesDataSource.Sql;
        new CompaniesForm(dataSource).Open();
      }
    }

    /// <summary>
    /// Lists the connected collaborator's files by key, lets the user pick one, and maps the chosen
    /// key back to its code by position, so with duplicate keys the first match wins. An already
    /// opened company is reused; otherwise a Company is built from the Dossier. A missing Dossier
    /// or a missing folder on disk shows FolderNotFound and stops before anything is opened.
    /// </summary>
    public void OpenCompanyDialog()
    {
      List<CoalaAssociation> associations = Enumerable.Cast<CoalaAssociation>((IEnumerable) Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte().DossiersSansChargement()).ToList<CoalaAssociation>();
      List<string> keys = associations.Select<CoalaAssociation, string>(a => a.Key).ToList<string>();
      List<string> codes = associations.Select<CoalaAssociation, string>(a => a.Value as string).ToList<string>();
      string r = (string) EditeurDeListeFiltree.editeurDeListeFiltreeClass._List_title_from_(new CoalaCollection((ICollection) keys), "Dossiers :", (Editor) PointEntreeCabinetInstance.LePointEntreeCabinet);
      if (string.IsNullOrEmpty(r))
        return;
      string code = codes[keys.IndexOf(r)];
      Company company = this.OpenedCompanies.Find(c => c != null && c.Code == code);
      if (company == null)
      {
        using (MutexHelper.MutexReleaser mutexReleaser = MutexHelper.LockExt(() => new { Name = "OpenCompanyDialog" }))
        {
          Kernel.Model.Dossier.Dossier dossier = Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(code);
          if (dossier == null || !Directory.Exists(((ObjetGOO) dossier).Repertoire))
          {
            CoalaCommonDialog.MessageStop_(Properties.Resources.FolderNotFound, "Erreur", null);
            return;
          }
          // GroupCode and GroupName stay null when the file has no group, because of the
          // null-conditional reads on dossier.Groupe.
          company = dossier == null ? new Company() { Code = code, Name = code } : new Company()
          {
            Code = ((ObjetGOO) dossier).Code,
            Name = dossier.NomDossier(),
            GroupCode = (string) ((ObjetGOO) dossier.Groupe)?.Code,
            GroupName = (string) ((ObjetGOO) dossier.Groupe)?.Nom,
            Tag = dossier
          };
        }
      }
      this.OpenCompany(company, true);
    }

    /// <summary>
    /// Renvoi la société si elle est déjà ouverte sinon null
    /// </summary>
    public Company GetCompanyIfOpen(string code) => this.OpenedCompanies.SingleOrDefault<Company>(x => x?.Code == code);

    /// <summary>
    /// Makes the given company current and rebuilds everything that depends on it. A refused or
    /// failed SFA access check turns company into null, so the rest of the method runs as if no
    /// company were selected: the current one is cleared, the entry editor object is reset, the
    /// tiles are rebuilt empty, and the header text is emptied. Any exception is shown in an
    /// ExceptionBox rather than thrown.
    /// </summary>
    public void OpenCompany(Company company, bool isCompany)
    {
      try
      {
        Guid sfaClientId;
        if (company != null & isCompany && Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaFolder(company.Code, out sfaClientId))
        {
          try
          {
            if (!Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().SfaService.GetUserHasAccessToClientAsync(sfaClientId).GetAwaiter().GetResult())
              company = null;
          }
          catch (Exception)
          {
            CoalaCommonDialog.MessageStop_("Une erreur est survenue à l'ouverture du dossier.", null, null);
            company = null;
          }
        }
        this.SetCurrentCompanyOrEntity(company, isCompany);
        // A Company built elsewhere may come without its Dossier, so it is looked up by code here;
        // a code with no file leaves Tag null, which skips the editor and SFA steps below.
        if (company != null && company.Tag == null)
        {
          Kernel.Model.Dossier.Dossier dossier = Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(company.Code);
          company.Tag = dossier;
        }
        // && binds tighter than ||: the entry editor is pointed at the file when it is opened as a
        // company, or when the Company itself is flagged as an entity; both require a Tag.
        if (isCompany && company != null && company.Tag != null || company != null && company.Tag != null && company.isEntity)
        {
          ((EditeurGOO) App.LePointEntreeCabinetMireVan).ObjetCourant = (ObjetLangageGOO) (company.Tag as Kernel.Model.Dossier.Dossier);
          Kernel.Model.Dossier.Dossier tag = company.Tag as Kernel.Model.Dossier.Dossier;
          App.LePointEntreeCabinetMireVan.SetCurrentNode(NoeudArbre.noeudArbreClass._Nom_nomCluster_objet_(company.Tag.ToString(), ((ObjectEs) tag).ClusterName(), ((ObjectEs) tag).AsReference()));
        }
        else
          ((EditeurGOO) App.LePointEntreeCabinetMireVan).ObjetCourant = null;
        // Only companies reach SFA sync. An existing SFA folder is synced inbound only when its
        // permanent file is not locked, and a company with no SFA folder gets one created.
        if (company != null && company.Tag != null & isCompany)
        {
          Guid erpClientId;
          if (Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaFolder(company.Code, out erpClientId))
          {
            if (!(company.Tag as Kernel.Model.Dossier.Dossier).DossierPermanent.EstLocke())
              Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().SfaService.InboundSyncSfaFolder(erpClientId);
          }
          else
            Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().SfaService.CreateSfaFolder(company.Code);
        }
        this.RefreshModelFor(company, isCompany);
        if (company != null)
        {
          Kernel.Model.Dossier.Dossier dos = Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(company.Code);
          if (dos != null)
          {
            // The header reads "Name (Code) Siret", for example "Alpha (A01) " followed by the
            // SIRET value stored for today.
            string info = string.Format("{0} ({1}) {2}", dos.NomDossier(), ((ObjetGOO) dos).Code, ((ObjetGOO) dos).GetValueIdFor_date_("Siret", CoalaDateTime.Aujourdhui()));
            ((EditeurGOO) App.LePointEntreeCabinetMireVan)?.SetInfos_(info);
            NotesService.GetNotes(dos, false);
            Func<object, bool> predicate = r =>
            {
              NotesDossier notesDossier = r as NotesDossier;
              return notesDossier != null && notesDossier.Dossier.Code == dos.Code;
            };
            // If a notes editor for this file is already open, it is remembered so that
            // CloseApplicationsFor can close it with the company.
            EditeurGOO editeurGoo = EditeurGOO.editeurGOOClass.ChercherEditeur(predicate);
            if (editeurGoo != null)
              this.notesEditor = editeurGoo;
          }
        }
        else
          ((EditeurGOO) App.LePointEntreeCabinetMireVan)?.SetInfos_(string.Empty);
      }
      catch (Exception ex)
      {
        new ExceptionBox(ex).ShowDialog();
      }
    }

    /// <summary>
    /// Rebuilds the tiles and then raises the model's Changed event so the view redraws them.
    /// </summary>
    public void RefreshCommands(Company company, bool isCompany)
    {
      this.RefreshCommandsCore(company, isCompany);
      this.OnChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Clears every per-company tile id from the per-company group, including the ten marketplace
    /// slots and their custom images, and then, when company is set, adds back the tiles the user's
    /// rights allow. Rights and some Has* flags are read from the current company or entity while
    /// others are read from company, so callers set the current one first, as OpenCompany does.
    /// Locked and free variants use separate ids, and the id picked decides which one is shown.
    /// </summary>
    private void RefreshCommandsCore(Company company, bool isCompany)
    {
      Company companyOrEntity = this.GetCurrentCompanyOrEntity(isCompany);
      MireVanCommands commands = this.Model.Commands as MireVanCommands;
      this.Model.Groups.Item(1);
      MireVanGroup group = this.Model.Groups.Item(2) as MireVanGroup;
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenCompanyCard);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenAccounts);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenImmobilization);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenPay);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenRevision);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenAnalytic);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenCompanyCardLocked);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenAccountsLocked);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenImmobilizationLocked);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenPayLocked);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenRevisionLocked);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenAnalyticLocked);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenGed);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenContacts);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenContactsLocked);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenBudgetsDesTemps);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenBudgetsDesTempsLocked);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenConseils);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenConseilsLocked);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenLinkUpExpertDossier);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenSuperviseurEDICompany);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenReminder);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenMarketPlace);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenFinancialOutStanding);
      this.RemoveCommandFor(group, (int) MireVanCommandType.OpenCompanySfa);
      // Slots OpenMarketPlaceApplication to OpenMarketPlaceApplication + 9 are removed and their
      // custom tile images reset, so a previous company's partner logos never carry over.
      for (int index = 0; index < 10; ++index)
      {
        this.RemoveCommandFor(group, (int) MireVanCommandType.OpenMarketPlaceApplication + index);
        CustomTiles.SetCustomTile(MireVanCommandType.OpenMarketPlaceApplication + index, (string) null);
      }
      if (!isCompany)
      {
        this.RemoveCommandFor(group, (int) MireVanCommandType.OpenFactEntity);
        this.RemoveCommandFor(group, (int) MireVanCommandType.OpenFactEntityLocked);
      }
      if (company != null)
      {
        Kernel.Model.Dossier.Dossier dossier = company.Tag as Kernel.Model.Dossier.Dossier;
        // Prospect files (isProspect) get no accounting, analytics, fixed-asset, payroll, revision,
        // time-budget, advice or financial-outstanding tiles.
        bool isProspect = dossier.EstProspect();
        // A company is added to OpenedCompanies once per code; null slots left by closed companies
        // are skipped by the lookup.
        if (!this.OpenedCompanies.Exists(c => c != null && c.Code == company.Code))
          this.OpenedCompanies.Add(company);
        MireVanCompany mireVanCompany = this.GetOrCreateCompany(company.Code, company.Name);
        mireVanCompany.Action = () => this.OpenCompany(company, isCompany);
        this.SetCompanyIsOpen(mireVanCompany);
        // For a file named "Alpha" with code "A01" the close tile reads "Fermer Alpha(A01)".
        string closeText = "Fermer " + dossier.NomDossier() + "(" + ((ObjetGOO) dossier).Code + ")";
        MireVanCommand closeCommand = this.GetOrCreateCommandFor(null, (int) MireVanCommandType.CloseCompany, closeText);
        closeCommand.Tips = closeText;
        closeCommand.Name = closeText;
        closeCommand.BackColor = App.Instance.MireVanPresenter.CloseCompanyColor;
        closeCommand.Action = () => this.CloseCompany(isCompany);
        closeCommand.isForCompany = isCompany;
        closeCommand.isForEntity = !isCompany;
        commands.Add(closeCommand);
        // The permanent file and contacts tiles share this right and the permanent file's lock, so
        // both show the same locker.
        if (this.RightsManagementService.HasCompanyManagementRight(companyOrEntity.Code))
        {
          bool isPermanentLocked = ((ObjetGOO) dossier.DossierPermanent).EstLocke();
          string locker = "";
          // The locker name decides the wording: a locker containing "_loc", such as "X_loc",
          // gives "Dossier permanent extrait par X_loc"; any other gives "pris par".
          if (isPermanentLocked)
            locker = ((ObjectEs) Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite()).Database.LockerOfClusterOuPath_(((ObjectEs) dossier.DossierPermanent).Cluster);
          string cardText = "Dossier permanent";
          if (isPermanentLocked)
            cardText += (locker.Contains("_loc") ? " extrait par " : " pris par ") + locker;
          MireVanCommand cardCommand = this.GetOrCreateCommandFor(group, isPermanentLocked ? (int) MireVanCommandType.OpenCompanyCardLocked : (int) MireVanCommandType.OpenCompanyCard, cardText);
          cardCommand.BackColor = dossier.DossierPermanent != null ? App.Instance.MireVanPresenter.CompanyApplicationColor : App.Instance.MireVanPresenter.CompanyApplicationCreationColor;
          cardCommand.Action = () => this.OpenCompanyCard(company);
          cardCommand.Tips = cardText;
          cardCommand.isForCompany = isCompany;
          cardCommand.isForEntity = !isCompany;
          string contactsText = "Contacts";
          if (isPermanentLocked)
            contactsText += (locker.Contains("_loc") ? " extraits par " : " pris par ") + locker;
          MireVanCommand contactsCommand = this.GetOrCreateCommandFor(group, isPermanentLocked ? (int) MireVanCommandType.OpenContactsLocked : (int) MireVanCommandType.OpenContacts, contactsText);
          contactsCommand.BackColor = dossier.DossierPermanent != null ? App.Instance.MireVanPresenter.CompanyApplicationColor : App.Instance.MireVanPresenter.CompanyApplicationCreationColor;
          contactsCommand.Action = () => this.OpenContacts(company);
          contactsCommand.Tips = contactsText;
          contactsCommand.isForCompany = isCompany;
          contactsCommand.isForEntity = !isCompany;
        }
        bool isLocked = false;
        // Without an accounting the tile reads "Création de la Comptabilité" and is never shown as
        // locked; the lock is only checked once an accounting exists.
        if (this.RightsManagementService.HasAccountingRight(companyOrEntity.Code) && !isProspect)
        {
          string text = "Création de la Comptabilité";
          if (company.HasAccounting)
          {
            isLocked = ((ObjetGOO) dossier.Comptabilite).EstLocke();
            string locker = "";
            if (isLocked)
              locker = ((ObjectEs) Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite()).Database.LockerOfClusterOuPath_(((ObjectEs) dossier.Comptabilite).Cluster);
            text = "Comptabilité";
            if (isLocked)
              text += (locker.Contains("_loc") ? " extraite par " : " prise par ") + locker;
          }
          MireVanCommand commandFor = this.GetOrCreateCommandFor(group, isLocked ? (int) MireVanCommandType.OpenAccountsLocked : (int) MireVanCommandType.OpenAccounts, text);
          commandFor.BackColor = company.HasAccounting ? App.Instance.MireVanPresenter.CompanyApplicationColor : App.Instance.MireVanPresenter.CompanyApplicationCreationColor;
          commandFor.Action = () => this.OpenAccounting(company);
          // A right-click on the accounting tile goes through OpenAccountingPeriod and
          // ComptabiliteCalled, which raises sendComptabiliteMenus with the period menu.
          commandFor.OpenContextMenuAction = (x, y) => this.OpenAccountingPeriod(company, x, y);
          commandFor.Tips = text;
          commandFor.isForCompany = isCompany;
          commandFor.isForEntity = !isCompany;
        }
        // isLocked is reset before each application block so that one application's lock state never
        // leaks into the next tile's id.
        isLocked = false;
        if (this.RightsManagementService.HasAnalyticsAccountingRight(companyOrEntity.Code) && !isProspect)
        {
          string text = "Création de l'Analytique";
          if (companyOrEntity.HasAnalytics)
          {
            isLocked = ((ObjetGOO) dossier.ComptabiliteAnalytique).EstLocke();
            string locker = "";
            if (isLocked)
              locker = ((ObjectEs) Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite()).Database.LockerOfClusterOuPath_(((ObjectEs) dossier.ComptabiliteAnalytique).Cluster);
            text = "Comptabilité Analytique";
            if (isLocked)
              text += (locker.Contains("_loc") ? " extraite par " : " prise par ") + locker;
          }
          MireVanCommand commandFor = this.GetOrCreateCommandFor(group, isLocked ? (int) MireVanCommandType.OpenAnalyticLocked : (int) MireVanCommandType.OpenAnalytic, text);
          commandFor.BackColor = company.HasAnalytics ? App.Instance.MireVanPresenter.CompanyApplicationColor : App.Instance.MireVanPresenter.CompanyApplicationCreationColor;
          commandFor.Action = () => this.OpenAnalytics(company);
          commandFor.Tips = text;
          commandFor.isForCompany = isCompany;
          commandFor.isForEntity = !isCompany;
        }
        isLocked = false;
        if (this.RightsManagementService.HasImmobilizationRight(companyOrEntity.Code) && !isProspect)
        {
          string text;
          if (!company.HasImmobilization)
          {
            text = "Création de Investissements & financements";
          }
          else
          {
            // The lock test runs inside a MutexHelper.LockExt scope. A null EspaceImmos counts as
            // unlocked, so the locker lookup below, which dereferences it, only runs when a space
            // exists.
            using (MutexHelper.MutexReleaser mutexReleaser = MutexHelper.LockExt(() => new { Name = "RefreshCommandsCore/Immos" }))
              isLocked = dossier.EspaceImmos == null ? false : dossier.EspaceImmos.EstLocke();
            string locker = "";
            if (isLocked)
              locker = ((ObjectEs) Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite()).Database.LockerOfClusterOuPath_(((ObjectEs) dossier.EspaceImmos).Cluster);
            text = "Investissements & financements";
            if (isLocked)
              text += (locker.Contains("_loc") ? " extraits par " : " pris par ") + locker;
          }
          MireVanCommand commandFor = this.GetOrCreateCommandFor(group, isLocked ? (int) MireVanCommandType.OpenImmobilizationLocked : (int) MireVanCommandType.OpenImmobilization, text);
          commandFor.BackColor = company.HasImmobilization ? App.Instance.MireVanPresenter.CompanyApplicationColor : App.Instance.MireVanPresenter.CompanyApplicationCreationColor;
          commandFor.Action = () => this.OpenImmobilization(company);
          commandFor.Tips = text;
          commandFor.isForCompany = isCompany;
          commandFor.isForEntity = !isCompany;
        }
        isLocked = false;
        if (this.RightsManagementService.HasPayrollRight(companyOrEntity.Code) && !isProspect)
        {
          string s;
          if (!companyOrEntity.HasPay)
          {
            s = "Création de la Production sociale";
          }
          else
          {
            isLocked = ((ObjetGOO) dossier.Paye2).EstLocke();
            string locker = "";
            if (isLocked)
              locker = ((ObjectEs) Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite()).Database.LockerOfClusterOuPath_(((ObjectEs) dossier.Paye2).Cluster);
            s = "Production sociale";
            if (isLocked)
              s += (locker.Contains("_loc") ? " extraite par " : " prise par ") + locker;
          }
          MireVanCommand commandFor = this.GetOrCreateCommandFor(group, isLocked ? (int) MireVanCommandType.OpenPayLocked : (int) MireVanCommandType.OpenPay, s);
          commandFor.BackColor = company.HasPay ? App.Instance.MireVanPresenter.CompanyApplicationColor : App.Instance.MireVanPresenter.CompanyApplicationCreationColor;
          commandFor.Action = () => this.OpenPay(company);
          commandFor.Tips = s;
          commandFor.isForCompany = isCompany;
          commandFor.isForEntity = !isCompany;
        }
        isLocked = false;
        if (this.RightsManagementService.HasRevisionRight(companyOrEntity.Code) && !isProspect)
        {
          string text;
          if (!company.HasRevision.Value)
          {
            text = "Création de la Révision";
          }
          else
          {
            // With a revision present, the lock is taken from the path of the last revision; any
            // cluster state other than "libre" counts as locked.
            string revisionPath = Revision.VueRevisionOpener.PathForLastRevision(((ObjetGOO) dossier).Code);
            if (!string.IsNullOrEmpty(revisionPath))
            {
              isLocked = DataBaseEs.dataBaseEsClass._LaDataBase().EtatCluster_(revisionPath) != "libre";
              string locker = "";
              if (isLocked)
                locker = ((ObjectEs) Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite()).Database.LockerOfClusterOuPath_(revisionPath);
              text = "Révision";
              if (isLocked)
                text += (locker.Contains("_loc") ? " extraite par " : " prise par ") + locker;
            }
            else
            {
              // When no last revision path is found, the tile uses the locked id, and the check
              // before setting Action leaves it with no action at all.
              text = "Pas de révsion présente";
              isLocked = true;
            }
          }
          MireVanCommand commandFor = this.GetOrCreateCommandFor(group, isLocked ? (int) MireVanCommandType.OpenRevisionLocked : (int) MireVanCommandType.OpenRevision, text);
          commandFor.BackColor = company.HasRevision.Value ? App.Instance.MireVanPresenter.CompanyApplicationColor : App.Instance.MireVanPresenter.CompanyApplicationCreationColor;
          if (text != "Pas de révsion présente")
            commandFor.Action = () => this.OpenRevision(isCompany);
          commandFor.Tips = text;
          commandFor.isForCompany = isCompany;
          commandFor.isForEntity = !isCompany;
        }
        // The billing tile is for entities only and needs both the billing right and a configured
        // SQL server.
        if (!isCompany && this.RightsManagementService.HasBillingRight() && !string.IsNullOrEmpty(ConfigurerCoala.configurerCoalaClass.SqlServerConfig?.Server))
        {
          string s = "Facturation";
          bool isBillingLocked = false;
          MireVanCommand commandFor = this.GetOrCreateCommandFor(group, isBillingLocked ? (int) MireVanCommandType.OpenFactEntityLocked : (int) MireVanCommandType.OpenFactEntity, s);
          commandFor.BackColor = company.HasFacturation ? App.Instance.MireVanPresenter.CompanyApplicationColor : App.Instance.MireVanPresenter.CompanyApplicationCreationColor;
          commandFor.Action = () => this.OpenFactEntity(company);
          commandFor.Tips = s;
          // This tile is built only when isCompany is false, so it is flagged for entities.
          commandFor.isForCompany = isCompany;
          commandFor.isForEntity = !isCompany;
        }
        // The GED right is checked without a company code, so it applies the same way to every
        // file.
        if (this.RightsManagementService.HasCompanyGedRight())
        {
          string s = "GED";
          MireVanCommand commandFor = this.GetOrCreateCommandFor(group, (int) MireVanCommandType.OpenGed, s);
          commandFor.Action = () => this.OpenGed(isCompany);
          commandFor.BackColor = App.Instance.MireVanPresenter.CompanyApplicationColor;
          commandFor.Tips = s;
          commandFor.isForCompany = isCompany;
          commandFor.isForEntity = !isCompany;
        }
        // The notes tile has no right check and is added for every open company; its colour shows
        // whether notes exist.
        string s1 = "Notes du dossier";
        MireVanCommand notesCommand = this.GetOrCreateCommandFor(group, (int) MireVanCommandType.OpenReminder, s1);
        notesCommand.BackColor = company.HasNote ? App.Instance.MireVanPresenter.CompanyApplicationColor : App.Instance.MireVanPresenter.CompanyApplicationCreationColor;
        notesCommand.Action = () => this.OpenReminder(isCompany);
        notesCommand.Tips = s1;
        notesCommand.isForCompany = isCompany;
        notesCommand.isForEntity = !isCompany;
        // The partner group is dropped on every refresh and only rebuilt below when at least one
        // activated application has a URL, so an empty group never lingers.
        this.RemoveGroup("Applications partenaires");
        if (Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().EstCabinetActiveConnecteurCloud() == 1L && !Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().Database.IsLocal)
        {
          // The first time the cloud connector is found active, the application parameters are
          // initialized and checked, and the flag set here prevents doing it again on later
          // refreshes.
          if (!App.Instance.Parameters.IsCloudConnectorActivated)
          {
            App.Instance.Parameters.InitializeApplications();
            App.Instance.Parameters.CheckChangeBeforeApply();
            App.Instance.Parameters.IsCloudConnectorActivated = true;
          }
          List<ILocalApplication> list = ((IEnumerable<ILocalApplication>) companyOrEntity.ActivatedCloudApplications()).ToList<ILocalApplication>();
          // At most five activated applications get a tile. An application without a positive slot
          // id falls back to slot OpenMarketPlaceApplication10, and one whose id is
          // OpenMarketPlaceApplication7 is labelled with its description instead of its name.
          for (int index = 0; index < Math.Min(list.Count, 5); ++index)
          {
            ILocalApplication localApplication = list[index];
            string url = localApplication.Url ?? "";
            string fileName = localApplication.Logo;
            // A logo is kept only if the file exists under <exe dir>\mirevan\common\img. Otherwise
            // the tile falls back to having no custom image.
            if (fileName != null && !File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "mirevan", "common", "img", fileName)))
              fileName = null;
            string description = localApplication.Description ?? "";
            string tileName = localApplication.OpenMarketPlaceApplication == (int) MireVanCommandType.OpenMarketPlaceApplication7 ? description : localApplication.Name;
            if (!string.IsNullOrEmpty(url))
            {
              MireVanGroup orCreateGroup = this.GetOrCreateGroup("Applications partenaires");
              MireVanCommand commandFor = this.GetOrCreateCommandFor(orCreateGroup, localApplication.OpenMarketPlaceApplication > 0 ? localApplication.OpenMarketPlaceApplication : (int) MireVanCommandType.OpenMarketPlaceApplication10, tileName);
              commandFor.BackColor = App.Instance.MireVanPresenter.CompanyApplicationColor;
              // The tile only launches addresses starting with "http", which also covers "https";
              // any other URL makes a click do nothing.
              commandFor.Action = () =>
              {
                if (!url.StartsWith("http"))
                  return;
                Process.Start(url);
              };
              commandFor.Tips = description;
              commandFor.isForCompany = true;
              commandFor.isForEntity = false;
              // Only a LogoType of exactly "photo" marks the tile as a photo; any other value
              // leaves Type empty.
              commandFor.Type = localApplication.LogoType == "photo" ? "photo" : "";
              if (fileName != null)
                CustomTiles.SetCustomTile((MireVanCommandType) (localApplication.OpenMarketPlaceApplication > 0 ? localApplication.OpenMarketPlaceApplication : (int) MireVanCommandType.OpenMarketPlaceApplication10), fileName);
            }
          }
          string s = "Marketplace";
          MireVanCommand marketplaceCommand = this.GetOrCreateCommandFor(group, (int) MireVanCommandType.OpenMarketPlace, s);
          marketplaceCommand.BackColor = App.Instance.MireVanPresenter.CompanyApplicationColor;
          marketplaceCommand.Action = () => this.OpenMarketPlace(isCompany);
          marketplaceCommand.Tips = s;
          marketplaceCommand.isForCompany = isCompany;
          marketplaceCommand.isForEntity = !isCompany;
        }
        isLocked = false;
        // The time-budget tile needs a configured SQL server; its lock is read on the file's
        // "budget\budget" cluster.
        if (this.RightsManagementService.HasTimeBudgetRight(companyOrEntity.Code) && !isProspect && !string.IsNullOrEmpty(ConfigurerCoala.configurerCoalaClass.SqlServerConfig?.Server))
        {
          string s;
          if (!companyOrEntity.HasBugetTps)
          {
            s = "Création du budget des temps";
          }
          else
          {
            string clusterPath = Path.Combine(((ObjetGOO) dossier).Repertoire, "budget", "budget");
            isLocked = DataBaseEs.dataBaseEsClass._LaDataBase().EtatCluster_(clusterPath) != "libre";
            string locker = "";
            if (isLocked)
              locker = ((ObjectEs) Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite()).Database.LockerOfClusterOuPath_(clusterPath);
            s = "Budget des temps";
            if (isLocked)
              s += (locker.Contains("_loc") ? " extrait par " : " pris par ") + locker;
          }
          MireVanCommand commandFor = this.GetOrCreateCommandFor(group, isLocked ? (int) MireVanCommandType.OpenBudgetsDesTempsLocked : (int) MireVanCommandType.OpenBudgetsDesTemps, s);
          commandFor.BackColor = company.HasBugetTps ? App.Instance.MireVanPresenter.CompanyApplicationColor : App.Instance.MireVanPresenter.CompanyApplicationCreationColor;
          // The tile passes false as dejapasse; the worker completion handler calls it again with
          // true.
          commandFor.Action = () => this.OpenBudgetsDesTemps(company, false);
          commandFor.Tips = s;
          commandFor.isForCompany = isCompany;
          commandFor.isForEntity = !isCompany;
        }
        isLocked = false;
        if (this.RightsManagementService.HasAdviceRight(companyOrEntity.Code) && !isProspect)
        {
          string s;
          if (!companyOrEntity.HasConseil)
          {
            s = "Création des missions de conseil";
          }
          else
          {
            // The advice tile reads its lock from the file's "conseil\conseil" cluster.
            string clusterPath = Path.Combine(((ObjetGOO) dossier).Repertoire, "conseil", "conseil");
            isLocked = DataBaseEs.dataBaseEsClass._LaDataBase().EtatCluster_(clusterPath) != "libre";
            string locker = "";
            if (isLocked)
              locker = ((ObjectEs) Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite()).Database.LockerOfClusterOuPath_(clusterPath);
            s = "Missions de conseil";
            if (isLocked)
              s += (locker.Contains("_loc") ? " extraits par " : " pris par ") + locker;
          }
          MireVanCommand commandFor = this.GetOrCreateCommandFor(group, isLocked ? (int) MireVanCommandType.OpenConseilsLocked : (int) MireVanCommandType.OpenConseils, s);
          commandFor.BackColor = company.HasConseil ? App.Instance.MireVanPresenter.CompanyApplicationColor : App.Instance.MireVanPresenter.CompanyApplicationCreationColor;
          commandFor.Action = () => this.OpenConseils(company);
          commandFor.Tips = s;
          commandFor.isForCompany = isCompany;
          commandFor.isForEntity = !isCompany;
        }
        if (this.RightsManagementService.HasLinkUpRight() & isCompany && Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().ContactsService.GetActivatedLinkupEntity() != null)
        {
          // null means the activation state could not be read; the tile then keeps the creation
          // colour and its tooltip says the state is unknown, and a click rechecks the state with
          // errors shown.
          bool? isActivated = this.IsLinkUpActivatedCompany(company.Code);
          string s = "LinkUp";
          MireVanCommand commandFor = this.GetOrCreateCommandFor(group, (int) MireVanCommandType.OpenLinkUpExpertDossier, s);
          commandFor.BackColor = isActivated.HasValue && isActivated.Value ? App.Instance.MireVanPresenter.CompanyApplicationColor : App.Instance.MireVanPresenter.CompanyApplicationCreationColor;
          commandFor.Action = () => this.OpenLinkUpDossier(company, isActivated);
          commandFor.Tips = isActivated.HasValue ? (isActivated.Value ? "Ouvrir le dossier sur LinkUp" : "Activer le dossier sur LinkUp") : "Etat d'activation du dossier sur LinkUp inconnu";
          commandFor.isForCompany = isCompany;
          commandFor.isForEntity = !isCompany;
        }
        if (this.RightsManagementService.HasEdiOversightRight())
        {
          string s = "Superviseur EDI";
          MireVanCommand commandFor = this.GetOrCreateCommandFor(group, (int) MireVanCommandType.OpenSuperviseurEDICompany, s);
          commandFor.BackColor = App.Instance.MireVanPresenter.CompanyApplicationColor;
          commandFor.Action = () => this.OpenSupervisorEdiCompany(company);
          commandFor.Tips = "Ouvrir les EDI du dossier ouvert";
          commandFor.isForCompany = isCompany;
          commandFor.isForEntity = !isCompany;
        }
        // This condition reads SqlServerConfig?.Server with the null-conditional used elsewhere
        // in this method.
        if (isCompany && !isProspect && this.RightsManagementService.HasCompanyFinancialOutstandingRight() && !Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().Database.IsLocal && !string.IsNullOrEmpty(ConfigurerCoala.configurerCoalaClass.SqlServerConfig?.Server))
        {
          string s = "Encours financier";
          MireVanCommand commandFor = this.GetOrCreateCommandFor(group, (int) MireVanCommandType.OpenFinancialOutStanding, s);
          commandFor.BackColor = App.Instance.MireVanPresenter.CompanyApplicationColor;
          commandFor.Action = () => this.OpenFinancialOutStanding(company);
          commandFor.Tips = s;
          commandFor.isForCompany = isCompany;
          commandFor.isForEntity = !isCompany;
        }
        Guid erpClientId;
        if (Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaFolder(company.Code, out erpClientId))
        {
          string s = "Sage for Accountants";
          MireVanCommand commandFor = this.GetOrCreateCommandFor(group, (int) MireVanCommandType.OpenCompanySfa, s);
          commandFor.BackColor = App.Instance.MireVanPresenter.CompanyApplicationColor;
          // The SFA client id found for the file is captured here so that the tile opens that
          // client directly.
          commandFor.Action = () => this.OpenSfa(erpClientId.ToString());
          commandFor.Tips = s;
          commandFor.isForCompany = isCompany;
          commandFor.isForEntity = !isCompany;
        }
        this.SortCommands(group);
      }
    }

    /// <summary>
    /// Puts the group's tiles in the order of the "Dossier" tab applications. Each listed
    /// application's tile, matched by CommandId or its negation, is removed and appended again only
    /// if the application is visible and enabled. Tiles not in the list stay at the front: from [A,
    /// B, C] with the list [C visible, A hidden], the result is [B, C]. An exception from Find is
    /// swallowed and treated as no match.
    /// </summary>
    private void SortCommands(MireVanGroup aGroup)
    {
      App.Instance.Parameters.ReorderApplications();
      foreach (MireVanApplication application in App.Instance.Parameters.DicoOngletsApplis["Dossier"])
      {
        MireVanApplication appli = application;
        MireVanCommand found = null;
        try
        {
          found = (aGroup.Commands as MireVanCommands).Find(c => (int) c.Id == appli.CommandId || (int) c.Id == 0 - appli.CommandId);
        }
        catch
        {
        }
        if (found != null)
        {
          (aGroup.Commands as MireVanCommands).Remove(found);
          if (appli.Visible && appli.Enable)
            (aGroup.Commands as MireVanCommands).Add(found);
        }
      }
    }

    /// <summary>
    /// With a client id, client management opens on that client; without one, the general client
    /// management opens.
    /// </summary>
    private void OpenSfa(string ermId = null)
    {
      MilaNixsStartup requiredService = DependencyManager.GetRequiredService<MilaNixsStartup>();
      if (ermId != null)
        requiredService.LaunchClientManagementCompany(ermId);
      else
        requiredService.LaunchClientManagement();
    }

    /// <summary>
    /// Only entities trigger a rebuild of the multi-application group, as AccountingFirm; a company
    /// or null leaves it as built.
    /// </summary>
    private void RefreshApplicationMultiEntity(Company company)
    {
      if (company == null || !company.isEntity)
        return;
      this.ContructApplicationsMulti(Constants.MultiCompanies, CustomerOrAccountingFirm.AccountingFirm);
    }

    /// <summary>
    /// With a company, the isCompany argument is ignored and the kind is taken from
    /// company.isEntity; with null, isCompany picks which kind of tiles is cleared.
    /// </summary>
    public void RefreshModelFor(Company company, bool isCompany)
    {
      if (company != null)
      {
        this.RefreshApplicationMultiEntity(company);
        this.RefreshCommands(company, !company.isEntity);
      }
      else
        this.RefreshCommands(null, isCompany);
    }

    /// <summary>
    /// Closes whichever company or entity is current for the given kind; with none current, nothing
    /// happens.
    /// </summary>
    public void CloseCompany(bool isCompany)
    {
      Company companyOrEntity = this.GetCurrentCompanyOrEntity(isCompany);
      if (companyOrEntity == null)
        return;
      this.CloseCompany(companyOrEntity);
    }

    /// <summary>
    /// Nulls the company's slot in OpenedCompanies, removes the partner group and its company
    /// entry, closes its windows, and then reopens the last company still open. From [A, B, C],
    /// closing C leaves [A, B, null] and reopens B; closing A leaves [null, B, C] and reopens C.
    /// When every slot is null, the close tiles are removed and OpenCompany(null) clears the
    /// current company. The reopened company is treated with the closed one's kind.
    /// </summary>
    public void CloseCompany(Company company)
    {
      if (company == null)
        return;
      this.Model.Groups.Item(1);
      int index = this.OpenedCompanies.FindIndex(c => c != null && c.Code == company.Code);
      if (index < 0 || index >= this.OpenedCompanies.Count)
        return;
      this.OpenedCompanies[index] = null;
      this.RemoveGroup("Applications partenaires");
      this.RemoveCompany(company.Code);
      if (this.OpenedCompanies.Count == this.OpenedCompanies.Count<Company>(comp => comp == null))
      {
        index = -1;
        this.Commands.RemoveAll(x => (int) x.Id == (int) MireVanCommandType.CloseCompany);
      }
      else
        index = this.OpenedCompanies.FindLastIndex(comp => comp != null);
      this.CloseApplicationsFor(company);
      this.OpenCompany(index >= 0 ? this.OpenedCompanies[index] : null, !company.isEntity);
    }

    /// <summary>
    /// Destroys every application window the company recorded, then disposes its GED and
    /// financial-outstanding forms when they are visible; a hidden form is left in the list until
    /// GedAlreadyOpen or FinancialOutStandingAlreadyOpen disposes it on next use. The notes editor
    /// is closed if it has a window, and MenuEnregistrer runs on the entry-point editor.
    /// </summary>
    private void CloseApplicationsFor(Company company)
    {
      if (company == null)
        return;
      foreach (IWindow lstApplisCoalaForm in company.LstApplisCoalaForms)
      {
        if (lstApplisCoalaForm != null && !lstApplisCoalaForm.IsDisposed)
          lstApplisCoalaForm.Destroy();
      }
      company.LstApplisCoalaForms.Clear();
      if (this.gedsOpen != null && this.gedsOpen.Count > 0)
      {
        int index = this.gedsOpen.FindIndex(ged => ged.CompanyCode == company.Code);
        if (index >= 0 && index < this.gedsOpen.Count && this.gedsOpen[index]?.Visible == true)
        {
          this.gedsOpen[index].Dispose();
          this.gedsOpen.RemoveAll(ged => ged.CompanyCode == company.Code);
        }
      }
      if (this.financialOutstandingOpen != null && this.financialOutstandingOpen.Count > 0)
      {
        int index = this.financialOutstandingOpen.FindIndex(w => w.CompanyCode == company.Code);
        if (index >= 0 && index < this.financialOutstandingOpen.Count && this.financialOutstandingOpen[index]?.Visible == true)
        {
          this.financialOutstandingOpen[index].Dispose();
          this.financialOutstandingOpen.RemoveAll(w => w.CompanyCode == company.Code);
        }
      }
      if (this.notesEditor != null && this.notesEditor.Window != null)
      {
        this.notesEditor.CloseEditor();
        this.notesEditor = null;
      }
      ((EditeurGOO) PointEntreeCabinetInstance.LePointEntreeCabinet).MenuEnregistrer();
    }

    public void OpenCompanyCard(Company company) => company.OpenCompanyCard();

    public void OpenContacts(Company company) => company.OpenContacts();

    /// <summary>
    /// When Company.OpenAccounting reports true, a worker refreshes the tiles on the UI thread
    /// through bgw_DoWork, and its completion handler calls OpenAccounting again for the current
    /// company or entity. OpenAnalytics, OpenImmobilization, OpenPay, OpenConseils and
    /// OpenBudgetsDesTemps follow the same pattern with their own completion handlers.
    /// </summary>
    public void OpenAccounting(Company company)
    {
      if (!company.OpenAccounting())
        return;
      BackgroundWorker backgroundWorker = new BackgroundWorker();
      backgroundWorker.DoWork += new DoWorkEventHandler(this.bgw_DoWork);
      backgroundWorker.WorkerReportsProgress = true;
      backgroundWorker.WorkerSupportsCancellation = true;
      backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgw_RunWorkerAccountsCompleted);
      backgroundWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Simulates a single right-click at the tile position so that the accounting period menu is
    /// raised for the company's kind.
    /// </summary>
    public void OpenAccountingPeriod(Company company, int x, int y) => this.ComptabiliteCalled(new MouseEventArgs(MouseButtons.Right, 1, x, y, 1), !company.isEntity);

    /// <summary>
    /// Opens the accounting of the company's file at the given start date, converted to a Coala
    /// date.
    /// </summary>
    public void OpenAccountingPeriod(Company company, DateTime startDate)
    {
      Kernel.Model.Dossier.Dossier tag = company.Tag as Kernel.Model.Dossier.Dossier;
      this.ActionSurLaComptabilite(CompanyModel.ActionType.Open, tag, CoalaDateTime.Date2CoalaDate(startDate), !company.isEntity);
    }

    public void OpenAnalytics(Company company)
    {
      if (!company.OpenAnalytics())
        return;
      BackgroundWorker backgroundWorker = new BackgroundWorker();
      backgroundWorker.DoWork += new DoWorkEventHandler(this.bgw_DoWork);
      backgroundWorker.WorkerReportsProgress = true;
      backgroundWorker.WorkerSupportsCancellation = true;
      backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgw_RunWorkerAnalCompleted);
      backgroundWorker.RunWorkerAsync();
    }

    public void OpenImmobilization(Company company)
    {
      if (!company.OpenImmobilization())
        return;
      BackgroundWorker backgroundWorker = new BackgroundWorker();
      backgroundWorker.DoWork += new DoWorkEventHandler(this.bgw_DoWork);
      backgroundWorker.WorkerReportsProgress = true;
      backgroundWorker.WorkerSupportsCancellation = true;
      backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgw_RunWorkerImmoCompleted);
      backgroundWorker.RunWorkerAsync();
    }

    public void OpenPay(Company company)
    {
      if (!company.OpenPay())
        return;
      BackgroundWorker backgroundWorker = new BackgroundWorker();
      backgroundWorker.DoWork += new DoWorkEventHandler(this.bgw_DoWork);
      backgroundWorker.WorkerReportsProgress = true;
      backgroundWorker.WorkerSupportsCancellation = true;
      backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgw_RunWorkerPayCompleted);
      backgroundWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Event handler used by NotesForm; it only looks at CurrentCompany, so nothing is refreshed
    /// when no company is current.
    /// </summary>
    public void RefreshMireVan(object sender, EventArgs e)
    {
      if (this.CurrentCompany == null)
        return;
      this.RefreshModelFor(this.CurrentCompany, !this.CurrentCompany.isEntity);
    }

    /// <summary>
    /// Looks up the company contact through the institution id of the current file. With no SIREN a
    /// stop message is shown; the name in it is empty when the contact itself is missing. Otherwise
    /// the settings dialog is posted to the current synchronization context, so it opens after the
    /// tile action returns, and the tiles are rebuilt once it closes.
    /// </summary>
    private void OpenMarketPlace(bool isCompany)
    {
      Company currentComp = this.GetCurrentCompanyOrEntity(isCompany);
      if (currentComp == null)
        return;
      ICompanyRole contact = this.contactService.GetCompanyByInstitutionId(CoalaManager.Instance.GetCompanyId(currentComp.Code));
      if (string.IsNullOrEmpty(contact?.CompanyPerson?.Siren))
      {
        CoalaCommonDialog.MessageStop_("Absence de siren pour le dossier " + contact?.CompanyPerson?.FullName + " : L'ouverture de la marketplace est donc impossible.", null, null);
      }
      else
      {
        SynchronizationContext.Current.Post(_ =>
        {
          CloudConnectorSettingsForm connectorSettingsForm = new CloudConnectorSettingsForm(contact, EnumActivationApplication.Marketplace, currentComp.Code);
          connectorSettingsForm.ShowDialog();
          this.RefreshApplicationMultiEntity(currentComp);
          this.RefreshCommands(currentComp, isCompany);
        }, null);
      }
    }

    /// <summary>
    /// Stops when the file's password test fails. An editor already showing this file's notes is
    /// raised instead of opening a second one; otherwise a new notes editor is opened and stored in
    /// notesEditor, with its form wired to RefreshMireVan.
    /// </summary>
    public void OpenReminder(bool isCompany)
    {
      Company instance = this.GetCurrentCompanyOrEntity(isCompany);
      Kernel.Model.Dossier.Dossier tag = instance.Tag as Kernel.Model.Dossier.Dossier;
      if (!((ObjetLangageGOO) tag).TestMotDePasse())
        return;
      NotesDossier notes = NotesService.GetNotes(tag, false);
      Func<object, bool> predicate = r =>
      {
        NotesDossier notesDossier = r as NotesDossier;
        return notesDossier != null && notesDossier.Dossier.Code == tag.Code;
      };
      EditeurGOO editeurGoo = EditeurGOO.editeurGOOClass.ChercherEditeur(predicate);
      if (editeurGoo != null)
      {
        editeurGoo.Surgir();
      }
      else
      {
        this.notesEditor = (EditeurGOO) new EditeurNotes();
        NotesForm root = new NotesForm(notes);
        // The notes form triggers RefreshMireVan so that the notes tile is redrawn after edits.
        root.RefreshMireVan += new EventHandler(this.RefreshMireVan);
        this.notesEditor.OpenEditorGOOFromWithForRoot((Editor) PointEntreeCabinetInstance.LePointEntreeCabinet, (Control) root, (ObjetGOO) notes);
      }
    }

    /// <summary>
    /// Builds a maximized GED form for the current file when no visible one exists, provided the
    /// password test passes; the file code is read inside a MutexHelper.LockExt scope. In every
    /// case that does not return early, the cached form for the code is then shown, focused and
    /// maximized.
    /// </summary>
    public void OpenGed(bool isCompany)
    {
      Company currentComp = this.GetCurrentCompanyOrEntity(isCompany);
      if (!this.GedAlreadyOpen(isCompany))
      {
        if (currentComp == null)
          return;
        Kernel.Model.Dossier.Dossier s = currentComp.Tag as Kernel.Model.Dossier.Dossier;
        if (!((ObjetLangageGOO) s).TestMotDePasse())
          return;
        string code;
        using (MutexHelper.MutexReleaser mutexReleaser = MutexHelper.LockExt(() => new { Name = "OpenGed" }))
          code = ((ObjetGOO) s).Code;
        GedForm gedForm = new GedForm(code);
        gedForm.Text = "Ged du dossier " + currentComp.Name + " ( " + currentComp.Code + " ) ";
        gedForm.Icon = Properties.Resources.App;
        gedForm.WindowState = FormWindowState.Maximized;
        gedForm.Visible = true;
        this.gedsOpen.Add(gedForm);
      }
      this.gedsOpen[this.gedsOpen.FindIndex(ged => ged.CompanyCode == currentComp.Code)].Show();
      this.gedsOpen[this.gedsOpen.FindIndex(ged => ged.CompanyCode == currentComp.Code)].Focus();
      this.gedsOpen[this.gedsOpen.FindIndex(ged => ged.CompanyCode == currentComp.Code)].Maximize();
    }

    /// <summary>
    /// Only raises the revision menu for the current company or entity; choosing an item in that
    /// menu is what opens a revision.
    /// </summary>
    public void OpenRevision(bool isCompany)
    {
      this.RevisonCalled(EventArgs.Empty, isCompany);
    }

    /// <summary>
    /// Opens the revision of the fiscal year that contains dt, at that date; a missing file does
    /// nothing, and a date outside every fiscal year shows a stop message.
    /// </summary>
    public void OpenRevision(Company company, DateTime dt)
    {
      int date = CoalaDateTime.FromDayMonthYear(dt.Day, dt.Month, dt.Year);
      Kernel.Model.Dossier.Dossier _dossier = Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(company.Code);
      if (_dossier == null)
        return;
      ExerciceComptable exerciceComptable = _dossier.Comptabilite.ExerciceAu_(date);
      if (exerciceComptable == null)
      {
        CoalaCommonDialog.MessageStop_("Impossible de ouvrir la révision : il n'y a pas d'exercice comptable au " + CoalaDateTime.PrintJourMoisAnnee(date) + ".", null, null);
      }
      else
      {
        this.ActionSurLaRevision(CompanyModel.ActionType.Open, exerciceComptable, date, company);
      }
    }

    public void OpenFactEntity(Company company) => company.OpenFactEntity();

    /// <summary>
    /// True only when the company has an accounting and the per-company group holds its accounting
    /// tile, free or locked; a tile hidden by the user's rights or by SortCommands makes it false.
    /// </summary>
    public bool IsComptabiliteAvailable(Company company)
    {
      if (company.HasAccounting)
      {
        MireVanGroup mireVanGroup = this.Model.Groups.Item(2) as MireVanGroup;
        if (mireVanGroup != null)
          return (this.GetCommandFor(mireVanGroup, (int) MireVanCommandType.OpenAccounts) ?? this.GetCommandFor(mireVanGroup, (int) MireVanCommandType.OpenAccountsLocked)) != null;
      }
      return false;
    }

    public bool IsDossierPermanentAvailable()
    {
      MireVanGroup mireVanGroup = this.Model.Groups.Item(2) as MireVanGroup;
      if (mireVanGroup != null)
        return (this.GetCommandFor(mireVanGroup, (int) MireVanCommandType.OpenCompanyCard) ?? this.GetCommandFor(mireVanGroup, (int) MireVanCommandType.OpenCompanyCardLocked)) != null;
      return false;
    }

    /// <summary>
    /// Opens the accounting when its tile is available, otherwise the permanent file card when that
    /// tile is available, otherwise nothing.
    /// </summary>
    public void OpenDefaultContext(Company company)
    {
      if (this.IsComptabiliteAvailable(company))
        this.OpenAccounting(company);
      else if (this.IsDossierPermanentAvailable())
        this.OpenCompanyCard(company);
    }

    /// <summary>
    /// Invoke blocks the worker until the refresh has run on the main form's thread. It refreshes
    /// for the entity when no company is current, and for the company only when no entity is
    /// current.
    /// </summary>
    private void bgw_DoWork(object sender, DoWorkEventArgs e)
    {
      ((Control) App.Instance.MainForm).Invoke((Action) (() =>
      {
        if (this.CurrentCompany == null)
          this.RefreshModelFor(CompanyModel.CurrentEntity, !CompanyModel.CurrentEntity.isEntity);
        if (CompanyModel.CurrentEntity != null)
          return;
        this.RefreshModelFor(this.CurrentCompany, !this.CurrentCompany.isEntity);
      }));
    }

    /// <summary>
    /// Applies the same company-or-entity choice as bgw_DoWork to decide which accounting to open
    /// next.
    /// </summary>
    private void bgw_RunWorkerAccountsCompleted(
      object sender,
      RunWorkerCompletedEventArgs e)
    {
      if (this.CurrentCompany == null)
        this.OpenAccounting(CompanyModel.CurrentEntity);
      if (CompanyModel.CurrentEntity != null)
        return;
      this.OpenAccounting(this.CurrentCompany);
    }

    private void bgw_RunWorkerAnalCompleted(
      object sender,
      RunWorkerCompletedEventArgs e)
    {
      if (this.CurrentCompany == null)
        this.OpenAnalytics(CompanyModel.CurrentEntity);
      if (CompanyModel.CurrentEntity != null)
        return;
      this.OpenAnalytics(this.CurrentCompany);
    }

    private void bgw_RunWorkerImmoCompleted(
      object sender,
      RunWorkerCompletedEventArgs e)
    {
      if (this.CurrentCompany == null)
        this.OpenImmobilization(CompanyModel.CurrentEntity);
      if (CompanyModel.CurrentEntity != null)
        return;
      this.OpenImmobilization(this.CurrentCompany);
    }

    private void bgw_RunWorkerPayCompleted(
      object sender,
      RunWorkerCompletedEventArgs e)
    {
      if (this.CurrentCompany == null)
        this.OpenPay(CompanyModel.CurrentEntity);
      if (CompanyModel.CurrentEntity != null)
        return;
      this.OpenPay(this.CurrentCompany);
    }

    private void bgw_RunWorkerConseilsCompleted(
      object sender,
      RunWorkerCompletedEventArgs e)
    {
      if (this.CurrentCompany == null)
        this.OpenConseils(CompanyModel.CurrentEntity);
      if (CompanyModel.CurrentEntity != null)
        return;
      this.OpenConseils(this.CurrentCompany);
    }

    private void bgw_RunWorkerPRIBERELCompleted(
      object sender,
      RunWorkerCompletedEventArgs e)
    {
      if (this.CurrentCompany == null)
        this.OpenBudgetsDesTemps(CompanyModel.CurrentEntity, true);
      if (CompanyModel.CurrentEntity != null)
        return;
      this.OpenBudgetsDesTemps(this.CurrentCompany, true);
    }

    /// <summary>
    /// dejapasse is false from the tile and true from the completion handler, and is passed
    /// straight through to Company.OpenBudgetDesTemps.
    /// </summary>
    public void OpenBudgetsDesTemps(Company company, bool dejapasse)
    {
      if (!company.OpenBudgetDesTemps(dejapasse))
        return;
      BackgroundWorker backgroundWorker = new BackgroundWorker();
      backgroundWorker.DoWork += new DoWorkEventHandler(this.bgw_DoWork);
      backgroundWorker.WorkerReportsProgress = true;
      backgroundWorker.WorkerSupportsCancellation = true;
      backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgw_RunWorkerPRIBERELCompleted);
      backgroundWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Returns null instead of throwing when LinkUpManager raises LinkUpManagerException; the error
    /// is shown only when displayErrors is true. Other exception types are not caught.
    /// </summary>
    private bool? IsLinkUpActivatedCompany(string companyCode, bool displayErrors = false)
    {
      try
      {
        return LinkUpManager.Instance.IsActivatedCompany(companyCode);
      }
      catch (LinkUpManagerException ex)
      {
        if (displayErrors)
          this.HandleLinkUpManagerException(ex);
        return null;
      }
    }

    /// <summary>
    /// Only contacts-service and LinkUp-service errors are shown, each through its own handler
    /// using the inner exception; any other error kind is silent.
    /// </summary>
    private void HandleLinkUpManagerException(LinkUpManagerException ex)
    {
      if (ex == null)
        return;
      switch (ex.Error)
      {
        case LinkUpManagerError.ContactsDataServiceError:
          this.HandleContactsServiceException(ex.InnerException as ContactsServiceException);
          break;
        case LinkUpManagerError.LinkUpServiceError:
          this.HandleLinkUpServiceException(ex.InnerException as LinkUpServiceException);
          break;
      }
    }

    /// <summary>
    /// NotFound, Conflict and DuplicatdConflict map to fixed messages, the last one preferring the
    /// exception's own message when it has one. Unknow is passed on to HandleWebException, and any
    /// other kind is silent.
    /// </summary>
    private void HandleContactsServiceException(ContactsServiceException ex)
    {
      if (ex == null)
        return;
      string text;
      switch (ex.Error)
      {
        case ContactsServiceError.Unknow:
          this.HandleWebException(ex.InnerException as WebException);
          return;
        case ContactsServiceError.NotFound:
          text = Kernel.ContactsResources.ContactNotFound;
          break;
        case ContactsServiceError.Conflict:
          text = Kernel.ContactsResources.ContactConflict;
          break;
        case ContactsServiceError.DuplicatdConflict:
          text = string.IsNullOrEmpty(ex.Message) ? Kernel.ContactsResources.DuplicatedContactConflict : ex.Message;
          break;
        default:
          return;
      }
      CoalaCommonDialog.MessageStop_(text);
    }

    /// <summary>
    /// Only Unknow errors are shown, through the web exception handler; any other LinkUp service
    /// error is silent.
    /// </summary>
    private void HandleLinkUpServiceException(LinkUpServiceException ex)
    {
      if (ex == null || ex.Error != LinkUpServiceError.Unknow)
        return;
      this.HandleWebException(ex.InnerException as WebException);
    }

    /// <summary>
    /// The message always starts with "Erreur Http". Only a protocol error with an HTTP response
    /// adds a line such as "Code 404 NotFound" followed directly by the response body, when there
    /// is one; any other status shows the bare heading.
    /// </summary>
    private void HandleWebException(WebException ex)
    {
      if (ex == null)
        return;
      StringBuilder stringBuilder = new StringBuilder("Erreur Http");
      if (ex.Status == WebExceptionStatus.ProtocolError)
      {
        if (ex.Response is HttpWebResponse response)
        {
          using (Stream responseStream = response.GetResponseStream())
          {
            using (StreamReader streamReader = new StreamReader(responseStream))
            {
              string end = streamReader.ReadToEnd();
              stringBuilder.AppendLine();
              stringBuilder.AppendFormat("Code {0} {1}", (int) response.StatusCode, response.StatusCode.ToString());
              if (!string.IsNullOrEmpty(end))
                stringBuilder.AppendLine(end);
            }
          }
        }
      }
      CoalaCommonDialog.MessageStop_(stringBuilder.ToString());
    }

    /// <summary>
    /// Runs the "etatsContratsEdi" rubric with the file's SIRET for today pushed as its only
    /// argument; a null SIRET is formatted as an empty string.
    /// </summary>
    public void OpenSupervisorEdiCompany(Company company)
    {
      ObjetLangageGOO objetLangageGoo = (ObjetLangageGOO) ObjetLangageGOO.objetLangageGOOClass._NewNoReferenceWith_(null);
      objetLangageGoo.Valeurs["classe"] = "SuperviseurEdi";
      ValueStack aArguments = new ValueStack();
      Kernel.Model.Dossier.Dossier dossier = Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(company.Code);
      string s = string.Format("{0}", dossier.GetValueIdFor_date_("Siret", CoalaDateTime.Aujourdhui()));
      aArguments.PushString(s);
      objetLangageGoo.ExecuterRubriqueChaineDeNom_au_arguments_types_("etatsContratsEdi", CoalaDateTime.Aujourdhui(), aArguments);
    }

    /// <summary>
    /// Creates the form for the company unless a visible one is cached, then shows and focuses the
    /// cached form for its code; null does nothing.
    /// </summary>
    public void OpenFinancialOutStanding(Company company)
    {
      if (company == null)
        return;
      if (!this.FinancialOutStandingAlreadyOpen(company))
      {
        FinancialOutstandingForm instance = new FinancialOutstandingForm(company.Code, company.Name);
        this.financialOutstandingOpen.Add(instance);
      }
      FinancialOutstandingForm outstandingForm = this.financialOutstandingOpen[this.financialOutstandingOpen.FindIndex(w => w.CompanyCode == company.Code)];
      if (outstandingForm == null)
        return;
      outstandingForm.Show();
      outstandingForm.Focus();
    }

    /// <summary>
    /// Mirrors GedAlreadyOpen: true only for a visible cached form, while a hidden one is disposed
    /// and its entries for the code are removed.
    /// </summary>
    private bool FinancialOutStandingAlreadyOpen(Company company)
    {
      if (!this.financialOutstandingOpen.Exists(w => w.CompanyCode == company.Code))
        return false;
      FinancialOutstandingForm outstandingForm = this.financialOutstandingOpen[this.financialOutstandingOpen.FindIndex(w => w.CompanyCode == company.Code)];
      if (outstandingForm.Visible)
        return true;
      outstandingForm.Dispose();
      this.financialOutstandingOpen.RemoveAll(w => w.CompanyCode == company.Code);
      return false;
    }

    /// <summary>
    /// Unknown state is rechecked with errors shown. A company not activated is offered the
    /// activation wizard only to a LinkUp administrator on a non-local install; anyone else gets a
    /// notice. An activated company, or one whose state is still unknown, opens on LinkUp if the
    /// user is a LinkUp collaborator on it. The finally block rechecks the state and refreshes the
    /// current company's tiles when it is now activated.
    /// </summary>
    protected void OpenLinkUpDossier(Company company, bool? isActivate)
    {
      Company comp = company;
      if (!isActivate.HasValue)
        isActivate = this.IsLinkUpActivatedCompany(comp.Code, true);
      try
      {
        // == false is false for null, so an unknown state falls into the else branch and is
        // handled like an activated company.
        if (isActivate == false)
        {
          if (LinkUpManager.Instance.IsAdministrator(((ObjetGOO) Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte()).Nom))
          {
            if (CoalaManager.Instance.IsLocal)
              CoalaCommonDialog.MessageExclam_(MireVan.Properties.Resources.LU_NotActivatedCompany);
            else
              this.OpenLinkUpWizard(comp);
          }
          else
            CoalaCommonDialog.MessageExclam_(MireVan.Properties.Resources.LU_NotActivatedCompany);
        }
        else if (!LinkUpManager.Instance.CurrentUserIsLinkUpCollaboratorForCompany(comp.Code))
          CoalaCommonDialog.MessageExclam_(MireVan.Properties.Resources.LU_NotActivatedUser);
        else
          comp.OpenLinkUpExperts();
      }
      catch (LinkUpManagerException ex)
      {
        this.HandleLinkUpManagerException(ex);
      }
      finally
      {
        if (IsLinkUpActivatedCompany(comp.Code, true) == true)
          this.RefreshModelFor(this.CurrentCompany, false);
      }
    }

    private void OpenLinkUpWizard(Company company)
    {
      LinkUpWizard linkUpWizard = new LinkUpWizard(company.Code);
      linkUpWizard.ShowDialog();
    }

    public void OpenConseils(Company comp)
    {
      if (!comp.OpenConseils())
        return;
      BackgroundWorker backgroundWorker = new BackgroundWorker();
      backgroundWorker.DoWork += new DoWorkEventHandler(this.bgw_DoWork);
      backgroundWorker.WorkerReportsProgress = true;
      backgroundWorker.WorkerSupportsCancellation = true;
      backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgw_RunWorkerConseilsCompleted);
      backgroundWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Converts the clicked revision date to a Coala date, finds the fiscal year containing it
    /// inside a MutexHelper.LockExt scope, and opens the revision at that date; a date outside
    /// every fiscal year shows a stop message.
    /// </summary>
    public void ouvrirRevision_OnClick(object sender, EventArgs e)
    {
      TagRevision tag = (TagRevision) ((ToolStripItem) sender).Tag;
      DateTime dte = tag.dte;
      Company companyOrEntity = this.GetCurrentCompanyOrEntity(tag.isCompany);
      int date = CoalaDateTime.FromDayMonthYear(dte.Day, dte.Month, dte.Year);
      Kernel.Model.Dossier.Dossier _dossier = Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(companyOrEntity.Code);
      if (_dossier == null)
        return;
      ExerciceComptable exerciceComptable;
      using (MutexHelper.MutexReleaser mutexReleaser = MutexHelper.LockExt(() => new { Name = "ouvrirRevision_ExerciceAu" }))
        exerciceComptable = _dossier.Comptabilite.ExerciceAu_(date);
      if (exerciceComptable == null)
      {
        CoalaCommonDialog.MessageStop_("Impossible de ouvrir la révision : il n'y a pas d'exercice comptable au " + CoalaDateTime.PrintJourMoisAnnee(date) + ".", null, null);
      }
      else
      {
        this.ActionSurLaRevision(CompanyModel.ActionType.Open, exerciceComptable, date, tag.isCompany);
      }
    }

    /// <summary>
    /// Creates a new revision for the fiscal year containing the tagged period end, then clears
    /// HasRevision and reopens the company so that the revision tile is rebuilt.
    /// </summary>
    public void creerRevision_OnClick(object sender, EventArgs e)
    {
      TagRevision tag = (TagRevision) ((ToolStripItem) sender).Tag;
      DateTime dte = tag.dte;
      Company companyOrEntity = this.GetCurrentCompanyOrEntity(tag.isCompany);
      int date = CoalaDateTime.FromDayMonthYear(dte.Day, dte.Month, dte.Year);
      Kernel.Model.Dossier.Dossier _dossier = Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(companyOrEntity.Code);
      if (_dossier == null)
        return;
      ExerciceComptable exerciceComptable = _dossier.Comptabilite.ExerciceAu_(date);
      if (exerciceComptable == null)
      {
        CoalaCommonDialog.MessageStop_("Impossible de créer la révision : il n'y a pas d'exercice comptable au " + CoalaDateTime.PrintJourMoisAnnee(date) + ".", null, null);
      }
      else
      {
        this.ActionSurLaRevision(CompanyModel.ActionType.Create, exerciceComptable, 0, tag.isCompany);
        companyOrEntity.HasRevision = null;
        this.OpenCompany(companyOrEntity, tag.isCompany);
      }
    }

    /// <summary>
    /// Deletes a revision of the fiscal year containing the tagged date, then clears HasRevision
    /// and reopens the company to rebuild its tiles; with no fiscal year a stop message says the
    /// accounting is not created.
    /// </summary>
    public void supprimerRevision_OnClick(object sender, EventArgs e)
    {
      TagRevision tag = (TagRevision) ((ToolStripItem) sender).Tag;
      DateTime dte = tag.dte;
      Company companyOrEntity = this.GetCurrentCompanyOrEntity(tag.isCompany);
      int date = CoalaDateTime.FromDayMonthYear(dte.Day, dte.Month, dte.Year);
      Kernel.Model.Dossier.Dossier _dossier = Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(companyOrEntity.Code);
      if (_dossier == null)
        return;
      ExerciceComptable exerciceComptable = _dossier.Comptabilite.ExerciceAu_(date);
      if (exerciceComptable == null)
      {
        CoalaCommonDialog.MessageStop_("La Comptabilité n'est pas créée.", null, null);
      }
      else
      {
        this.ActionSurLaRevision(CompanyModel.ActionType.Delete, exerciceComptable, 0, tag.isCompany);
        companyOrEntity.HasRevision = null;
        this.OpenCompany(companyOrEntity, tag.isCompany);
      }
    }

    /// <summary>
    /// A period item opens the accounting at the period start date, while "Ouvrir" opens it at
    /// today's date, since that item carries the current time.
    /// </summary>
    public void OpenAccounting(object sender, EventArgs e)
    {
      TagComptabilite tag = (TagComptabilite) ((ToolStripItem) sender).Tag;
      DateTime dte = tag.dte;
      Company currentComp = this.GetCurrentCompanyOrEntity(tag.isCompany);
      int date = CoalaDateTime.FromDayMonthYear(dte.Day, dte.Month, dte.Year);
      Kernel.Model.Dossier.Dossier dossier = Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(currentComp.Code);
      this.ActionSurLaComptabilite(CompanyModel.ActionType.Open, dossier, date, tag.isCompany);
    }

    /// <summary>
    /// Creates the accounting of the current file and reopens the company so that the accounting
    /// tile switches to its open state.
    /// </summary>
    public void CreateAccounting(object sender, EventArgs e)
    {
      TagComptabilite tag = (TagComptabilite) ((ToolStripItem) sender).Tag;
      DateTime dte = tag.dte;
      Company companyOrEntity = this.GetCurrentCompanyOrEntity(tag.isCompany);
      int date = CoalaDateTime.FromDayMonthYear(dte.Day, dte.Month, dte.Year);
      Kernel.Model.Dossier.Dossier _dossier = Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(companyOrEntity.Code);
      this.ActionSurLaComptabilite(CompanyModel.ActionType.Create, _dossier, 0, tag.isCompany);
      this.OpenCompany(companyOrEntity, tag.isCompany);
    }

    private Company GetCurrentCompanyOrEntity(bool isCompany) => isCompany ? this.CurrentCompany : CompanyModel.CurrentEntity;

    /// <summary>
    /// Assigning a company goes through the CurrentCompany setter and raises CurrentCompanyChanged;
    /// assigning an entity raises no event.
    /// </summary>
    public void SetCurrentCompanyOrEntity(Company compa, bool isCompany)
    {
      if (isCompany)
        this.CurrentCompany = compa;
      else
        CompanyModel.CurrentEntity = compa;
    }

    /// <summary>
    /// ActionSurLaRevision handles all three values, while ActionSurLaComptabilite handles only
    /// Open and Create.
    /// </summary>
    private enum ActionType
    {
      Open,
      Create,
      Delete,
    }
  }
}
