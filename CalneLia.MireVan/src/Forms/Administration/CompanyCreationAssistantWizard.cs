/*
 * Collects the data needed to create a company through a six-page Windows Forms wizard: a welcome
 * page, identity, address, fiscal settings, social and fiscal contacts, and a closing page. The
 * view stays passive: the constructor builds a CompanyCreationAssistantPresenter and hands it the
 * view, and each data page's ValidatePage handler asks that presenter whether the page may be
 * left. The presenter fills combos through the Set... and AutoComplete... methods, reads entries
 * back through the string and object properties, and reports problems through ShowError, which
 * pins messages on controls through one shared error provider. Typing in the activity and contact
 * combos is relayed to the presenter as events. Leave handlers wipe text that matches no known
 * entry, and the Clear... methods detach the relay handlers while they reset text, so that
 * clearing does not start another lookup.
 */
using CalneLia.Core.Model.Contact;
using CalneLia.MireVan.Forms.Administration.Contact;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.ErrorProviderExt;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.Gui.Widgets.Wizard;
using CalneLia.Kernel.DataLayer;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Model.Site;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace CalneLia.MireVan.Forms.Administration
{
    /// <summary>
    /// Creation Assistant View.
    /// </summary>
    /// <remarks>
    /// Implement wizard action view's interface.
    /// </remarks>
    public class CompanyCreationAssistantWizard : Kernel.Core.Gui.Widgets.Wizard.Wizard, ICompanyCreationAssistantView
    {
        #region Visual components

        /// <summary>
        /// Reassigned by every AddLegendLabel call, so after construction it refers only to the
        /// legend added last, which is the one on the fiscal page.
        /// </summary>
        private WLabel legendLabel;
        /// <summary>
        /// The six pages, in the order the constructor lists them in Pages: welcome, identity,
        /// address, fiscal, contacts, thanks.
        /// </summary>
        private WizardWelcomePage welcomePage;
        private WizardPage companyInformations;
        private WizardPage companyAddress;
        private WizardPage companyFiscal;
        private WizardPage companyContacts;
        private WizardThanksPage thanksPage;
        /// <summary>
        /// One docked-fill container per data page; each Initialize...Component method adds that
        /// page's labelled controls to it in display order.
        /// </summary>
        private WGroupContainer companyInformationsPageContainer;
        private WGroupContainer companyAddressPageContainer;
        private WGroupContainer companyFiscalPageContainer;
        private WGroupContainer companyContactsPageContainer;
        /// <summary>
        /// Each WLabelControl pairs a caption Label with an input Widget. The public properties
        /// read Widget.Text or Widget.Value, and ShowError attaches its messages to the whole pair.
        /// </summary>
        private WLabelControl<WCombo> filesGroupControl;
        private WLabelControl<WText> companyNameControl;
        private WLabelControl<WText> companyCodeControl;
        /// <summary>
        /// Its selection decides which of the four controls below are visible (see
        /// PersonCategory_TextChanged). The two category strings are compared literally, so they
        /// must stay identical in both places.
        /// </summary>
        private WLabelControl<WCombo> personCategoryControl;
        private WLabelControl<WCombo> civilityControl;
        private WLabelControl<WText> companyRaisonSocialeControl;
        private WLabelControl<WText> companyPersonNameControl;
        private WLabelControl<WText> companyPersonFirstNameControl;
        /// <summary>
        /// Both activity combos hold the same IContactActivity items. The code combo shows the Ape
        /// member and the name combo shows the Activite member, and each one writes into the other
        /// when the presenter passes a sourceName.
        /// </summary>
        private WLabelControl<WCombo> activityCodeControl;
        private WLabelControl<WCombo> activityNameControl;
        private WLabelControl<WDateTime2> companyBeginDateActivityControl;
        private WLabelControl<WText> companySiretControl;
        private WLabelControl<WCombo> companyLegalFormControl;
        private WLabelControl<WCheck> companyWithMdpControl;
        /// <summary>
        /// Created in the constructor rather than through the components container. ShowError adds
        /// messages to it, and ClearErrors removes all of them at once, on every page.
        /// </summary>
        private ErrorProviderEx errorProvider;
        private WLabelControl<WText> numberAddressControl;
        private WLabelControl<WCombo> extensionAddressControl;
        private WLabelControl<WText> roadAddressControl;
        private WLabelControl<WText> additionalAddressControl;
        private WLabelControl<WText> postalAddressControl;
        private WLabelControl<WText> postalCodeAddressControl;
        private WLabelControl<WText> townAddressControl;
        private WLabelControl<WText> inseeCodeAddressControl;
        private WLabelControl<WText> mailAddressControl;
        private WLabelControl<WCombo> fiscalStatusControl;
        private WLabelControl<WCombo> fiscalSystemControl;
        private WLabelControl<WCombo> tvaSystemControl;
        private WLabelControl<WCombo> tvaFrequencyControl;
        private WLabel emptyLabel;
        /// <summary>
        /// Ten EDI text fields on the fiscal page. Every one of their labels gets the
        /// EDIMandatoryField tooltip, and most of them have a matching ShowError case.
        /// </summary>
        private WLabelControl<WText> editdfcRofControl;
        private WLabelControl<WText> editdfcMereRofControl;
        private WLabelControl<WText> editdfcFilleRofControl;
        private WLabelControl<WText> editdfcCvaeRofControl;
        private WLabelControl<WText> editvaRofControl;
        private WLabelControl<WText> edipaiementCvaRofControl;
        private WLabelControl<WText> edipaiementIsRofControl;
        private WLabelControl<WText> edipaiementTsRofControl;
        private WLabelControl<WText> edipaiementRcmRofControl;
        private WLabelControl<WText> cfeRofControl;
        private WLabel socialContactsLabel;
        /// <summary>
        /// The URSSAF and medicine combos share Widget_DrawItem, which finds the matching contact
        /// list through the widget's Name (see GetNameList).
        /// </summary>
        private WLabelControl<WCombo> urssafControl;
        private WLabelControl<WCombo> medicineControl;
        private WLabel fiscalContactsLabel;
        /// <summary>
        /// The SIE and OGA combos hold different contact types, so each has its own draw handler
        /// that reads LstSie or LstOga directly.
        /// </summary>
        private WLabelControl<WCombo> sieControl;
        private WLabelControl<WCombo> ogaControl;
        /// <summary>
        /// Resource lookups use keys: labels and titles use fixed keys, while ShowError and
        /// ShowInformation use the enum value's name as the key when no explicit message is given.
        /// </summary>
        private ResourceManager rm;
        private Dictionary<string, string> dicoVilles;
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructeur

        /// <summary>
        /// Construction order matters: the presenter first, then the resources, then the pages,
        /// then each page's controls, and finally registration of the pages with the base wizard.
        /// </summary>
        public CompanyCreationAssistantWizard()
        {
            // The presenter receives this view before any page or control field has been assigned.
            // The contacts service is taken from the current site object and passed on as
            // IContactsService.
            this.Presenter = new CompanyCreationAssistantPresenter(this, Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().ContactsService as IContactsService);

            // Sets up the components container and the client size before anything else is added
            // to the form.
            this.InitializeComponent();
            // Must come before the first GetString call just below, because every caption, title
            // and error text is read through rm.
            this.rm = new ResourceManager(typeof(CompanyCreationAssistantWizard));
            this.errorProvider = new ErrorProviderEx();

            // The wizard title comes from the "Title" resource key.
            this.SetTitle(this.rm.GetString("Title"));

            // Welcome page
            this.welcomePage =
                new WizardWelcomePage
                {
                    Title = this.rm.GetString("WelcomePageTitle"),
                    Description = this.rm.GetString("WelcomePageDescription"),
                    Message = this.rm.GetString("WelcomePageMessage"),
                    NextPage = this.companyInformations,
                    BackVisible = false,
                    HelpVisible = false
                };

            // Information page
            this.companyInformations =
                new WizardPage
                {
                    Title = this.rm.GetString("CompanyPageTitle"),
                    PreviousPage = this.welcomePage,
                    NextPage = this.companyAddress,
                    HelpVisible = false
                };
            // Setting ea.Cancel when the presenter rejects the identity page keeps the user on it.
            // The presenter receives only which page is being validated and reads the values
            // through the view's properties.
            this.companyInformations.ValidatePage += (s, ea) =>
            {
                ea.Cancel = !this.Presenter.ValidatePage(CompanyCreationAssistantWizardPage.CompanyInformations);
            };

            // Company address
            this.companyAddress =
                new WizardPage
                {
                    Title = this.rm.GetString("CompanyPageAddressTitle"),
                    PreviousPage = this.companyInformations,
                    NextPage = this.companyFiscal,
                    FinishVisible = true,
                    FinishEnabled = true,
                    HelpVisible = false
                };
            // Same pattern for the address page. From this page onwards Finish is visible and
            // enabled, so the user can finish without visiting the later pages. Validation still
            // runs for the page being left.
            this.companyAddress.ValidatePage += (s, ea) =>
            {
                ea.Cancel = !this.Presenter.ValidatePage(CompanyCreationAssistantWizardPage.CompanyAddress);
            };

            // Company fiscal
            this.companyFiscal =
                new WizardPage
                {
                    Title = this.rm.GetString("CompanyPageFiscalTitle"),
                    PreviousPage = this.companyAddress,
                    NextPage = this.companyContacts,
                    FinishVisible = true,
                    FinishEnabled = true,
                    HelpVisible = false
                };
            // Validation for the fiscal page; it fails on bad EDI reference values, which
            // ShowError reports through the Bad...Rof cases.
            this.companyFiscal.ValidatePage += (s, ea) =>
            {
                ea.Cancel = !this.Presenter.ValidatePage(CompanyCreationAssistantWizardPage.CompanyFiscal);
            };


            // Company contacts
            this.companyContacts =
                new WizardPage
                {
                    Title = this.rm.GetString("CompanyPageContactsTitle"),
                    PreviousPage = this.companyFiscal,
                    NextPage = this.thanksPage,
                    FinishVisible = true,
                    FinishEnabled = true,
                    HelpVisible = false
                };
            // Validation for the contacts page, the last page before the thanks page.
            this.companyContacts.ValidatePage += (s, ea) =>
            {
                ea.Cancel = !this.Presenter.ValidatePage(CompanyCreationAssistantWizardPage.CompanyContacts);
            };

            // Thanks page
            this.thanksPage =
                new WizardThanksPage
                {
                    Title = string.Empty /* Nécessaire pour ne pas avoir un affichage par défaut */,
                    Description = this.rm.GetString("ThanksPageDescription"),
                    ContinueText = string.Empty,
                    PreviousPage = this.companyContacts,
                    BackVisible = true,
                    BackEnabled = true,
                    NextVisible = false,
                    NextEnabled = false,
                    FinishVisible = true,
                    FinishEnabled = true,
                    CancelVisible = false,
                    HelpVisible = false
                };

            // These four calls must follow page creation, because each one adds its container to
            // the matching page's Controls collection.
            this.InitializeCompanyInformationsComponent();
            this.InitializeCompanyAddressComponent();
            this.InitializeCompanyFiscalComponent();
            this.InitializeCompanyContactsComponent();

            // Lets form-level KeyDown and KeyUp handlers, attached through the IView events below,
            // see keystrokes before the focused control handles them.
            this.KeyPreview = true;

            // Wizard pages
            this.BeginInit();
            // Registers the pages inside a BeginInit/EndInit pair; the array order is the order in
            // which the wizard holds the pages.
            this.Pages =
                new WizardPage[]
                {
                    this.welcomePage,
                    this.companyInformations,
                    this.companyAddress,
                    this.companyFiscal,
                    this.companyContacts,
                    this.thanksPage
                };
            // Ends the initialisation block opened by BeginInit, after all six pages are in place.
            this.EndInit();
        }
        #endregion

        #region Gestion de l'affichage
        /// <summary>
        /// Retourne la forme juridique, ou null si elle est vide.
        /// </summary>
        private string TreatLegalFormCompany(string legalForm)
        {
            // Turns null, empty or whitespace-only text into null and returns any other value
            // unchanged: "SARL" gives "SARL", while "" and "  " both give null. CompanyLegalForm
            // uses it, so callers never receive a blank legal form.
            var result = string.IsNullOrWhiteSpace(legalForm) ? null : legalForm == " " ? null : legalForm;
            return result;
        }
        #endregion

        #region Interface Implementation

        /// <summary>
        /// Display an error.
        /// </summary>
        /// <param name="error">Specify the kind of the error.</param>
        public void ShowError(CompanyCreationAssistantWizardError error, string errorMessage)
        {
            // Get the error message from the enum 
            string error_ = string.IsNullOrEmpty(errorMessage) ? this.rm.GetString(error.ToString()) : errorMessage;

            // Each error kind marks one control, except CompanyNameAndCompanyCodeEmpty, which
            // marks both the name and the code. Error kinds without a case are ignored. Messages
            // stay in place until ClearErrors is called, so the caller is expected to clear them
            // before re-validating.
            switch (error)
            {
                // Example: for FilesGroupEmpty with an empty errorMessage, the text comes from the
                // "FilesGroupEmpty" resource key and appears beside the files-group selector.
                case CompanyCreationAssistantWizardError.FilesGroupEmpty:
                    {
                        this.errorProvider.SetError(this.filesGroupControl, error_);
                    }
                    break;
                // The same message is shown on both controls, because either field may satisfy the
                // rule.
                case CompanyCreationAssistantWizardError.CompanyNameAndCompanyCodeEmpty:
                    {
                        this.errorProvider.SetError(this.companyNameControl, error_);
                        this.errorProvider.SetError(this.companyCodeControl, error_);
                    }
                    break;
                case CompanyCreationAssistantWizardError.PersonNameEmpty:
                    {
                        this.errorProvider.SetError(this.companyPersonNameControl, error_);
                    }
                    break;
                case CompanyCreationAssistantWizardError.RaisonSocialeEmpty:
                    {
                        this.errorProvider.SetError(this.companyRaisonSocialeControl, error_);
                    }
                    break;
                // Three different error kinds (special character, already exists, and the empty
                // case above) all mark the company-name control; the message text is what tells
                // them apart.
                case CompanyCreationAssistantWizardError.CompanyNameHasSpecialCharacter:
                    {
                        this.errorProvider.SetError(this.companyNameControl, error_);
                    }
                    break;
                case CompanyCreationAssistantWizardError.CompanyNameAlreadyExist:
                    {
                        this.errorProvider.SetError(this.companyNameControl, error_);
                    }
                    break;
                case CompanyCreationAssistantWizardError.CompanyCodeHasSpecialCharacter:
                    {
                        this.errorProvider.SetError(this.companyCodeControl, error_);
                    }
                    break;
                case CompanyCreationAssistantWizardError.BadLengthCompanyCode:
                    {
                        this.errorProvider.SetError(this.companyCodeControl, error_);
                    }
                    break;
                case CompanyCreationAssistantWizardError.CompanyCodeAlreadyExist:
                    {
                        this.errorProvider.SetError(this.companyCodeControl, error_);
                    }
                    break;
                // A SIRET error appears beside the SIRET field on the identity page.
                case CompanyCreationAssistantWizardError.BadCompanySiret:
                    {
                        this.errorProvider.SetError(this.companySiretControl, error_);
                    }
                    break;
                case CompanyCreationAssistantWizardError.BadEmail:
                    {
                        this.errorProvider.SetError(this.mailAddressControl, error_);
                    }
                    break;
                // The two e-mail error kinds share the mail control and differ only in their
                // message.
                case CompanyCreationAssistantWizardError.BadEmailLower:
                    {
                        this.errorProvider.SetError(this.mailAddressControl, error_);
                    }
                    break;
                // From here on, each EDI error kind maps one-to-one to its fiscal-page text field.
                case CompanyCreationAssistantWizardError.BadEditdfcRof:
                    {
                        this.errorProvider.SetError(this.editdfcRofControl, error_);
                    }
                    break;
                case CompanyCreationAssistantWizardError.BadEditdfcFilleRof:
                    {
                        this.errorProvider.SetError(this.editdfcFilleRofControl, error_);
                    }
                    break;
                case CompanyCreationAssistantWizardError.BadEditdfcCvaeRof:
                    {
                        this.errorProvider.SetError(this.editdfcCvaeRofControl, error_);
                    }
                    break;
                case CompanyCreationAssistantWizardError.BadEditvaRof:
                    {
                        this.errorProvider.SetError(this.editvaRofControl, error_);
                    }
                    break;
                case CompanyCreationAssistantWizardError.BadEdipaiementIsRof:
                    {
                        this.errorProvider.SetError(this.edipaiementIsRofControl, error_);
                    }
                    break;
                case CompanyCreationAssistantWizardError.BadEdipaiementTsRof:
                    {
                        this.errorProvider.SetError(this.edipaiementTsRofControl, error_);
                    }
                    break;
                // The CVAE payment error marks edipaiementCvaRofControl, whose field name spells
                // CVAE as "Cva".
                case CompanyCreationAssistantWizardError.BadEdipaiementCvaeRof:
                    {
                        this.errorProvider.SetError(this.edipaiementCvaRofControl, error_);
                    }
                    break;
                case CompanyCreationAssistantWizardError.BadEdipaiementRcmRof:
                    {
                        this.errorProvider.SetError(this.edipaiementRcmRofControl, error_);
                    }
                    break;
                case CompanyCreationAssistantWizardError.BadCfeRof:
                    {
                        this.errorProvider.SetError(this.cfeRofControl, error_);
                    }
                    break;
                // Any other error value leaves the controls unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// Passage au contrôle suivant.
        /// </summary>
        /// <param name="sender">Intervenant.</param>
        /// <param name="e">Arguments de l'évènement.</param>
        public void SelectNextCreationAssistantControl(object sender, KeyEventArgs e)
        {
            // Tab and Return both move focus forward to the next tab stop inside sender, including
            // nested controls and wrapping back to the first one. The start point is the form's
            // ActiveControl, and sender must be a Control, or the cast throws.
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
            {
                ((Control)sender).SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Display an info.
        /// </summary>
        /// <param name="information">Specify the kind of the info.</param>
        public void ShowInformation(
            CompanyCreationAssistantWizardInformation information, string informationMessage)
        {
            // Get the information message from the enum
            string info = string.IsNullOrEmpty(informationMessage) ? this.rm.GetString(information.ToString()) : informationMessage;

            // Only MandatoryAttributeEDI opens a dialog; any other value is ignored. The message is
            // resolved as in ShowError.
            switch (information)
            {
                // Shown as a modal information box captioned "Information".
                case CompanyCreationAssistantWizardInformation.MandatoryAttributeEDI:
                    {
                        CoalaCommonDialog.MessageInfo_(info, "Information", null);
                    }
                    break;
                // Nothing
                default:
                    break;
            }
        }

        /// <summary>
        /// Get the current wizard page.
        /// </summary>
        public CompanyCreationAssistantWizardPage GetCurrentWizardPage()
        {
            // Translates the wizard's current page object back into the enum. Any page it does not
            // recognise is reported as WelcomePage.
            return GetWizardPage(this.SelectedPage);
        }

        /// <summary>
        /// Set the current wizard page.
        /// </summary>
        public void SetCurrentWizardPage(CompanyCreationAssistantWizardPage page)
        {
            // Maps each enum value to its page object. A value not listed here leaves the current
            // page unchanged.
            switch (page)
            {
                case CompanyCreationAssistantWizardPage.WelcomePage:
                    this.SelectedPage = this.welcomePage;
                    break;

                case CompanyCreationAssistantWizardPage.CompanyInformations:
                    this.SelectedPage = this.companyInformations;
                    break;

                case CompanyCreationAssistantWizardPage.CompanyAddress:
                    this.SelectedPage = this.companyAddress;
                    break;

                case CompanyCreationAssistantWizardPage.CompanyContacts:
                    this.SelectedPage = this.companyContacts;
                    break;

                case CompanyCreationAssistantWizardPage.CompanyFiscal:
                    this.SelectedPage = this.companyFiscal;
                    break;

                case CompanyCreationAssistantWizardPage.ThanksPage:
                    this.SelectedPage = this.thanksPage;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Clear all errors from every page.
        /// </summary>
        public void ClearErrors()
        {
            // Removes every message set through ShowError at once, because all pages share this
            // single provider.
            this.errorProvider.Clear();
        }

        /// <summary>
        /// Set company informations.
        /// </summary>
        /// <param name="lstFilesGroup">liste des groupes de dossier</param>
        /// <param name="lstLegalForms">liste des formes juridique</param>
        public void SetCompanyInformations(
            List<string> lstFilesGroup, List<string> lstLegalForms)
        {
            // Clears old bindings before the list is swapped, so that only the new list feeds the
            // combo.
            this.filesGroupControl.Widget.DataBindings.Clear();
            this.filesGroupControl.Widget.DataSource = lstFilesGroup;
            // A value is preselected only when the list has exactly one entry. With zero, several,
            // or a null list, no explicit selection is made.
            if (lstFilesGroup != null && lstFilesGroup.Count() == 1)
                ((ComboBox)(this.filesGroupControl.Widget)).SelectedItem = lstFilesGroup[0];

            /* Personne */
            // Catégorie personne
            this.personCategoryControl.Widget.DataBindings.Clear();
            // These two literal strings are the ones PersonCategory_TextChanged compares against.
            // Selecting the first entry puts the page in legal-entity mode: company name shown,
            // person fields hidden.
            var personneCategoryList = new List<string> { "Personne morale", "Personne physique" };
            this.personCategoryControl.Widget.DataSource = personneCategoryList;
            ((ComboBox)(this.personCategoryControl.Widget)).SelectedItem = personneCategoryList[0];

            // Civilité
            this.civilityControl.Widget.DataBindings.Clear();
            // The leading empty string makes "no civility" the default choice.
            var civilityList = new List<string> { "", "M", "Mme", "Melle" };
            this.civilityControl.Widget.DataSource = civilityList;
            ((ComboBox)(this.civilityControl.Widget)).SelectedItem = civilityList[0];

            // Forme juridique
            this.companyLegalFormControl.Widget.DataBindings.Clear();
            // A null list is accepted here; the single-item preselection below checks for null
            // first.
            this.companyLegalFormControl.Widget.DataSource = lstLegalForms;
            if (lstLegalForms != null && lstLegalForms.Count() == 1)
                ((ComboBox)(this.companyLegalFormControl.Widget)).SelectedItem = lstLegalForms[0];
            // Gives focus to the legal-form selector once the identity lists are loaded.
            this.companyLegalFormControl.Select();

            this.companyInformations.Refresh();

        }

        /// <summary>
        /// Set company address.
        /// </summary>
        /// <param name="lstExtensionAddress">liste des extensions d'adresses</param>
        public void SetCompanyAddress(List<string> lstExtensionAddress, List<IContactVille> source)
        {
            //Extension
            this.extensionAddressControl.Widget.DataBindings.Clear();
            // Address extensions are handled the same way: old bindings are cleared and an entry
            // is preselected only when there is exactly one.
            this.extensionAddressControl.Widget.DataSource = lstExtensionAddress;
            if (lstExtensionAddress != null && lstExtensionAddress.Count() == 1)
                ((ComboBox)(this.extensionAddressControl.Widget)).SelectedItem = lstExtensionAddress[0];

            // LstVilles is kept for the Leave handlers, which resolve "code | town" text back to a
            // city record. A null or empty list skips the autocomplete setup, so any earlier
            // suggestion sources stay in place.
            LstVilles = source;
            if (LstVilles != null && LstVilles.Any())
            {
                // Builds "postal code | town" suggestions, for example CodePostal "75001" and
                // Ville "Paris" give "75001 | Paris". Distinct removes repeats when several
                // records share both values.
                var myCollectionCP = new AutoCompleteStringCollection();
                LstVilles.Select(x => x.CodePostal + " | " + x.Ville).Distinct().ToList().ForEach(c =>
                {
                    myCollectionCP.Add(c);
                });
                // Built-in suggest-and-append autocomplete, fed only by the custom source just
                // built.
                this.postalCodeAddressControl.Widget.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                this.postalCodeAddressControl.Widget.AutoCompleteSource = AutoCompleteSource.CustomSource;
                this.postalCodeAddressControl.Widget.AutoCompleteCustomSource = myCollectionCP;

                var myCollectionVille = new AutoCompleteStringCollection();
                // The same pairs in reverse order for the town field, for example "Paris | 75001".
                // PostalCodeAddress_Leave and TownAddress_Leave parse these exact " | " formats,
                // so the separator must stay in step with them.
                LstVilles.Select(x => x.Ville + " | " + x.CodePostal).Distinct().ToList().ForEach(c =>
                {
                    myCollectionVille.Add(c);
                });
                this.townAddressControl.Widget.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                this.townAddressControl.Widget.AutoCompleteSource = AutoCompleteSource.CustomSource;
                this.townAddressControl.Widget.AutoCompleteCustomSource = myCollectionVille;
            }

            this.companyAddress.Refresh();
        }

        /// <summary>
        /// Set company fiscal.
        /// </summary>
        /// <param name="lstFiscalStatus">Liste des status fiscaux</param>
        /// <param name="lstFiscalSystem">Liste des régimes fiscaux</param>
        /// <param name="lstTvaSystem">Liste des régimes de tva</param>
        /// <param name="lstTvaFrequency">Liste des fréquences de tva</param>
        public void SetCompanyFiscal(List<string> lstFiscalStatus,
            List<string> lstFiscalSystem,
            List<string> lstTvaSystem,
            List<string> lstTvaFrequency)
        {
            // The four fiscal combos follow one pattern: clear the bindings, bind the list, and
            // preselect only when the list holds exactly one entry.
            this.fiscalStatusControl.Widget.DataBindings.Clear();
            this.fiscalStatusControl.Widget.DataSource = lstFiscalStatus;
            if (lstFiscalStatus != null && lstFiscalStatus.Count() == 1)
                ((ComboBox)(this.fiscalStatusControl.Widget)).SelectedItem = lstFiscalStatus[0];

            this.fiscalSystemControl.Widget.DataBindings.Clear();
            this.fiscalSystemControl.Widget.DataSource = lstFiscalSystem;
            if (lstFiscalSystem != null && lstFiscalSystem.Count() == 1)
                ((ComboBox)(this.fiscalSystemControl.Widget)).SelectedItem = lstFiscalSystem[0];

            this.tvaSystemControl.Widget.DataBindings.Clear();
            this.tvaSystemControl.Widget.DataSource = lstTvaSystem;
            if (lstTvaSystem != null && lstTvaSystem.Count() == 1)
                ((ComboBox)(this.tvaSystemControl.Widget)).SelectedItem = lstTvaSystem[0];

            this.tvaFrequencyControl.Widget.DataBindings.Clear();
            this.tvaFrequencyControl.Widget.DataSource = lstTvaFrequency;
            if (lstTvaFrequency != null && lstTvaFrequency.Count() == 1)
                ((ComboBox)(this.tvaFrequencyControl.Widget)).SelectedItem = lstTvaFrequency[0];

            // Repaints the fiscal page after its four lists have changed.
            this.companyFiscal.Refresh();
        }

        /// <summary>
        /// Set company contacts.
        /// </summary>
        /// <param name="lstUrssaf">liste des contacts Urssaf</param>
        /// <param name="lstMedicine">liste des contacts Médecine du travail</param>
        /// <param name="lstSie">liste des contact SIE</param>
        /// <param name="lstOga">liste des contact OGA</param>
        public void SetCompanyContacts(List<ContactSocialAssistant> lstUrssaf,
            List<ContactSocialAssistant> lstMedicine,
            List<ContactSieAssistant> lstSie,
            List<ContactOgaAssistant> lstOga)
        {
            // The list is kept because the draw handler and UrssafControl_Leave look up contacts
            // by index and by InformationsContact.
            LstUrssaf = lstUrssaf;
            // DropDown style allows free typing, and each keystroke raises TextChanged, which is
            // relayed to the presenter as ContactUrssafChanged.
            urssafControl.Widget.DropDownStyle = ComboBoxStyle.DropDown;
            this.urssafControl.Widget.DataBindings.Clear();
            // ValueMember and DisplayMember name the properties of ContactSocialAssistant to use;
            // the rows themselves are painted by Widget_DrawItem.
            this.urssafControl.Widget.ValueMember = "FullName";
            this.urssafControl.Widget.DisplayMember = "InformationsContact";
            // Built-in autocomplete is off, because suggestions arrive through
            // AutoCompleteUrssafControl, which replaces Items directly.
            this.urssafControl.Widget.AutoCompleteMode = AutoCompleteMode.None;
            this.urssafControl.Widget.AutoCompleteSource = AutoCompleteSource.ListItems;
            // Items are appended rather than bound, so the combo holds the same objects, in the
            // same order, as LstUrssaf. Each call appends again and attaches one more DrawItem
            // handler.
            this.urssafControl.Widget.Items.AddRange(lstUrssaf.ToArray());
            // Owner drawing lets Widget_DrawItem add a marker image and highlight colours to each
            // row.
            this.urssafControl.Widget.DrawMode = DrawMode.OwnerDrawVariable;
            this.urssafControl.Widget.DrawItem += new DrawItemEventHandler(Widget_DrawItem);
            // Switches to a monospace font of the same size; the 20-pixel item height leaves room
            // for the image drawn at each row's left edge.
            urssafControl.Widget.Font = new Font(FontFamily.GenericMonospace, urssafControl.Widget.Font.Size);
            this.urssafControl.Widget.ItemHeight = 20;
            // As with the other combos, an entry is preselected only when exactly one contact is
            // offered.
            if (lstUrssaf != null && lstUrssaf.Count() == 1)
                urssafControl.Widget.SelectedItem = lstUrssaf[0];

            // The medicine combo is configured exactly like the URSSAF one and shares
            // Widget_DrawItem, which tells the two apart through the widget's Name.
            LstMedecine = lstMedicine;
            medicineControl.Widget.DropDownStyle = ComboBoxStyle.DropDown;
            this.medicineControl.Widget.DataBindings.Clear();
            this.medicineControl.Widget.ValueMember = "FullName";
            this.medicineControl.Widget.DisplayMember = "InformationsContact";
            this.medicineControl.Widget.AutoCompleteMode = AutoCompleteMode.None;
            this.medicineControl.Widget.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.medicineControl.Widget.Items.AddRange(lstMedicine.ToArray());
            this.medicineControl.Widget.DrawMode = DrawMode.OwnerDrawVariable;
            this.medicineControl.Widget.DrawItem += new DrawItemEventHandler(Widget_DrawItem);
            medicineControl.Widget.Font = new Font(FontFamily.GenericMonospace, medicineControl.Widget.Font.Size);
            this.medicineControl.Widget.ItemHeight = 20;
            if (lstMedicine != null && lstMedicine.Count() == 1)
                medicineControl.Widget.SelectedItem = lstMedicine[0];

            // Sie
            this.sieControl.Widget.DataBindings.Clear();
            // SIE contacts are a different type, so this combo uses Widget_DrawItemSie, which
            // indexes LstSie directly.
            LstSie = lstSie;
            sieControl.Widget.DropDownStyle = ComboBoxStyle.DropDown;
            this.sieControl.Widget.DataBindings.Clear();
            this.sieControl.Widget.ValueMember = "FullName";
            this.sieControl.Widget.DisplayMember = "InformationsContact";
            this.sieControl.Widget.AutoCompleteMode = AutoCompleteMode.None;
            this.sieControl.Widget.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.sieControl.Widget.Items.AddRange(lstSie.ToArray());
            this.sieControl.Widget.DrawMode = DrawMode.OwnerDrawVariable;
            this.sieControl.Widget.DrawItem += this.Widget_DrawItemSie;
            this.sieControl.Widget.Font = new Font(FontFamily.GenericMonospace, sieControl.Widget.Font.Size);
            this.sieControl.Widget.ItemHeight = 20;
            // A null list skips preselection, but Items.AddRange above has already run on the
            // list.
            if (lstSie != null)
            {
                if (lstSie.Count() == 1)
                    sieControl.Widget.SelectedItem = lstSie[0];
            }

            // Oga
            this.ogaControl.Widget.DataBindings.Clear();
            // OGA follows the same pattern, with Widget_DrawItemOga and LstOga.
            LstOga = lstOga;
            ogaControl.Widget.DropDownStyle = ComboBoxStyle.DropDown;
            this.ogaControl.Widget.DataBindings.Clear();
            this.ogaControl.Widget.ValueMember = "FullName";
            this.ogaControl.Widget.DisplayMember = "InformationsContact";
            this.ogaControl.Widget.AutoCompleteMode = AutoCompleteMode.None;
            this.ogaControl.Widget.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.ogaControl.Widget.Items.AddRange(lstOga.ToArray());
            this.ogaControl.Widget.DrawMode = DrawMode.OwnerDrawVariable;
            this.ogaControl.Widget.DrawItem += this.Widget_DrawItemOga;
            this.ogaControl.Widget.Font = new Font(FontFamily.GenericMonospace, ogaControl.Widget.Font.Size);
            this.ogaControl.Widget.ItemHeight = 20;
            if (lstOga != null && lstOga.Count() == 1)
                ogaControl.Widget.SelectedItem = lstOga[0];

            // Repaints the contacts page after its four combos have been filled.
            this.companyContacts.Refresh();
        }

        /// <summary>
        /// Set activities on control
        /// </summary>
        /// <param name="source">Listes des codes activités</param>
        public void SetActivitiesControl(List<IContactActivity> source)
        {
            // Controle sur le code activité
            LstActivities = source;
            // Caps the open list at 100 pixels high, so a long activity list scrolls instead of
            // covering the page.
            activityCodeControl.Widget.DropDownHeight = 100;
            activityCodeControl.Widget.DropDownStyle = ComboBoxStyle.DropDown;
            this.activityCodeControl.Widget.DataBindings.Clear();
            // The code combo displays each activity's Ape value, while the name combo below
            // displays the Activite value of the same objects.
            this.activityCodeControl.Widget.ValueMember = "Ape";
            this.activityCodeControl.Widget.DisplayMember = "Ape";
            this.activityCodeControl.Widget.AutoCompleteMode = AutoCompleteMode.None;
            this.activityCodeControl.Widget.AutoCompleteSource = AutoCompleteSource.ListItems;
            // Items are appended from source. Later filtering is done by
            // AutoCompleteActivityCodeControl, which clears and refills Items.
            this.activityCodeControl.Widget.Items.AddRange(source.ToArray());
            this.activityCodeControl.Widget.ItemHeight = 20;
            // Controle sur le nom de l'activité
            activityNameControl.Widget.DropDownHeight = 100;
            // The name combo mirrors the code combo's settings, differing only in the member it
            // shows.
            activityNameControl.Widget.DropDownStyle = ComboBoxStyle.DropDown;
            this.activityNameControl.Widget.DataBindings.Clear();
            this.activityNameControl.Widget.ValueMember = "Activite";
            this.activityNameControl.Widget.DisplayMember = "Activite";
            this.activityNameControl.Widget.AutoCompleteMode = AutoCompleteMode.None;
            this.activityNameControl.Widget.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.activityNameControl.Widget.Items.AddRange(source.ToArray());
            this.activityNameControl.Widget.ItemHeight = 20;

            // Repaints the identity page, where both activity combos live.
            this.companyInformations.Refresh();
        }

        /// <summary>
        /// Maps a combo to its contact list through the Widget.Name values assigned in
        /// InitializeCompanyContactsComponent. Any other name returns null, and Widget_DrawItem
        /// then draws nothing, so renaming those widgets silently stops their rows from being
        /// painted.
        /// </summary>
        private List<ContactSocialAssistant> GetNameList(ComboBox combo)
        {
            switch (combo.Name)
            {
                case "medicineControl":
                    {
                        return LstMedecine;
                    }

                case "urssafControl":
                    {
                        return LstUrssaf;
                    }
                default:
                    {
                        break;
                    }
            }
            return null;
        }

        /// <summary>
        /// Paints one row of the URSSAF or medicine dropdown. It fills the background, draws the
        /// contact's InformationsContact text 20 pixels in, and adds a marker image at the row's
        /// left edge when ContactCertifiePar is non-blank.
        /// </summary>
        private void Widget_DrawItem(object sender, DrawItemEventArgs e)
        {
            var listContacts = GetNameList((ComboBox)sender);
            if (listContacts == null) return;
            // The marker image is looked up by resource name each time a row is painted.
            var attachesImage = Kernel.Core.Gui.CoalaImage.GetResourceFromName("boutonradioenfonce");
            Brush brush = SystemBrushes.WindowText;
            // An index of -1 means there is no item to draw, so nothing is painted.
            if (e.Index > -1)
            {
                // The highlight order is: an index equal to _MouseIndex gets HotTrack, then a
                // selected row gets Highlight, and otherwise the row gets the plain window colour.
                if (e.Index == this._MouseIndex)
                {
                    e.Graphics.FillRectangle(SystemBrushes.HotTrack, e.Bounds);
                    brush = SystemBrushes.HighlightText;
                }
                else
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                    brush = SystemBrushes.HighlightText;
                }
                else
                    e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);


                // Guards against the list being shorter than the items, since the text comes from
                // the list by index rather than from the item itself.
                if (listContacts.Count > e.Index)
                {
                    // Drawn 20 pixels right of the row's left edge, leaving space for the marker
                    // image.
                    e.Graphics.DrawString(listContacts[e.Index].InformationsContact, e.Font, brush, e.Bounds.Left + 20, e.Bounds.Top);
                    if (!string.IsNullOrWhiteSpace(listContacts[e.Index].ContactCertifiePar))
                    {
                        e.Graphics.DrawImage(attachesImage, e.Bounds.Left, e.Bounds.Top);
                    }
                }
            }
        }


        /// <summary>
        /// Same painting logic as Widget_DrawItem, but reads LstSie directly. LstSie must therefore
        /// be set before the dropdown is drawn.
        /// </summary>
        private void Widget_DrawItemSie(object sender, DrawItemEventArgs e)
        {
            var attachesImage = Kernel.Core.Gui.CoalaImage.GetResourceFromName("boutonradioenfonce");
            Brush brush = SystemBrushes.WindowText;
            if (e.Index > -1)
            {
                if (e.Index == this._MouseIndex)
                {
                    e.Graphics.FillRectangle(SystemBrushes.HotTrack, e.Bounds);
                    brush = SystemBrushes.HighlightText;
                }
                else
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                    brush = SystemBrushes.HighlightText;
                }
                else
                    e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);


                if (LstSie.Count > e.Index)
                {
                    e.Graphics.DrawString(LstSie[e.Index].InformationsContact, e.Font, brush, e.Bounds.Left + 20, e.Bounds.Top);
                    if (!string.IsNullOrWhiteSpace(LstSie[e.Index].ContactCertifiePar))
                    {
                        e.Graphics.DrawImage(attachesImage, e.Bounds.Left, e.Bounds.Top);
                    }
                }
            }
        }

        /// <summary>
        /// Same painting logic for OGA rows, reading LstOga directly.
        /// </summary>
        private void Widget_DrawItemOga(object sender, DrawItemEventArgs e)
        {
            var attachesImage = Kernel.Core.Gui.CoalaImage.GetResourceFromName("boutonradioenfonce");
            Brush brush = SystemBrushes.WindowText;
            if (e.Index > -1)
            {
                if (e.Index == this._MouseIndex)
                {
                    e.Graphics.FillRectangle(SystemBrushes.HotTrack, e.Bounds);
                    brush = SystemBrushes.HighlightText;
                }
                else
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                    brush = SystemBrushes.HighlightText;
                }
                else
                    e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);


                if (LstOga.Count > e.Index)
                {
                    e.Graphics.DrawString(LstOga[e.Index].InformationsContact, e.Font, brush, e.Bounds.Left + 20, e.Bounds.Top);
                    if (!string.IsNullOrWhiteSpace(LstOga[e.Index].ContactCertifiePar))
                    {
                        e.Graphics.DrawImage(attachesImage, e.Bounds.Left, e.Bounds.Top);
                    }
                }
            }
        }


        /// <summary>
        /// Creates a new ToolTip for each labelled control. It appears after 50 ms, stays for 5000
        /// ms, and shows even when the form is inactive.
        /// </summary>
        private void SetToolTipInfo(Control control, string info)
        {
            ToolTip customToolTip = new ToolTip
            {
                AutoPopDelay = 5000,
                InitialDelay = 50,
                ReshowDelay = 5000,
                ShowAlways = true,
                Active = true,
                UseFading = true
            };
            customToolTip.SetToolTip(control, info);
        }

        /// <summary>
        /// Adds a 40-pixel label with top-right-aligned text from "LegendLabel" at the end of the
        /// given container; it is used on the identity, address and fiscal pages.
        /// </summary>
        private void AddLegendLabel(WGroupContainer myContainer)
        {
            this.legendLabel = new WLabel
            {
                Height = 40
            };
            this.legendLabel.Text = this.rm.GetString("LegendLabel");
            this.legendLabel.TextAlign = ContentAlignment.TopRight;
            myContainer.Controls.Add(this.legendLabel);
        }

        /// <summary>
        /// Initializes the informations page component.
        /// </summary>
        private void InitializeCompanyInformationsComponent()
        {
            #region divers

            // Every caption in the page uses the same 200-pixel width, so the input widgets line
            // up.
            int wLabelWidth = 200;

            #endregion

            #region WGroupContainer

            // Fills the whole page; controls are added in the order they appear on screen.
            this.companyInformationsPageContainer =
                new WGroupContainer
                {
                    Dock = DockStyle.Fill
                };

            this.companyInformationsPageContainer.Select();

            this.companyInformations.Controls.Add(this.companyInformationsPageContainer);

            #endregion

            #region Contrôle de sélection du groupe de fichier de la compagnie

            this.filesGroupControl = new WLabelControl<WCombo>();
            // Turns off the control's splitter, so the 200-pixel label width set below stays
            // fixed.
            this.filesGroupControl.EnableSplitter = false;

            this.filesGroupControl.Label.Text = this.rm.GetString("FilesGroupLabel");
            this.filesGroupControl.Label.Width = wLabelWidth;
            // The MandatoryField tooltip marks required entries. On this page these are the files
            // group, company name, person category, person name, company name for legal entities,
            // and activity code; the company code has none.
            this.SetToolTipInfo(this.filesGroupControl.Label, this.rm.GetString("MandatoryField"));
            this.companyInformationsPageContainer.Controls.Add(this.filesGroupControl);

            #endregion

            #region Contrôle de sélection du nom de la compagnie

            this.companyNameControl = new WLabelControl<WText>();
            this.companyNameControl.EnableSplitter = false;

            this.companyNameControl.Label.Text = this.rm.GetString("CompanyNameLabel");
            this.companyNameControl.Label.Width = wLabelWidth;
            this.SetToolTipInfo(this.companyNameControl.Label, this.rm.GetString("MandatoryField"));
            this.companyInformationsPageContainer.Controls.Add(this.companyNameControl);

            #endregion

            #region Contrôle de sélection du code de la compagnie

            this.companyCodeControl = new WLabelControl<WText>();
            this.companyCodeControl.EnableSplitter = false;

            this.companyCodeControl.Label.Text = this.rm.GetString("CompanyCodeLabel");
            this.companyCodeControl.Label.Width = wLabelWidth;
            this.companyInformationsPageContainer.Controls.Add(this.companyCodeControl);

            #endregion

            #region Contrôle de sélection de la catégorie de personne

            this.personCategoryControl = new WLabelControl<WCombo>();
            this.personCategoryControl.EnableSplitter = false;

            this.personCategoryControl.Label.Text = this.rm.GetString("PersonCategoryLabel");
            this.personCategoryControl.Label.Width = wLabelWidth;
            // Changing the category toggles the person and company-name fields through
            // PersonCategory_TextChanged.
            this.personCategoryControl.Widget.SelectedValueChanged += this.PersonCategory_TextChanged;
            this.SetToolTipInfo(this.personCategoryControl.Label, this.rm.GetString("MandatoryField"));
            this.companyInformationsPageContainer.Controls.Add(this.personCategoryControl);

            #endregion

            #region Contrôle de sélection de la civilité

            this.civilityControl = new WLabelControl<WCombo>();
            this.civilityControl.EnableSplitter = false;
            // Civility, person name, first name and company name start hidden, and only the
            // category handler makes them visible.
            this.civilityControl.Visible = false;

            this.civilityControl.Label.Text = this.rm.GetString("CivilityLabel");
            this.civilityControl.Label.Width = wLabelWidth;
            this.companyInformationsPageContainer.Controls.Add(this.civilityControl);

            #endregion

            #region Contrôle de sélection du nom de la personne

            this.companyPersonNameControl = new WLabelControl<WText>();
            this.companyPersonNameControl.EnableSplitter = false;
            this.companyPersonNameControl.Visible = false;

            this.companyPersonNameControl.Label.Text = this.rm.GetString("CompanyPersonNameLabel");
            this.companyPersonNameControl.Label.Width = wLabelWidth;
            this.SetToolTipInfo(this.companyPersonNameControl.Label, this.rm.GetString("MandatoryField"));
            this.companyInformationsPageContainer.Controls.Add(this.companyPersonNameControl);

            #endregion

            #region Contrôle de sélection du prénom

            this.companyPersonFirstNameControl = new WLabelControl<WText>();
            this.companyPersonFirstNameControl.EnableSplitter = false;
            this.companyPersonFirstNameControl.Visible = false;

            this.companyPersonFirstNameControl.Label.Text = this.rm.GetString("CompanyPersonFirstNameLabel");
            this.companyPersonFirstNameControl.Label.Width = wLabelWidth;
            this.companyInformationsPageContainer.Controls.Add(this.companyPersonFirstNameControl);

            #endregion

            #region Contrôle de sélection de la raison sociale

            this.companyRaisonSocialeControl = new WLabelControl<WText>();
            this.companyRaisonSocialeControl.EnableSplitter = false;
            this.companyRaisonSocialeControl.Visible = false;

            this.companyRaisonSocialeControl.Label.Text = this.rm.GetString("CompanyRaisonSocialeLabel");
            this.companyRaisonSocialeControl.Label.Width = wLabelWidth;
            this.SetToolTipInfo(this.companyRaisonSocialeControl.Label, this.rm.GetString("MandatoryField"));
            this.companyInformationsPageContainer.Controls.Add(this.companyRaisonSocialeControl);

            #endregion

            #region Contrôle de sélection du code de l'activité principale

            this.activityCodeControl = new WLabelControl<WCombo>();
            this.activityCodeControl.EnableSplitter = false;

            this.activityCodeControl.Label.Text = this.rm.GetString("ActivityCodeLabel");
            this.activityCodeControl.Label.Width = wLabelWidth;
            // Gives the widget a name of its own; the activity handlers identify the control
            // directly, not through this name.
            this.activityCodeControl.Widget.Name = "codeActivityControl";
            // Typing and picking an entry both go to the same relay, which raises
            // ActivityCodeTextChanged for the presenter. Leaving the control checks the text
            // against LstActivities.
            this.activityCodeControl.Widget.TextChanged += this.ActivityCodeControl_TextChanged;
            this.activityCodeControl.Widget.SelectedValueChanged += this.ActivityCodeControl_TextChanged;
            this.activityCodeControl.Widget.Leave += this.ActivityCodeControl_Leave;
            this.SetToolTipInfo(this.activityCodeControl.Label, this.rm.GetString("MandatoryField"));
            this.companyInformationsPageContainer.Controls.Add(this.activityCodeControl);

            #endregion

            #region Contrôle de sélection du nom de l'activité principale

            this.activityNameControl = new WLabelControl<WCombo>();
            this.activityNameControl.EnableSplitter = false;

            this.activityNameControl.Label.Text = this.rm.GetString("ActivityNameLabel");
            this.activityNameControl.Label.Width = wLabelWidth;
            this.activityNameControl.Widget.Name = "nameActivityControl";
            // Mirror wiring for the name combo, ending in ActivityNameTextChanged and the
            // name-based Leave check.
            this.activityNameControl.Widget.TextChanged += this.ActivityNameControl_TextChanged;
            this.activityNameControl.Widget.SelectedValueChanged += this.ActivityNameControl_TextChanged;
            this.activityNameControl.Widget.Leave += this.ActivityNameControl_Leave;
            this.companyInformationsPageContainer.Controls.Add(this.activityNameControl);

            #endregion

            #region Contrôle de sélection de la date d'activité de la compagnie

            this.companyBeginDateActivityControl = new WLabelControl<WDateTime2>();
            this.companyBeginDateActivityControl.EnableSplitter = false;

            this.companyBeginDateActivityControl.Label.Text = this.rm.GetString("CompanyBeginDateActivityLabel");
            this.companyBeginDateActivityControl.Label.Width = wLabelWidth;
            this.companyInformationsPageContainer.Controls.Add(this.companyBeginDateActivityControl);

            #endregion

            #region Contrôle de sélection du siret de l'activité

            this.companySiretControl = new WLabelControl<WText>();
            this.companySiretControl.EnableSplitter = false;

            this.companySiretControl.Label.Text = this.rm.GetString("CompanySiretLabel");
            this.companySiretControl.Label.Width = wLabelWidth;
            // SIRET carries the EDIMandatoryField tooltip rather than MandatoryField, so it is
            // required only for EDI use.
            this.SetToolTipInfo(this.companySiretControl.Label, this.rm.GetString("EDIMandatoryField"));
            this.companyInformationsPageContainer.Controls.Add(this.companySiretControl);

            #endregion

            #region Contrôle de sélection de la forme juridique

            this.companyLegalFormControl = new WLabelControl<WCombo>();
            this.companyLegalFormControl.EnableSplitter = false;

            this.companyLegalFormControl.Label.Text = this.rm.GetString("CompanyLegalFormLabel");
            this.companyLegalFormControl.Label.Width = wLabelWidth;
            this.companyInformationsPageContainer.Controls.Add(this.companyLegalFormControl);

            #endregion

            #region Contrôle de la case Mdp

            this.companyWithMdpControl = new WLabelControl<WCheck>();
            this.companyWithMdpControl.EnableSplitter = false;

            this.companyWithMdpControl.Label.Text = this.rm.GetString("CompanyWithMdpLabel");
            this.companyWithMdpControl.Label.Width = wLabelWidth;
            this.companyInformationsPageContainer.Controls.Add(this.companyWithMdpControl);

            #endregion

            #region Legend

            // Appended last, so the legend appears under the page's fields.
            this.AddLegendLabel(this.companyInformationsPageContainer);

            #endregion
        }

        /// <summary>
        /// Initializes the company address page component.
        /// </summary>
        private void InitializeCompanyAddressComponent()
        {
            #region divers

            // The address page uses the same 200-pixel caption width as the identity page.
            int wLabelWidth = 200;

            #endregion

            #region WGroupContainer

            this.companyAddressPageContainer =
                new WGroupContainer
                {
                    Dock = DockStyle.Fill
                };
            this.companyAddress.Controls.Add(this.companyAddressPageContainer);

            #endregion

            #region Contrôle de sélection du numéro de rue de l'adresse

            this.numberAddressControl = new WLabelControl<WText>();
            this.numberAddressControl.EnableSplitter = false;

            this.numberAddressControl.Label.Text = this.rm.GetString("NumberAddressLabel");
            this.numberAddressControl.Label.Width = wLabelWidth;
            // Street number, street, INSEE code and e-mail carry the EDIMandatoryField tooltip.
            this.SetToolTipInfo(this.numberAddressControl.Label, this.rm.GetString("EDIMandatoryField"));
            this.companyAddressPageContainer.Controls.Add(this.numberAddressControl);

            #endregion

            #region Contrôle de sélection de l'extension de l'adresse

            this.extensionAddressControl = new WLabelControl<WCombo>();
            this.extensionAddressControl.EnableSplitter = false;

            this.extensionAddressControl.Label.Text = this.rm.GetString("ExtensionAddressLabel");
            this.extensionAddressControl.Label.Width = wLabelWidth;
            this.companyAddressPageContainer.Controls.Add(this.extensionAddressControl);

            #endregion

            #region Contrôle de sélection de la rue

            this.roadAddressControl = new WLabelControl<WText>();
            this.roadAddressControl.EnableSplitter = false;

            this.roadAddressControl.Label.Text = this.rm.GetString("RoadAddressLabel");
            this.roadAddressControl.Label.Width = wLabelWidth;
            this.SetToolTipInfo(this.roadAddressControl.Label, this.rm.GetString("EDIMandatoryField"));
            this.companyAddressPageContainer.Controls.Add(this.roadAddressControl);

            #endregion

            #region Contrôle de sélection du complément

            this.additionalAddressControl = new WLabelControl<WText>();
            this.additionalAddressControl.EnableSplitter = false;

            this.additionalAddressControl.Label.Text = this.rm.GetString("AdditionalAddressLabel");
            this.additionalAddressControl.Label.Width = wLabelWidth;
            this.companyAddressPageContainer.Controls.Add(this.additionalAddressControl);

            #endregion

            #region Contrôle de sélection du lieudit

            this.postalAddressControl = new WLabelControl<WText>();
            this.postalAddressControl.EnableSplitter = false;

            this.postalAddressControl.Label.Text = this.rm.GetString("PostalAddressLabel");
            this.postalAddressControl.Label.Width = wLabelWidth;
            this.companyAddressPageContainer.Controls.Add(this.postalAddressControl);

            #endregion

            #region Contrôle de sélection du code postal

            this.postalCodeAddressControl = new WLabelControl<WText>();
            this.postalCodeAddressControl.EnableSplitter = false;

            this.postalCodeAddressControl.Label.Text = this.rm.GetString("PostalCodeAddressLabel");
            this.postalCodeAddressControl.Label.Width = wLabelWidth;
            // When the field loses focus, a "code | town" suggestion is split back into code, town
            // and INSEE code.
            this.postalCodeAddressControl.Widget.Leave += this.PostalCodeAddress_Leave;
            this.companyAddressPageContainer.Controls.Add(this.postalCodeAddressControl);

            #endregion

            #region Contrôle de sélection de la ville

            this.townAddressControl = new WLabelControl<WText>();
            this.townAddressControl.EnableSplitter = false;

            this.townAddressControl.Label.Text = this.rm.GetString("TownAddressLabel");
            this.townAddressControl.Label.Width = wLabelWidth;
            // Mirror handler for "town | code" suggestions typed or picked in the town field.
            this.townAddressControl.Widget.Leave += this.TownAddress_Leave;
            this.companyAddressPageContainer.Controls.Add(this.townAddressControl);

            #endregion

            #region Contrôle de sélection du code insee de la ville

            this.inseeCodeAddressControl = new WLabelControl<WText>();
            this.inseeCodeAddressControl.EnableSplitter = false;

            this.inseeCodeAddressControl.Label.Text = this.rm.GetString("InseeCodeAddressLabel");
            this.inseeCodeAddressControl.Label.Width = wLabelWidth;
            this.SetToolTipInfo(this.inseeCodeAddressControl.Label, this.rm.GetString("EDIMandatoryField"));
            this.companyAddressPageContainer.Controls.Add(this.inseeCodeAddressControl);

            #endregion

            #region Contrôle de sélection de l'adresse mail

            this.mailAddressControl = new WLabelControl<WText>();
            this.mailAddressControl.EnableSplitter = false;

            this.mailAddressControl.Label.Text = this.rm.GetString("MailAddressLabel");
            this.mailAddressControl.Label.Width = wLabelWidth;
            this.SetToolTipInfo(this.mailAddressControl.Label, this.rm.GetString("EDIMandatoryField"));
            this.companyAddressPageContainer.Controls.Add(this.mailAddressControl);

            #endregion

            #region Legend

            this.AddLegendLabel(this.companyAddressPageContainer);

            #endregion
        }

        /// <summary>
        /// Initializes the company fiscal page component.
        /// </summary>
        private void InitializeCompanyFiscalComponent()
        {
            #region divers

            // The fiscal page uses the same 200-pixel caption width.
            int wLabelWidth = 200;

            #endregion

            #region WGroupContainer

            this.companyFiscalPageContainer =
                new WGroupContainer
                {
                    Dock = DockStyle.Fill
                };
            this.companyFiscal.Controls.Add(this.companyFiscalPageContainer);

            #endregion

            #region Contrôle de sélection du régime fiscal

            this.fiscalStatusControl = new WLabelControl<WCombo>();
            this.fiscalStatusControl.EnableSplitter = false;

            this.fiscalStatusControl.Label.Text = this.rm.GetString("FiscalStatusLabel");
            this.fiscalStatusControl.Label.Width = wLabelWidth;
            this.companyFiscalPageContainer.Controls.Add(this.fiscalStatusControl);

            #endregion

            #region Contrôle de sélection du système fiscal

            this.fiscalSystemControl = new WLabelControl<WCombo>();
            this.fiscalSystemControl.EnableSplitter = false;

            this.fiscalSystemControl.Label.Text = this.rm.GetString("FiscalSystemLabel");
            this.fiscalSystemControl.Label.Width = wLabelWidth;
            this.companyFiscalPageContainer.Controls.Add(this.fiscalSystemControl);

            #endregion

            #region Contrôle de sélection du régime de calcul de la tva

            this.tvaSystemControl = new WLabelControl<WCombo>();
            this.tvaSystemControl.EnableSplitter = false;

            this.tvaSystemControl.Label.Text = this.rm.GetString("TVASystemLabel");
            this.tvaSystemControl.Label.Width = wLabelWidth;
            // TVA system and TVA frequency carry the EDI tooltip; fiscal status and fiscal system
            // do not.
            this.SetToolTipInfo(this.tvaSystemControl.Label, this.rm.GetString("EDIMandatoryField"));
            this.companyFiscalPageContainer.Controls.Add(this.tvaSystemControl);

            #endregion

            #region Contrôle de sélection de la fréquence des déclarations de tva

            this.tvaFrequencyControl = new WLabelControl<WCombo>();
            this.tvaFrequencyControl.EnableSplitter = false;

            this.tvaFrequencyControl.Label.Text = this.rm.GetString("TVAFrequencyLabel");
            this.tvaFrequencyControl.Label.Width = wLabelWidth;
            this.SetToolTipInfo(this.tvaFrequencyControl.Label, this.rm.GetString("EDIMandatoryField"));
            this.companyFiscalPageContainer.Controls.Add(this.tvaFrequencyControl);

            #endregion

            #region LABEL

            // A 10-pixel label that separates the fiscal combos from the EDI reference fields.
            this.emptyLabel = new WLabel
            {
                Height = 10
            };
            this.emptyLabel.Text = this.rm.GetString("");
            this.companyFiscalPageContainer.Controls.Add(this.emptyLabel);

            #endregion

            #region Contrôle de l'edi de la dfc rof

            // The EDI reference fields follow, each with the EDIMandatoryField tooltip; most have
            // a matching Bad...Rof case in ShowError.
            this.editdfcRofControl = new WLabelControl<WText>();
            this.editdfcRofControl.EnableSplitter = false;

            this.editdfcRofControl.Label.Text = this.rm.GetString("EditdfcRofLabel");
            this.editdfcRofControl.Label.Width = wLabelWidth;
            this.SetToolTipInfo(this.editdfcRofControl.Label, this.rm.GetString("EDIMandatoryField"));
            this.companyFiscalPageContainer.Controls.Add(this.editdfcRofControl);

            #endregion

            #region Contrôle de l'edi de la dfc mère rof

            this.editdfcMereRofControl = new WLabelControl<WText>();
            this.editdfcMereRofControl.EnableSplitter = false;

            this.editdfcMereRofControl.Label.Text = this.rm.GetString("EditdfcMereRofLabel");
            this.editdfcMereRofControl.Label.Width = wLabelWidth;
            this.SetToolTipInfo(this.editdfcMereRofControl.Label, this.rm.GetString("EDIMandatoryField"));
            this.companyFiscalPageContainer.Controls.Add(this.editdfcMereRofControl);

            #endregion

            #region Contrôle de l'edi de la dfc fille rof

            this.editdfcFilleRofControl = new WLabelControl<WText>();
            this.editdfcFilleRofControl.EnableSplitter = false;

            this.editdfcFilleRofControl.Label.Text = this.rm.GetString("EditdfcFilleRofLabel");
            this.editdfcFilleRofControl.Label.Width = wLabelWidth;
            this.SetToolTipInfo(this.editdfcFilleRofControl.Label, this.rm.GetString("EDIMandatoryField"));
            this.companyFiscalPageContainer.Controls.Add(this.editdfcFilleRofControl);

            #endregion

            #region Contrôle de l'edi de la dfc cvae rof

            this.editdfcCvaeRofControl = new WLabelControl<WText>();
            this.editdfcCvaeRofControl.EnableSplitter = false;

            this.editdfcCvaeRofControl.Label.Text = this.rm.GetString("EditdfcCvaeRofLabel");
            this.editdfcCvaeRofControl.Label.Width = wLabelWidth;
            this.SetToolTipInfo(this.editdfcCvaeRofControl.Label, this.rm.GetString("EDIMandatoryField"));
            this.companyFiscalPageContainer.Controls.Add(this.editdfcCvaeRofControl);

            #endregion

            #region Contrôle de l'edi de la TVA rof

            this.editvaRofControl = new WLabelControl<WText>();
            this.editvaRofControl.EnableSplitter = false;

            this.editvaRofControl.Label.Text = this.rm.GetString("EditvaRofLabel");
            this.editvaRofControl.Label.Width = wLabelWidth;
            this.SetToolTipInfo(this.editvaRofControl.Label, this.rm.GetString("EDIMandatoryField"));
            this.companyFiscalPageContainer.Controls.Add(this.editvaRofControl);

            #endregion

            #region Contrôle de l'edi des paiements cvae rof

            this.edipaiementCvaRofControl = new WLabelControl<WText>();
            this.edipaiementCvaRofControl.EnableSplitter = false;

            this.edipaiementCvaRofControl.Label.Text = this.rm.GetString("EdipaiementCvaRofLabel");
            this.edipaiementCvaRofControl.Label.Width = wLabelWidth;
            this.SetToolTipInfo(this.edipaiementCvaRofControl.Label, this.rm.GetString("EDIMandatoryField"));
            this.companyFiscalPageContainer.Controls.Add(this.edipaiementCvaRofControl);

            #endregion

            #region Contrôle de l'edi des edipaiement is rof

            this.edipaiementIsRofControl = new WLabelControl<WText>();
            this.edipaiementIsRofControl.EnableSplitter = false;

            this.edipaiementIsRofControl.Label.Text = this.rm.GetString("EdipaiementIsRofLabel");
            this.edipaiementIsRofControl.Label.Width = wLabelWidth;
            this.SetToolTipInfo(this.edipaiementIsRofControl.Label, this.rm.GetString("EDIMandatoryField"));
            this.companyFiscalPageContainer.Controls.Add(this.edipaiementIsRofControl);

            #endregion

            #region Contrôle de l'edi des paiement ts rof

            this.edipaiementTsRofControl = new WLabelControl<WText>();
            this.edipaiementTsRofControl.EnableSplitter = false;

            this.edipaiementTsRofControl.Label.Text = this.rm.GetString("EdipaiementTsRofLabel");
            this.edipaiementTsRofControl.Label.Width = wLabelWidth;
            this.SetToolTipInfo(this.edipaiementTsRofControl.Label, this.rm.GetString("EDIMandatoryField"));
            this.companyFiscalPageContainer.Controls.Add(this.edipaiementTsRofControl);

            #endregion

            #region Contrôle de l'edi dpm

            this.edipaiementRcmRofControl = new WLabelControl<WText>();
            this.edipaiementRcmRofControl.EnableSplitter = false;

            this.edipaiementRcmRofControl.Label.Text = this.rm.GetString("EdipaiementRcmRofLabel");
            this.edipaiementRcmRofControl.Label.Width = wLabelWidth;
            this.SetToolTipInfo(this.edipaiementRcmRofControl.Label, this.rm.GetString("EDIMandatoryField"));
            this.companyFiscalPageContainer.Controls.Add(this.edipaiementRcmRofControl);

            #endregion

            #region Contrôle de l'edi CFE

            this.cfeRofControl = new WLabelControl<WText>();
            this.cfeRofControl.EnableSplitter = false;

            this.cfeRofControl.Label.Text = this.rm.GetString("CfeRofLabel");
            this.cfeRofControl.Label.Width = wLabelWidth;
            this.SetToolTipInfo(this.cfeRofControl.Label, this.rm.GetString("EDIMandatoryField"));
            this.companyFiscalPageContainer.Controls.Add(this.cfeRofControl);

            #endregion

            #region Legend

            this.AddLegendLabel(this.companyFiscalPageContainer);

            #endregion
        }

        /// <summary>
        /// Initializes the company contacts page component.
        /// </summary>
        private void InitializeCompanyContactsComponent()
        {
            #region divers

            // The contacts page uses the same 200-pixel caption width.
            int wLabelWidth = 200;

            #endregion

            #region WGroupContainer

            this.companyContactsPageContainer =
                new WGroupContainer
                {
                    Dock = DockStyle.Fill
                };
            this.companyContacts.Controls.Add(this.companyContactsPageContainer);

            #endregion

            #region Label Contacts sociaux

            // A 20-pixel heading above the social contacts.
            this.socialContactsLabel = new WLabel
            {
                Height = 20
            };
            this.socialContactsLabel.Text = this.rm.GetString("SocialContactsLabel");
            this.companyContactsPageContainer.Controls.Add(this.socialContactsLabel);

            #endregion

            #region Contrôle de sélection du contact urssaf

            this.urssafControl = new WLabelControl<WCombo>();
            this.urssafControl.EnableSplitter = false;
            // This exact name is what GetNameList matches to pick LstUrssaf when drawing.
            this.urssafControl.Widget.Name = "urssafControl";
            this.urssafControl.Label.Text = this.rm.GetString("UrssafLabel");
            this.urssafControl.Label.Width = wLabelWidth;
            this.urssafControl.Widget.SelectedItem = null;
            // Typing raises ContactUrssafChanged through UrssafControl_TextChanged, and leaving
            // clears text that matches no contact.
            this.urssafControl.Widget.TextChanged += this.UrssafControl_TextChanged;
            this.urssafControl.Widget.Leave += this.UrssafControl_Leave;
            this.companyContactsPageContainer.Controls.Add(this.urssafControl);

            #endregion

            #region Contrôle de sélection du contact medico

            this.medicineControl = new WLabelControl<WCombo>();
            this.medicineControl.EnableSplitter = false;
            // This exact name is what GetNameList matches to pick LstMedecine.
            this.medicineControl.Widget.Name = "medicineControl";
            this.medicineControl.Label.Text = this.rm.GetString("MedicineLabel");
            this.medicineControl.Label.Width = wLabelWidth;
            this.medicineControl.Widget.TextChanged += this.MedecineControl_TextChanged;
            this.medicineControl.Widget.Leave += this.MedecineControl_Leave;
            this.companyContactsPageContainer.Controls.Add(this.medicineControl);

            #endregion

            #region Label Contacts fiscaux

            // An 80-pixel heading, which also adds vertical space before the fiscal contacts.
            this.fiscalContactsLabel = new WLabel
            {
                Height = 80
            };
            this.fiscalContactsLabel.Text = this.rm.GetString("FiscalContactsLabel");
            this.companyContactsPageContainer.Controls.Add(this.fiscalContactsLabel);

            #endregion

            #region Contrôle de sélection des contacts SIE et OGA

            this.sieControl = new WLabelControl<WCombo>();
            this.sieControl.EnableSplitter = false;
            // SIE and OGA get names too, but their draw handlers do not go through GetNameList.
            this.sieControl.Widget.Name = "sieControl";
            this.sieControl.Label.Text = this.rm.GetString("SieLabel");
            this.sieControl.Label.Width = wLabelWidth;
            this.sieControl.Widget.TextChanged += this.SieControl_TextChanged;
            this.sieControl.Widget.Leave += SieControl_Leave;
            this.companyContactsPageContainer.Controls.Add(this.sieControl);

            this.ogaControl = new WLabelControl<WCombo>();
            this.ogaControl.EnableSplitter = false;
            this.ogaControl.Widget.Name = "ogaControl";
            this.ogaControl.Label.Text = this.rm.GetString("AgaLabel");
            this.ogaControl.Label.Width = wLabelWidth;
            this.ogaControl.Widget.TextChanged += this.OgaControl_TextChanged;
            this.ogaControl.Widget.Leave += this.OgaControl_Leave;
            this.companyContactsPageContainer.Controls.Add(this.ogaControl);

            #endregion
        }

        /// <summary>
        /// Efface le controle sur le code activité.
        /// </summary>
        public void ClearActivityCodeControl()
        {
            // Handlers are detached while the text is emptied, so clearing does not raise
            // ActivityCodeTextChanged and start another presenter lookup; they are reattached
            // straight after. Both TextChanged and SelectedValueChanged are detached, since both
            // are wired to the same relay.
            this.activityCodeControl.Widget.TextChanged -= this.ActivityCodeControl_TextChanged;
            this.activityCodeControl.Widget.SelectedValueChanged -= this.ActivityCodeControl_TextChanged;
            this.activityCodeControl.Widget.Text = string.Empty;
            this.activityCodeControl.Widget.TextChanged += this.ActivityCodeControl_TextChanged;
            this.activityCodeControl.Widget.SelectedValueChanged += this.ActivityCodeControl_TextChanged;
        }

        /// <summary>
        /// Efface le controle sur le nom de l'activité.
        /// </summary>
        public void ClearActivityNameControl()
        {
            // Same detach, clear and reattach sequence for the activity-name combo.
            this.activityNameControl.Widget.TextChanged -= this.ActivityNameControl_TextChanged;
            this.activityNameControl.Widget.SelectedValueChanged -= this.ActivityNameControl_TextChanged;
            this.activityNameControl.Widget.Text = string.Empty;
            this.activityNameControl.Widget.TextChanged += this.ActivityNameControl_TextChanged;
            this.activityNameControl.Widget.SelectedValueChanged += this.ActivityNameControl_TextChanged;
        }

        /// <summary>
        /// Only TextChanged is wired on the contact combos, so only that handler is detached while
        /// the text is reset.
        /// </summary>
        public void ClearUrssafControl()
        {
            urssafControl.Widget.TextChanged -= UrssafControl_TextChanged;
            urssafControl.Widget.Text = string.Empty;
            urssafControl.Widget.TextChanged += UrssafControl_TextChanged;
        }

        public void ClearMedecineControl()
        {
            medicineControl.Widget.TextChanged -= MedecineControl_TextChanged;
            medicineControl.Widget.Text = string.Empty;
            medicineControl.Widget.TextChanged += MedecineControl_TextChanged;
        }

        public void ClearSieControl()
        {
            sieControl.Widget.TextChanged -= SieControl_TextChanged;
            sieControl.Widget.Text = string.Empty;
            sieControl.Widget.TextChanged += SieControl_TextChanged;
        }

        public void ClearOgaControl()
        {
            ogaControl.Widget.TextChanged -= OgaControl_TextChanged;
            ogaControl.Widget.Text = string.Empty;
            ogaControl.Widget.TextChanged += OgaControl_TextChanged;
        }

        /// <summary>
        /// Cet fonction permet une gestion de l'autocomplétion d'edition sut le controle Code Activité
        /// Elle est automatisée sur le changement de la valeur à saisir
        /// </summary>
        /// <param name="source">Liste de résultat pour l'auto complétion</param>
        /// <param name="sourceName">Info liée à l'origine source</param>
        public void AutoCompleteActivityCodeControl(
            List<CalneLia.Core.Model.Contact.IContactActivity> source, string sourceName)
        {
            // An empty result closes the list, removes every item and moves the caret to the end
            // of the text, leaving the typed text in place. The source list must not be null,
            // because Any() is called on it.
            if (!source.Any())
            {
                this.activityCodeControl.Widget.DroppedDown = false;
                this.activityCodeControl.Widget.Items.Clear();
                this.activityCodeControl.Widget.SelectionStart = this.activityCodeControl.Widget.Text.Length;
                return;
            }

            // A non-empty sourceName is written into the name combo with its handlers detached, so
            // this update does not raise ActivityNameTextChanged and bounce back to the presenter.
            // The method then returns without refilling the code combo.
            if (sourceName != null && sourceName != string.Empty)
            {
                //// Controle sur le nom de l'activité
                this.activityNameControl.Widget.TextChanged -= this.ActivityNameControl_TextChanged;
                this.activityNameControl.Widget.SelectedValueChanged -= this.ActivityNameControl_TextChanged;
                this.activityNameControl.Widget.Text = sourceName;
                this.activityNameControl.Widget.Refresh();
                this.companyInformations.Refresh();
                this.activityNameControl.Widget.TextChanged += this.ActivityNameControl_TextChanged;
                this.activityNameControl.Widget.SelectedValueChanged += this.ActivityNameControl_TextChanged;
                return;
            }

            // The typed text is saved, because clearing the items and opening the list can change
            // the edit text. It is restored afterwards with the caret at the end, so typing
            // continues naturally.
            string prevStr = this.activityCodeControl.Widget.Text;
            this.activityCodeControl.Widget.Items.Clear();
            this.activityCodeControl.Widget.Items.AddRange(source.ToArray());
            this.activityCodeControl.Widget.DroppedDown = true;
            this.activityCodeControl.Widget.DropDownHeight = 100;
            this.activityCodeControl.Widget.Text = prevStr;
            this.activityCodeControl.Widget.SelectionStart = this.activityCodeControl.Widget.Text.Length;
            // Opening the list with DroppedDown can leave the mouse pointer hidden; resetting
            // Cursor.Current shows it again.
            Cursor.Current = Cursors.Default;
            this.activityCodeControl.Widget.Refresh();
            this.companyContacts.Refresh();
        }

        /// <summary>
        /// Mirror of AutoCompleteActivityCodeControl: an empty source closes the list, a sourceName
        /// is written into the code combo with its handlers detached, and otherwise the name
        /// combo's items are refilled while the typed text is kept.
        /// </summary>
        public void AutoCompleteActivityNameControl(
            List<CalneLia.Core.Model.Contact.IContactActivity> source, string sourceName)
        {
            if (!source.Any())
            {
                this.activityNameControl.Widget.DroppedDown = false;
                this.activityNameControl.Widget.Items.Clear();
                this.activityNameControl.Widget.SelectionStart = this.activityNameControl.Widget.Text.Length;
                return;
            }

            // Writes sourceName into the activity-code combo without raising
            // ActivityCodeTextChanged.
            if (sourceName != null && sourceName != string.Empty)
            {
                //// Controle sur le code de l'activité
                this.activityCodeControl.Widget.TextChanged -= this.ActivityCodeControl_TextChanged;
                this.activityCodeControl.Widget.SelectedValueChanged -= this.ActivityCodeControl_TextChanged;
                this.activityCodeControl.Widget.Text = sourceName;
                this.activityCodeControl.Widget.Refresh();
                this.companyInformations.Refresh();
                this.activityCodeControl.Widget.TextChanged += this.ActivityCodeControl_TextChanged;
                this.activityCodeControl.Widget.SelectedValueChanged += this.ActivityCodeControl_TextChanged;
                return;
            }

            string prevStr = this.activityNameControl.Widget.Text;
            this.activityNameControl.Widget.Items.Clear();
            this.activityNameControl.Widget.Items.AddRange(source.ToArray());
            this.activityNameControl.Widget.DroppedDown = true;
            this.activityNameControl.Widget.Text = prevStr;
            this.activityNameControl.Widget.SelectionStart = this.activityNameControl.Widget.Text.Length;
            Cursor.Current = Cursors.Default;
            this.activityNameControl.Widget.Refresh();
            this.companyContacts.Refresh();
        }

        /// <summary>
        /// An empty source leaves LstUrssaf unchanged. A non-empty source replaces it, so the draw
        /// handler and the Leave check work on the same filtered list that is loaded into Items
        /// below.
        /// </summary>
        public void AutoCompleteUrssafControl(
            List<ContactSocialAssistant> source, string sourceName)
        {
            if (!source.Any())
            {
                this.urssafControl.Widget.DroppedDown = false;
                this.urssafControl.Widget.Items.Clear();
                this.urssafControl.Widget.SelectionStart = this.urssafControl.Widget.Text.Length;
                return;
            }
            LstUrssaf = source;
            if (sourceName != null && sourceName != string.Empty)
            {
                // Handlers stay attached here, so writing sourceName raises TextChanged, and with
                // it ContactUrssafChanged, once more.
                this.urssafControl.Widget.Text = sourceName;
                this.urssafControl.Widget.Refresh();
                this.companyContacts.Refresh();
            }
            else
            {
                // As for the activity combos, the typed text is saved, the items are replaced, the
                // list is opened, and the text and caret are restored.
                string prevStr = this.urssafControl.Widget.Text;
                this.urssafControl.Widget.Items.Clear();
                this.urssafControl.Widget.Items.AddRange(source.ToArray());
                this.urssafControl.Widget.DroppedDown = true;
                this.urssafControl.Widget.Text = prevStr;
                this.urssafControl.Widget.SelectionStart = this.urssafControl.Widget.Text.Length;
                Cursor.Current = Cursors.Default;
                this.urssafControl.Widget.Refresh();
                this.companyContacts.Refresh();
            }
        }

        /// <summary>
        /// Same flow for the medicine combo, which keeps LstMedecine aligned with its Items.
        /// </summary>
        public void AutoCompleteMedicineControl(
            List<ContactSocialAssistant> source, string sourceName)
        {
            if (!source.Any())
            {
                this.medicineControl.Widget.DroppedDown = false;
                this.medicineControl.Widget.Items.Clear();
                this.medicineControl.Widget.SelectionStart = this.medicineControl.Widget.Text.Length;
                return;
            }
            LstMedecine = source;
            if (sourceName != null && sourceName != string.Empty)
            {
                this.medicineControl.Widget.Text = sourceName;
                this.medicineControl.Widget.Refresh();
                this.companyContacts.Refresh();
            }
            else
            {
                string prevStr = this.medicineControl.Widget.Text;
                this.medicineControl.Widget.Items.Clear();
                this.medicineControl.Widget.Items.AddRange(source.ToArray());
                this.medicineControl.Widget.DroppedDown = true;
                this.medicineControl.Widget.Text = prevStr;
                this.medicineControl.Widget.SelectionStart = this.medicineControl.Widget.Text.Length;
                Cursor.Current = Cursors.Default;
                this.medicineControl.Refresh();
                this.companyContacts.Refresh();
            }
        }

        /// <summary>
        /// Same flow for SIE; LstSie is replaced only when the source is non-empty.
        /// </summary>
        public void AutoCompleteSieControl(
            List<ContactSieAssistant> source, string sourceName)
        {
            if (!source.Any())
            {
                this.sieControl.Widget.DroppedDown = false;
                this.sieControl.Widget.Items.Clear();
                this.sieControl.Widget.SelectionStart = this.sieControl.Widget.Text.Length;
                return;
            }
            LstSie = source;
            if (sourceName != null && sourceName != string.Empty)
            {
                this.sieControl.Widget.Text = sourceName;
                this.sieControl.Widget.Refresh();
                this.companyContacts.Refresh();
            }
            else
            {
                string prevStr = this.sieControl.Widget.Text;
                this.sieControl.Widget.Items.Clear();
                this.sieControl.Widget.Items.AddRange(source.ToArray());
                this.sieControl.Widget.DroppedDown = true;
                this.sieControl.Widget.Text = prevStr;
                this.sieControl.Widget.SelectionStart = this.sieControl.Widget.Text.Length;
                Cursor.Current = Cursors.Default;
                this.sieControl.Widget.Refresh();
                this.companyContacts.Refresh();
            }
        }

        /// <summary>
        /// Same flow for OGA; OgaControl_TextChanged also clears the selected item around its
        /// notification.
        /// </summary>
        public void AutoCompleteOgaControl(
            List<ContactOgaAssistant> source, string sourceName)
        {
            if (!source.Any())
            {
                this.ogaControl.Widget.DroppedDown = false;
                this.ogaControl.Widget.Items.Clear();
                this.ogaControl.Widget.SelectionStart = this.ogaControl.Widget.Text.Length;
                return;
            }
            LstOga = source;
            if (sourceName != null && sourceName != string.Empty)
            {
                this.ogaControl.Widget.Text = sourceName;
                this.ogaControl.Widget.Refresh();
                this.companyContacts.Refresh();
            }
            else
            {
                string prevStr = this.ogaControl.Widget.Text;
                this.ogaControl.Widget.Items.Clear();
                this.ogaControl.Widget.Items.AddRange(source.ToArray());
                this.ogaControl.Widget.DroppedDown = true;
                this.ogaControl.Widget.Text = prevStr;
                this.ogaControl.Widget.SelectionStart = this.ogaControl.Widget.Text.Length;
                Cursor.Current = Cursors.Default;
                this.ogaControl.Widget.Refresh();
                this.companyContacts.Refresh();
            }
        }

        /// <summary>
        /// Page sélectionnée avant le changement.
        /// </summary>
        /// <param name="e">Arguments de l'évènement.</param>
        protected override void OnBeforePageSelect(WizardPageSelectEventArgs e)
        {
            // The base handling runs first, then LoadPage reports the page about to be shown, as
            // an enum value, so the presenter can fill it with SetCompany... calls. Having no
            // subscriber is allowed.
            base.OnBeforePageSelect(e);
            this.LoadPage?.Invoke(this.GetWizardPage(e.Page));
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Compares the page object with each stored page by reference. A match sets the enum
        /// value; the welcome page, null, and any other page all fall through to WelcomePage.
        /// </summary>
        private CompanyCreationAssistantWizardPage GetWizardPage(WizardPage p)
        {
            var page = CompanyCreationAssistantWizardPage.WelcomePage;

            if (p == this.companyInformations)
            {
                page = CompanyCreationAssistantWizardPage.CompanyInformations;
            }
            else

                if (p == this.companyAddress)
            {
                page = CompanyCreationAssistantWizardPage.CompanyAddress;
            }
            else
            if (p == this.companyFiscal)
            {
                page = CompanyCreationAssistantWizardPage.CompanyFiscal;
            }
            else
            if (p == this.companyContacts)
            {
                page = CompanyCreationAssistantWizardPage.CompanyContacts;
            }
            else
            if (p == this.thanksPage)
            {
                page = CompanyCreationAssistantWizardPage.ThanksPage;
            }

            return page;
        }
        #endregion

        #region Events definition

        /// <summary>
        /// Page désirée.
        /// </summary>
        public event Action<CompanyCreationAssistantWizardPage> LoadPage;

        /// <summary>
        /// Confirmer avant la sortie.
        /// </summary>
        /// <returns>True si il faut annuler la sortie.</returns>
        public bool AskUserToConfirmBeforeQuit()
        {
            // Shows a yes/no dialog with the "QuitConfirmation" text and returns its result to the
            // caller.
            return CoalaCommonDialog.ChoiceYesNo_(
                rm.GetString("QuitConfirmation"), "Confirmation", true);
        }

        #endregion

        #region Public properties
        /// <summary>
        /// Retourne le contact urssaf sélectionné pour le traitement édi.
        /// </summary>
        public string SelectedContactUrssaf { get { return urssafControl.Widget.Text; } }

        /// <summary>
        /// Retourne le contact médecine du travail sélectionné pour le traitement édi.
        /// </summary>
        public string SelectedMedicineUrssaf { get { return medicineControl.Widget.Text; } }

        /// <summary>
        /// Retourne le contact SIE sélectionné pour le traitement édi.
        /// </summary>
        public string SelectedContactSie { get { return sieControl.Widget.Text; } }

        /// <summary>
        /// Retourne le contact OGA sélectionné pour le traitement édi.
        /// </summary>
        public string SelectedContactOga { get { return ogaControl.Widget.Text; } }

        /// <summary>
        /// Retourne le code activité saisi.
        /// </summary>
        public string SelectedCodeActivity { get { return activityCodeControl.Widget.Text; } }

        /// <summary>
        /// Retourne le nom de l'activité saisi.
        /// </summary>
        public string SelecteNameActivity { get { return activityNameControl.Widget.Text; } }

        /// <summary>
        /// Présentateur de la vue.
        /// </summary>
        public CompanyCreationAssistantPresenter Presenter { get; }

        /// <summary>
        /// Retourne le groupe de dossier d'IntuiBilan.
        /// </summary>
        public string FilesGroup { get { return this.filesGroupControl.Widget.Text; } }

        /// <summary>
        /// Retourne le nom de la compagnie qui doit être créée.
        /// </summary>
        public string CompanyName { get { return this.companyNameControl.Widget.Text; } }

        /// <summary>
        /// Retourne le code de la compagnie qui doit être créée.
        /// </summary>
        public string CompanyCode { get { return this.companyCodeControl.Widget.Text; } }

        /// <summary>
        /// Retourne le code Siret de l'activité
        /// </summary>
        public string CompanySiret { get { return this.companySiretControl.Widget.Text; } }

        /// <summary>
        /// Retourne la date de création de l'activité
        /// </summary>
        public DateTime CompanyBeginDateActivity { get { return (DateTime)this.companyBeginDateActivityControl.Widget.Value; } }

        /// <summary>
        /// Retourne le numéro de rue l'adresse
        /// </summary>
        public string NumberAddress { get { return this.numberAddressControl.Widget.Text; } }

        /// <summary>
        /// Retourne la forme juridique de l'entreprise.
        /// </summary>
        public string CompanyLegalForm
        {
            // Goes through TreatLegalFormCompany, so a blank selection comes back as null instead
            // of "" or spaces.
            get
            {
                return TreatLegalFormCompany(this.companyLegalFormControl.Widget.Text);
            }
        }
        /// <summary>
        /// Retourne l'extension de l'adresse
        /// </summary>
        public string ExtensionAddress { get { return this.extensionAddressControl.Widget.Text; } }

        /// <summary>
        /// Retourne la catégorie de la personne (morale ou physique)
        /// </summary>
        public string PersonCategory { get { return this.personCategoryControl.Widget.Text; } }

        /// <summary>
        /// Retourne la civilité de la personne (M, Mme, Melle)
        /// </summary>
        public string Civility { get { return this.civilityControl.Widget.Text; } }

        /// <summary>
        /// Retourne le nom de la personne physique.
        /// </summary>
        public string PersonName { get { return this.companyPersonNameControl.Widget.Text; } }

        /// <summary>
        /// Retourne le prénom de la personne physique.
        /// </summary>
        public string PersonFirstName { get { return this.companyPersonFirstNameControl.Widget.Text; } }

        /// <summary>
        /// Retourne la raison sociale de la personne morale.
        /// </summary>
        public string RaisonSociale { get { return this.companyRaisonSocialeControl.Widget.Text; } }
        /// <summary>
        /// Retourne le libellé de la rue 
        /// </summary>
        public string RoadAddress { get { return this.roadAddressControl.Widget.Text; } }

        /// <summary>
        /// Retourne le libellé du complément (immeuble, immeuble...)
        /// </summary>
        public string AdditionalAddress { get { return this.additionalAddressControl.Widget.Text; } }

        /// <summary>
        /// Retourne le libellé du lieudit
        /// </summary>
        public string PostalAddress { get { return this.postalAddressControl.Widget.Text; } }

        /// <summary>
        /// Retourne le libellé du code postal
        /// </summary>
        public string PostalCodeAddress { get { return this.postalCodeAddressControl.Widget.Text; } }

        /// <summary>
        /// Retourne le libellé de la ville
        /// </summary>
        public string TownAddress { get { return this.townAddressControl.Widget.Text; } }

        /// <summary>
        /// Retourne le libellé du code insee de la ville
        /// </summary>
        public string InseeCodeAddress { get { return this.inseeCodeAddressControl.Widget.Text; } }

        /// <summary>
        /// Retourne l'adresse mail
        /// </summary>
        public string MailAddress { get { return this.mailAddressControl.Widget.Text; } }

        /// <summary>
        /// Retourne le régime fiscal de l'entreprise.
        /// </summary>
        public string FiscalStatus { get { return this.fiscalStatusControl.Widget.Text; } }

        /// <summary>
        /// Retourne le système fiscal de l'entreprise.
        /// </summary>
        public string FiscalSystem { get { return this.fiscalSystemControl.Widget.Text; } }

        /// <summary>
        /// Retourne le système TVA de l'entreprise.
        /// </summary>
        public string TvaSystem { get { return this.tvaSystemControl.Widget.Text; } }

        /// <summary>
        /// Retourne la fréquence TVA de l'entreprise.
        /// </summary>
        public string TvaFrequency { get { return this.tvaFrequencyControl.Widget.Text; } }

        /// <summary>
        /// Retourne la dfc rof de l'entreprise.
        /// </summary>
        public string EditdfcRof { get { return this.editdfcRofControl.Widget.Text; } }

        /// <summary>
        /// Retourne la dfc mère rof de l'entreprise.
        /// </summary>
        public string EditdfcMereRof { get { return this.editdfcMereRofControl.Widget.Text; } }

        /// <summary>
        /// Retourne la dfc fille rof de l'entreprise.
        /// </summary>
        public string EditdfcFilleRof { get { return this.editdfcFilleRofControl.Widget.Text; } }

        /// <summary>
        /// Retourne la dfc cvae rof de l'entreprise.
        /// </summary>
        public string EditdfcCvaeRof { get { return this.editdfcCvaeRofControl.Widget.Text; } }

        /// <summary>
        /// Retourne la tva rof de l'entreprise.
        /// </summary>
        public string EditvaRof { get { return this.editvaRofControl.Widget.Text; } }

        /// <summary>
        /// Retourne le paiement CVA rof de l'entreprise.
        /// </summary>
        public string EdipaiementCvaRof { get { return this.edipaiementCvaRofControl.Widget.Text; } }

        /// <summary>
        /// Retourne le paiement IS rof de l'entreprise.
        /// </summary>
        public string EdipaiementIsRof { get { return this.edipaiementIsRofControl.Widget.Text; } }

        /// <summary>
        /// Retourne le paiement TS rof de l'entreprise.
        /// </summary>
        public string EdipaiementTsRof { get { return this.edipaiementTsRofControl.Widget.Text; } }

        /// <summary>
        /// Retourne la liaison EDI DPM
        /// </summary>
        public string EdipaiementRcmRof { get { return this.edipaiementRcmRofControl.Widget.Text; } }
        /// <summary>
        /// Retourne le rof CFE
        /// </summary>
        public string CfeRof { get { return this.cfeRofControl.Widget.Text; } }

        /// <summary>
        /// Retourne le contact Urssaf sélectionné.
        /// </summary>
        public object ContactUrssaf { get { return this.urssafControl.Widget.SelectedItem; } }

        /// <summary>
        /// Retourne le contact SIE sélectionné.
        /// </summary>
        public object ContactSie { get { return this.sieControl.Widget.SelectedItem; } }

        /// <summary>
        /// Retourne le contact OGA sélectionné.
        /// </summary>
        public object ContactOga { get { return this.ogaControl.Widget.SelectedItem; } }

        /// <summary>
        /// Retourne le contact médecine du travail sélectionné.
        /// </summary>
        public object ContactMedecine { get { return this.medicineControl.Widget.SelectedItem; } }

        /// <summary>
        /// Liste des contacts Urssaf
        /// </summary>
        public List<ContactSocialAssistant> LstUrssaf { get; set; }

        /// <summary>
        /// Liste des contacts medecine du travail
        /// </summary>
        public List<ContactSocialAssistant> LstMedecine { get; set; }

        /// <summary>
        /// Liste des contacts SIE
        /// </summary>
        public List<ContactSieAssistant> LstSie { get; set; }

        /// <summary>
        /// Liste des contacts OGA
        /// </summary>
        public List<ContactOgaAssistant> LstOga { get; set; }

        /// <summary>
        /// Liste des villes
        /// </summary>
        public List<IContactVille> LstVilles { get; set; }

        /// <summary>
        /// Liste des activités
        /// </summary>
        public List<IContactActivity> LstActivities { get; set; }

        #endregion

        /// <summary>
        /// Événement.
        /// </summary>
        public event EventHandler ActivityCodeTextChanged;

        /// <summary>
        /// Événement.
        /// </summary>
        public event EventHandler ActivityNameTextChanged;

        /// <summary>
        /// Événement.
        /// </summary>
        public event EventHandler ContactUrssafChanged;

        /// <summary>
        /// Événement.
        /// </summary>
        public event EventHandler ContactMedicineChanged;

        /// <summary>
        /// Événement.
        /// </summary>
        public event EventHandler ContactSieChanged;

        /// <summary>
        /// Événement.
        /// </summary>
        public event EventHandler ContactOgaChanged;

        #region Private methods

        /// <summary>
        /// Changed Urssaf Info.
        /// </summary>
        /// <param name="sender">Intervenant.</param>
        /// <param name="e">Arguments de l'événement.</param>
        void UrssafControl_TextChanged(object sender, EventArgs e)
        {
            // Relays typing to ContactUrssafChanged, with the combo as sender and no event data.
            if (ContactUrssafChanged != null)
                ContactUrssafChanged(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Changed Medicine du travail Info.
        /// </summary>
        /// <param name="sender">Intervenant.</param>
        /// <param name="e">Arguments de l'événement.</param>
        void MedecineControl_TextChanged(object sender, EventArgs e)
        {
            // Relays typing in the medicine combo to ContactMedicineChanged.
            if (ContactMedicineChanged != null)
                ContactMedicineChanged(sender, EventArgs.Empty);
        }


        /// <summary>
        /// Changed Sie Info.
        /// </summary>
        /// <param name="sender">Intervenant.</param>
        /// <param name="e">Arguments de l'événement.</param>
        void SieControl_TextChanged(object sender, EventArgs e)
        {
            // Relays typing in the SIE combo to ContactSieChanged.
            if (ContactSieChanged != null)
                ContactSieChanged(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Changed Oga Info.
        /// </summary>
        /// <param name="sender">Intervenant.</param>
        /// <param name="e">Arguments de l'événement.</param>
        void OgaControl_TextChanged(object sender, EventArgs e)
        {
            // Unlike the other contact relays, this one clears the OGA selection both before and
            // after notifying, so ContactOga reads null while subscribers run and once they
            // return.
            this.ogaControl.Widget.SelectedItem = null;
            if (ContactOgaChanged != null)
                ContactOgaChanged(sender, EventArgs.Empty);
            this.ogaControl.Widget.SelectedIndex = -1;
        }


        /// <summary>
        /// Changed Code Activité Info.
        /// </summary>
        /// <param name="sender">Intervenant.</param>
        /// <param name="e">Arguments de l'événement.</param>
        void ActivityCodeControl_TextChanged(object sender, EventArgs e)
        {
            // Passes the form itself as sender, not the combo; subscribers read the text through
            // SelectedCodeActivity.
            if (this.ActivityCodeTextChanged != null)
                this.ActivityCodeTextChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Changed Nom Activité Info.
        /// </summary>
        /// <param name="sender">Intervenant.</param>
        /// <param name="e">Arguments de l'événement.</param>
        private void ActivityNameControl_TextChanged(object sender, EventArgs e)
        {
            // Like the code relay, this passes the form as sender; subscribers read
            // SelecteNameActivity.
            if (this.ActivityNameTextChanged != null)
                this.ActivityNameTextChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Changed Category Info.
        /// </summary>
        /// <param name="sender">Intervenant.</param>
        /// <param name="e">Arguments de l'événement.</param>
        void PersonCategory_TextChanged(object sender, EventArgs e)
        {
            // Exact string comparison: "Personne physique" shows civility, name and first name and
            // hides the company-name field, while "Personne morale" does the reverse. Any other
            // text, including empty, hides all four.
            this.civilityControl.Visible = this.PersonCategory == "Personne physique" ? true : false;
            this.companyPersonNameControl.Visible = this.PersonCategory == "Personne physique" ? true : false;
            this.companyPersonFirstNameControl.Visible = this.PersonCategory == "Personne physique" ? true : false;
            this.companyRaisonSocialeControl.Visible = this.PersonCategory == "Personne morale" ? true : false;
            this.companyInformations.Refresh();
        }

        /// <summary>
        /// Splits text such as "75001 | Paris": the '|' is at index 6, so the code is Substring(0,
        /// 5) = "75001" and the town is Substring(8) = "Paris". It then looks for an exact match in
        /// LstVilles and fills in code, town and INSEE code. Text without '|', or with no matching
        /// record, is left as typed.
        /// </summary>
        private void PostalCodeAddress_Leave(object sender, EventArgs e)
        {
            string cpstr = this.postalCodeAddressControl.Widget.Text;
            if (!string.IsNullOrEmpty(cpstr))
            {
                if (cpstr.Contains("|"))
                {
                    int pos = cpstr.IndexOf('|');
                    // pos - 1 drops the space before the separator, and pos + 2 skips the
                    // separator and the space after it, matching the " | " built in
                    // SetCompanyAddress.
                    string cp = cpstr.Substring(0, pos - 1);
                    string ville = cpstr.Substring(pos + 2);
                    var contact = LstVilles.Find(x => x.CodePostal == cp && x.Ville == ville);
                    if (contact != null)
                    {
                        this.postalCodeAddressControl.Widget.Text = contact.CodePostal;
                        this.townAddressControl.Widget.Text = contact.Ville;
                        this.inseeCodeAddressControl.Widget.Text = contact.CodeInsee;
                        this.postalCodeAddressControl.Refresh();
                        this.townAddressControl.Refresh();
                        this.inseeCodeAddressControl.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// The reverse parse: "Paris | 75001" gives the town "Paris" and the code "75001". The
        /// matching record then fills the same three fields as PostalCodeAddress_Leave.
        /// </summary>
        private void TownAddress_Leave(object sender, EventArgs e)
        {
            string villestr = this.townAddressControl.Widget.Text;
            if (!string.IsNullOrEmpty(villestr))
            {
                if (villestr.Contains("|"))
                {
                    int pos = villestr.IndexOf('|');
                    string ville = villestr.Substring(0, pos - 1);
                    string cp = villestr.Substring(pos + 2);
                    var contact = LstVilles.Find(x => x.CodePostal == cp && x.Ville == ville);
                    if (contact != null)
                    {
                        this.townAddressControl.Widget.Text = contact.Ville;
                        this.postalCodeAddressControl.Widget.Text = contact.CodePostal;
                        this.inseeCodeAddressControl.Widget.Text = contact.CodeInsee;
                        this.townAddressControl.Refresh();
                        this.postalCodeAddressControl.Refresh();
                        this.inseeCodeAddressControl.Refresh();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// When focus leaves, non-empty text that equals no activity's Ape exactly clears both
        /// activity combos, without raising events. Partial text such as "62" is therefore wiped.
        /// Empty text, or no loaded activities, skips the check.
        /// </summary>
        private void ActivityCodeControl_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.activityCodeControl.Widget.Text)
                && LstActivities != null && LstActivities.Any())
            {
                string ape = this.activityCodeControl.Widget.Text;
                var existe = LstActivities.FirstOrDefault(a => a.Ape == ape);
                if (existe == null)
                {
                    ClearActivityCodeControl();
                    ClearActivityNameControl();
                }
            }
        }

        /// <summary>
        /// Same rule for the name combo, matched against Activite. A mismatch again clears both
        /// combos, so code and name never disagree.
        /// </summary>
        private void ActivityNameControl_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.activityNameControl.Widget.Text)
                && LstActivities != null && LstActivities.Any())
            {
                string activity = this.activityNameControl.Widget.Text;
                var existe = LstActivities.FirstOrDefault(a => a.Activite == activity);
                if (existe == null)
                {
                    ClearActivityCodeControl();
                    ClearActivityNameControl();
                }
            }
        }
        /// <summary>
        /// The text must equal some contact's InformationsContact in LstUrssaf, which may be the
        /// list last filtered by AutoCompleteUrssafControl; otherwise the text is cleared.
        /// </summary>
        private void UrssafControl_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.urssafControl.Widget.Text)
              && LstUrssaf != null && LstUrssaf.Any())
            {
                string info = this.urssafControl.Widget.Text;
                var existe = LstUrssaf.FirstOrDefault(a => a.InformationsContact == info);
                if (existe == null)
                {
                    ClearUrssafControl();
                }
            }
        }

        /// <summary>
        /// Same exact-match check against LstMedecine.
        /// </summary>
        private void MedecineControl_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.medicineControl.Widget.Text)
             && LstMedecine != null && LstMedecine.Any())
            {
                string info = this.medicineControl.Widget.Text;
                var existe = LstMedecine.FirstOrDefault(a => a.InformationsContact == info);
                if (existe == null)
                {
                    ClearMedecineControl();
                }
            }
        }

        /// <summary>
        /// Same exact-match check against LstSie.
        /// </summary>
        private void SieControl_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.sieControl.Widget.Text)
             && LstSie != null && LstSie.Any())
            {
                string info = this.sieControl.Widget.Text;
                var existe = LstSie.FirstOrDefault(a => a.InformationsContact == info);
                if (existe == null)
                {
                    ClearSieControl();
                }
            }
        }

        /// <summary>
        /// Same exact-match check against LstOga.
        /// </summary>
        private void OgaControl_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.ogaControl.Widget.Text)
             && LstOga != null && LstOga.Any())
            {
                string info = this.ogaControl.Widget.Text;
                var existe = LstOga.FirstOrDefault(a => a.InformationsContact == info);
                if (existe == null)
                {
                    ClearOgaControl();
                }
            }
        }
        private readonly int _MouseIndex = -1;
        /// <summary>
        /// Disposes the components container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 595);
            this.Text = "CompanyCreationAssistantWizard";
        }

        #region Implementation of ICompanyCreationAssistantView
        /// <summary>
        /// The explicit interface events forward add and remove to the base wizard's events, so a
        /// presenter that holds only ICompanyCreationAssistantView can still cancel a cancel,
        /// finish or back action.
        /// </summary>
        event System.ComponentModel.CancelEventHandler ICompanyCreationAssistantView.BeforeCancel
        {
            add
            {
                base.BeforeCancel += value;
            }
            remove
            {
                base.BeforeCancel -= value;
            }
        }

        event System.ComponentModel.CancelEventHandler ICompanyCreationAssistantView.BeforeFinish
        {
            add
            {
                base.BeforeFinish += value;
            }
            remove
            {
                base.BeforeFinish -= value;
            }
        }

        event System.ComponentModel.CancelEventHandler ICompanyCreationAssistantView.BeforeBack
        {
            add
            {
                base.BeforeBack += value;
            }
            remove
            {
                base.BeforeBack -= value;
            }
        }

        /// <summary>
        /// IView.Load maps straight onto the form's Load event.
        /// </summary>
        event System.EventHandler Kernel.Core.Gui.IView.Load
        {
            add
            {
                base.Load += value;
            }
            remove
            {
                base.Load -= value;
            }
        }

        /// <summary>
        /// With KeyPreview enabled in the constructor, handlers added through IView.KeyDown receive
        /// key presses before the focused control does.
        /// </summary>
        event System.Windows.Forms.KeyEventHandler Kernel.Core.Gui.IView.KeyDown
        {
            add
            {
                base.KeyDown += value;
            }
            remove
            {
                base.KeyDown -= value;
            }
        }

        event System.Windows.Forms.KeyEventHandler Kernel.Core.Gui.IView.KeyUp
        {
            add
            {
                base.KeyUp += value;
            }
            remove
            {
                base.KeyUp -= value;
            }
        }

        /// <summary>
        /// Lets the presenter raise the window through the view interface.
        /// </summary>
        void Kernel.Core.Gui.IView.BringToFront()
        {
            base.BringToFront();
        }
        #endregion
    }
}
