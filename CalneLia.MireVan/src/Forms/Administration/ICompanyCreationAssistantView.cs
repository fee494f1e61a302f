using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CalneLia.Core.Model.Contact;
using CalneLia.MireVan.Forms.Administration.Contact;
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.MireVan.Forms.Administration
{
    /// <summary>
    /// Pages of the company creation wizard
    /// </summary>
    public enum CompanyCreationAssistantWizardPage
    {
        /// <summary>
        /// Welcome page
        /// </summary>
        WelcomePage,
        /// <summary>
        /// Company informations
        /// </summary>
        CompanyInformations,
        /// <summary>
        /// Company address
        /// </summary>
        CompanyAddress,
        /// <summary>
        /// Company Fiscal
        /// </summary>
        CompanyFiscal,
        /// <summary>
        /// Company contacts
        /// </summary>
        CompanyContacts,
        /// <summary>
        /// Last page
        /// </summary>
        ThanksPage // Last page
    }

    /// <summary>
    /// Validation errors the wizard can report through ShowError.
    /// </summary>
    public enum CompanyCreationAssistantWizardError
    {
        /// <summary>
        /// The group of folders is empty
        /// </summary>
        FilesGroupEmpty,
        /// <summary>
        /// Company Name and Company Code are empty
        /// </summary>
        CompanyNameAndCompanyCodeEmpty,
        /// <summary>
        /// The lenght of the Company Coode is invalid
        /// </summary>
        BadLengthCompanyCode,
        /// <summary>
        /// the person name is empty
        /// </summary>
        PersonNameEmpty,
        /// <summary>
        /// the company raison sociale is empty
        /// </summary>
        RaisonSocialeEmpty,
        /// <summary>
        /// The company name contains incorrect character like accent
        /// </summary>
        CompanyNameHasSpecialCharacter,
        /// <summary>
        /// Company name already exist
        /// </summary>
        CompanyNameAlreadyExist,
        /// <summary>
        /// The selected company code already exists
        /// </summary>
        CompanyCodeAlreadyExist,
        /// <summary>
        /// The company code contains illegal character
        /// </summary>
        CompanyCodeHasSpecialCharacter,
        /// <summary>
        /// The company siret is invalid
        /// </summary>
        BadCompanySiret,
        /// <summary>
        /// The mail address is invalid
        /// </summary>
        BadEmail,
        /// <summary>
        /// The mail address must be in lower case
        /// </summary>
        BadEmailLower,
        /// <summary>
        /// The edi account for the Rof Declaration (DFC) is mandatory (19)
        /// </summary>
        BadEditdfcRof,
        /// <summary>
        /// The edi account for the Rof Declaration Daughter's (DFC) is mandatory (19 13)
        /// </summary>
        BadEditdfcFilleRof,
        /// <summary>
        /// The edi account for the Rof Declaration (DFC) is mandatory (19 15)
        /// </summary>
        BadEditdfcCvaeRof,
        /// <summary>
        /// The edi account for the declaration of Vat is mandatory (VA)
        /// </summary>
        BadEditvaRof,
        /// <summary>
        /// The mandatory edi account is a contact of the declaration CFE (FE)
        /// </summary>
        BadCfeRof,
        /// <summary>
        /// The EDI account is mandatory for EDI Payment IS (IS)
        /// </summary>
        BadEdipaiementIsRof,
        /// <summary>
        /// The mandatory EDI account is a TS EDI Payment contact (TS)
        /// </summary>
        BadEdipaiementTsRof,
        /// <summary>
        /// The mandatory EDI account is a CVAE EDI payment contact (CVAE)
        /// </summary>
        BadEdipaiementCvaeRof,
        /// <summary>
        /// The mandatory EDI account is a RCM EDI payment contact (RCM)
        /// </summary>
        BadEdipaiementRcmRof
    }

    /// <summary>
    /// Messages that the wizard shows as information, not as errors.
    /// </summary>
    public enum CompanyCreationAssistantWizardInformation
    {
        MandatoryAttributeEDI
    }

    /// <summary>
    /// Company creation wizard. Its Before* events can be cancelled to stop a page change,
    /// cancellation or finish.
    /// </summary>
    public interface ICompanyCreationAssistantView : IView
    {
        event Action<CompanyCreationAssistantWizardPage> LoadPage;
        event EventHandler ActivityCodeTextChanged;
        event EventHandler ActivityNameTextChanged;
        event EventHandler ContactUrssafChanged;
        event EventHandler ContactMedicineChanged;
        event EventHandler ContactSieChanged;
        event EventHandler ContactOgaChanged;
        /// <summary>
        /// Setting Cancel to true keeps the wizard open.
        /// </summary>
        event CancelEventHandler BeforeCancel;
        /// <summary>
        /// Setting Cancel to true blocks finishing, for example when validation finds an error.
        /// </summary>
        event CancelEventHandler BeforeFinish;
        /// <summary>
        /// Setting Cancel to true keeps the current page.
        /// </summary>
        event CancelEventHandler BeforeBack;

        string SelectedMedicineUrssaf { get; }
        string SelectedContactUrssaf { get; }
        string SelectedContactSie { get; }
        string SelectedContactOga { get; }
        string SelectedCodeActivity { get; }
        string SelecteNameActivity { get; }

        // Informations
        string FilesGroup { get; }
        string CompanyName { get; }
        string CompanyCode { get; }
        string CompanySiret { get; }
        string PersonCategory { get; }
        string Civility { get; }
        string PersonName { get; }
        string PersonFirstName { get; }
        string RaisonSociale { get; }
        string CompanyLegalForm { get; }
        DateTime CompanyBeginDateActivity { get; }

        // Adress
        string ExtensionAddress { get; }
        string NumberAddress { get; }
        string RoadAddress { get; }
        string AdditionalAddress { get; }
        string PostalAddress { get; }
        string PostalCodeAddress { get; }
        string TownAddress { get; }
        string InseeCodeAddress { get; }
        string MailAddress { get; }        

        // Fiscal
        string FiscalStatus { get; }
        string FiscalSystem { get; }
        string TvaSystem { get; }
        string TvaFrequency { get; }

        // Contacts
        string EditdfcRof { get; }
        string EditdfcMereRof { get; }
        string EditdfcFilleRof { get; }
        string EditdfcCvaeRof { get; }
        string EditvaRof { get; }
        string EdipaiementCvaRof { get; }
        string EdipaiementIsRof { get; }
        string EdipaiementTsRof { get; }
        string EdipaiementRcmRof { get; }
        string CfeRof { get; }

        //need binding
        object ContactUrssaf { get; }
        object ContactSie { get; }
        object ContactOga { get; }
        object ContactMedecine { get; }
        List<ContactSocialAssistant> LstUrssaf { get; set; }
        List<ContactSieAssistant> LstSie { get; set; }
        List<ContactOgaAssistant> LstOga { get; set; }
        List<ContactSocialAssistant> LstMedecine { get; set; }

        // Methods
        void SetCompanyInformations(List<string> lstFilesGroup, List<string> lstLegalForms);        
        void SetCompanyAddress(List<string> lstExtensionAddress, List<IContactVille> source);
        void SetCompanyFiscal(List<string> lstFiscalStatus, List<string> lstFiscalSystem, List<string> lstTvaSystem, List<string> lstTvaFrequency);        
        /// <summary>
        /// Takes the URSSAF, medicine, SIE and OGA lists in that order, which differs from the
        /// order of the properties.
        /// </summary>
        void SetCompanyContacts(List<ContactSocialAssistant> lstUrssaf, List<ContactSocialAssistant> lstMedicine, List<ContactSieAssistant> lstSie, List<ContactOgaAssistant> lstAga);

        void ClearActivityCodeControl();
        void ClearActivityNameControl();
        /// <summary>
        /// Each auto-complete method fills its control from the given list, using sourceName as the
        /// property that is shown.
        /// </summary>
        void AutoCompleteActivityCodeControl(List<IContactActivity> source, string sourceName);
        void AutoCompleteUrssafControl(List<ContactSocialAssistant> source, string sourceName);
        void AutoCompleteActivityNameControl(List<IContactActivity> source, string sourceName);
        void AutoCompleteMedicineControl(List<ContactSocialAssistant> source, string sourceName);
        void AutoCompleteSieControl(List<ContactSieAssistant> source, string sourceName);
        void AutoCompleteOgaControl(List<ContactOgaAssistant> source, string sourceName);
        void SetActivitiesControl(List<IContactActivity> source);

        /// <summary>
        /// Clear errors
        /// </summary>
        void ClearErrors();

        /// <summary>
        /// Allows obtaining information about the current page in the wizard.
        /// </summary>
        /// <returns>Information related to the current page wizard</returns>
        CompanyCreationAssistantWizardPage GetCurrentWizardPage();

        /// <summary>
        /// Allows defining the current page in the wizard.
        /// </summary>
        /// <param name="page">Page name</param>
        void SetCurrentWizardPage(CompanyCreationAssistantWizardPage page);

        /// <summary>
        /// Allows displaying an error in the wizard
        /// </summary>
        /// <param name="error">Enum that identifies the type of error</param>
        /// <param name="errorMessage">Associated error message</param>
        void ShowError(CompanyCreationAssistantWizardError error, string errorMessage = null);

        /// <summary>
        /// Allows to display an information for the user on the job 
        /// </summary>
        /// <param name="information">Enum that identifies the kind of information</param>
        /// <param name="informationMessage">Associated message</param>
        void ShowInformation(CompanyCreationAssistantWizardInformation information, string informationMessage = null);

        /// <summary>
        /// Select the next field base on the entry selected
        /// </summary>
        /// <param name="sender">sender for this event</param>
        /// <param name="e">event argument</param>
        void SelectNextCreationAssistantControl(object sender, KeyEventArgs e);

        /// <summary>
        /// Ask to the user to confirm that he wants quit the wizard
        /// </summary>
        /// <returns>True to confirm cancelling the wizard</returns>
        bool AskUserToConfirmBeforeQuit();
    }
}
