/*
 * Drives a multi-page wizard that creates a new company folder. The constructor subscribes to view
 * events. LoadPage fills each page's choice lists when that page is shown, and ValidatePage checks
 * the current page before the wizard moves back or finishes. On finish, CreateDossier adds the
 * folder to the chosen group, writes dated permanent values and runs named script sections. It
 * then writes the typed identity and address data into the company's person JSON, links each
 * chosen contact through a new Role record and commits. The four contact lists filled by
 * LoadCompanyContacts are shared with the text-changed handlers, which filter auto-completion
 * suggestions; activities and towns are fetched lazily on first use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Forms.Administration.Contact;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.DataLayer;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Contact;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.Core.Model.Contact;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Core.Json;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.MireVan.Forms.Administration
{
    /// <summary>
    /// The View used throughout is the one passed to the Presenter base. All persistence goes
    /// through the site singleton, the folder objects and ContactsService.
    /// </summary>
    public class CompanyCreationAssistantPresenter : Presenter<ICompanyCreationAssistantView>
    {
        /// <summary>
        /// The four contact lists start empty and are replaced by LoadCompanyContacts each time the
        /// contacts page loads. Until then the contact filter handlers search empty lists and offer
        /// no suggestions.
        /// </summary>
        private List<ContactSocialAssistant> ContactUrssaf = new List<ContactSocialAssistant>();
        private List<ContactSocialAssistant> ContactMedecine = new List<ContactSocialAssistant>();
        private List<ContactSieAssistant> ContactSie = new List<ContactSieAssistant>();
        private List<ContactOgaAssistant> ContactOga = new List<ContactOgaAssistant>();
        private const string EMAIL_REG_EXPR = @"^\w+([\.-]?\w+)*@\w+([\.-]?\w+)*(\.\w{2,})+$";
        /// <summary>
        /// Two alternatives are accepted: three digits or the literal OPE or ORG followed by
        /// exactly eleven digits, or P followed by thirteen digits. A plain 14-digit number and
        /// "OPE12345678901" pass, while 13 digits alone fail. The pattern is applied only when
        /// MustSiretCheck returns true.
        /// </summary>
        private const string SIRET_REG_EXPR = @"^(\d{3}|(OPE)|(ORG))\d{11}$|^(P)\d{13}$";

        /// <summary>
        /// JSON property names read through ContactsService.GetProperty. Id is also the key whose
        /// value fills each assistant object's Id and whose presence CreerContact requires before
        /// linking.
        /// </summary>
        private const string RolesPredefinis = "rolesPredefinis";
        private const string Id = "_id";

        /// <summary>
        /// A single space, the same text as the first entry of InitializeLegalForms. The other
        /// choice lists start with an empty string instead.
        /// </summary>
        public const string ValueNoSelection = " ";

        /// <summary>
        /// Fetched from ContactsService on first access and sorted by Ape code. The same list
        /// instance is returned on every access, so the blank entry LoadCompanyInformations inserts
        /// also becomes part of what both activity filters search.
        /// </summary>
        private readonly Lazy<List<IContactActivity>> _contactsActivities;
        public List<IContactActivity> ContactActivities => _contactsActivities.Value;

        /// <summary>
        /// Towns sorted by postal code, fetched on first access, which is LoadCompanyAddress
        /// handing them to the view.
        /// </summary>
        private readonly Lazy<List<IContactVille>> _contactsVilles;
        public List<IContactVille> ContactVilles => _contactsVilles.Value;

        /// <summary>
        /// The presenter reacts only to view events wired here. The cancel, finish and back
        /// handlers receive CancelEventArgs and set Cancel to keep the wizard on its current page.
        /// </summary>
        public CompanyCreationAssistantPresenter(ICompanyCreationAssistantView view, IContactsService contactsService) : base(view)
        {
            ContactsService = contactsService;
            View.LoadPage += LoadPage;
            View.ContactUrssafChanged += OnViewContactUrssafChanged;
            View.ContactMedicineChanged += OnViewContactMedicineChanged;
            View.ContactSieChanged += OnViewContactSieChanged;
            View.ContactOgaChanged += OnViewContactOgaChanged;
            View.ActivityCodeTextChanged += OnViewActivityCodeTextChanged;
            View.ActivityNameTextChanged += OnViewActivityNameTextChanged;
            View.BeforeCancel += (s, ea) => NeedConfirmationBeforeQuit(ea);
            View.BeforeFinish += (s, ea) => BeforeFinish(ea);
            View.BeforeBack += (s, ea) => BeforeBack(ea);
            View.KeyDown += (s, e) => OnViewKeyDown(s, e);

            // Lazy defers both service calls until a page needs the lists, so constructing the
            // presenter makes no contacts-service request.
            _contactsActivities = new Lazy<List<IContactActivity>>(() => ContactsService.GetActivitiesCollection().OrderBy(x => x.Ape).ToList());
            _contactsVilles = new Lazy<List<IContactVille>>(() => ContactsService.GetVillesCollection().OrderBy(x => x.CodePostal).ToList());
        }

        private IContactsService ContactsService { get; }
        /// <summary>
        /// Coala-format integer date used as the effective date of historised values.
        /// AffectDateHisto sets it inside CreateDossier before AffectValeursDossier and
        /// CreerContacts read it, so that order must be kept.
        /// </summary>
        private int DateHisto { get; set; }

        private void OnViewKeyDown(object sender, KeyEventArgs keyEventArgs)
        {
            // Focus movement is left entirely to the view, which receives the control that raised
            // the key event.
            View.SelectNextCreationAssistantControl(sender, keyEventArgs);
        }

        /// <summary>
        /// Finishing is ordered: validate the current page, create and commit the folder, then open
        /// it. Either failure sets Cancel so the wizard stays open; CreateDossier has already shown
        /// its own stop message when it returns null.
        /// </summary>
        private void BeforeFinish(CancelEventArgs e)
        {
            if (!ValidatePage(View.GetCurrentWizardPage()))
            {
                e.Cancel = true;
                return;
            }

            Dossier dossierCoala = CreateDossier();
            if (dossierCoala == null)
            {
                e.Cancel = true;
                return;
            }

            // The folder is already committed at this point, so the wizard is allowed to close
            // whatever the post-creation steps below do.
            e.Cancel = false;

            // The extra folder is created only when the site reports this service as activated,
            // keyed by the new folder's code.
            if (SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaActivated())
            {
                SiteCoala.siteCoalaClass._LeSite().SfaService.CreateSfaFolder(dossierCoala.Code);
            }

            // The folder is announced as opened first. The named section then runs with today's
            // date, and ReloadContacts rereads the contacts linked during creation.
            App.Instance.OnOpeningCompany(new OpeningFormEventArgs(dossierCoala.Code, false));
            dossierCoala.ExecuterRubriqueDeNom_au_("UpdateContactsDossier", CoalaDateTime.Aujourdhui());
            dossierCoala.ReloadContacts();

            // The last step opens the permanent-file editor for the new folder.
            OuvrirLeDossierPermanent(dossierCoala);
        }

        /// <summary>
        /// Going back is blocked while the current page has errors, so invalid input is not left
        /// behind on a later page.
        /// </summary>
        private void BeforeBack(CancelEventArgs e)
        {
            if (!ValidatePage(View.GetCurrentWizardPage()))
            {
                e.Cancel = true;
                return;
            }

            e.Cancel = false;
        }

        private void NeedConfirmationBeforeQuit(CancelEventArgs e)
        {
            // Cancel stays true, keeping the wizard open, unless the user confirms the quit.
            e.Cancel = !View.AskUserToConfirmBeforeQuit();
        }

        /// <summary>
        /// Public and static, so it can be used without a presenter instance. A null folder is
        /// ignored, and nothing opens when the permanent file returns no editor. A fresh EditeurGOO
        /// is passed as the argument of OpenEditorFrom_.
        /// </summary>
        public static void OuvrirLeDossierPermanent(Dossier dossierCoala)
        {
            if (dossierCoala == null)
            {
                return;
            }

            var nouvelEditeur = new EditeurGOO();
            EditeurGOO editeur = dossierCoala.DossierPermanent.Editeur();
            editeur?.OpenEditorFrom_(nouvelEditeur);
        }

        /// <summary>
        /// Shows a stop message and returns null for a missing group, an unusable code or a failed
        /// add. Otherwise it fills the folder step by step and commits the site database once at
        /// the end. By then values, script sections, the company person and the contact roles have
        /// all been written.
        /// </summary>
        private Dossier CreateDossier()
        {
            GroupeDeDossiers groupeDossier = GetGroupeDeDossiers(View.FilesGroup);
            string codeDossier = View.CompanyCode;
            string codeDossierTemporaire = codeDossier;
            string nomDossier = View.CompanyName;

            if (groupeDossier == null)
            {
                CoalaCommonDialog.MessageStop_("Le groupe de dossier n'existe pas", "Erreur");
                return null;
            }

            // With no code typed but a name given, the site derives a unique code from the name.
            // The information page's validation rejects leaving both name and code empty.
            if (string.IsNullOrWhiteSpace(codeDossier) && !string.IsNullOrWhiteSpace(nomDossier))
            {
                codeDossierTemporaire = SiteCoala.siteCoalaClass._LeSite().CodeDossierUnique_(nomDossier);
            }

            // The text "0" is refused like a blank code, whether it was typed or returned by
            // CodeDossierUnique_.
            if (string.IsNullOrWhiteSpace(codeDossierTemporaire) || codeDossierTemporaire == "0")
            {
                CoalaCommonDialog.MessageStop_("Le code de dossier n'existe pas", "Erreur");
                return null;
            }

            Dossier dossierCoala = groupeDossier.AjouterDossierDeNom_(codeDossierTemporaire);

            if (dossierCoala == null)
            {
                CoalaCommonDialog.MessageStop_("Création du dossier impossible", "Erreur");
                return null;
            }

            // The name falls back to the code. For example, code "ABC" with no name gives a folder
            // named "ABC".
            if (string.IsNullOrWhiteSpace(nomDossier))
            {
                nomDossier = codeDossierTemporaire;
            }

            dossierCoala.NomDossier_(nomDossier);
            // Stores View.CompanyName exactly as typed, not the fallback. With an empty name this
            // value is empty while the folder name is the code.
            dossierCoala.DossierPermanent.Valeurs.AtPut(@"nomDossier", View.CompanyName);

            // AffectDateHisto must run before AffectValeursDossier, because every historised value
            // below is dated with DateHisto.
            AffectDateHisto();
            AffectValeursDossier(dossierCoala);

            // The named sections run after the values are assigned, so they see the wizard's data.
            // The second one receives the folder code pushed on a ValueStack as its argument.
            dossierCoala.ExecuterRubriqueDeNom_au_("INITIALISER", CoalaDateTime.Aujourdhui());

            var p = new ValueStack();
            p.PushString(dossierCoala.Code);
            dossierCoala.ExecuterRubriqueChaineDeNom_au_arguments_types_("fermetureFenetreDossierGI",
                CoalaDateTime.Aujourdhui(), p);

            // The company person is updated before the roles are linked. Both read sGuid from the
            // permanent values, so it must be set by this point.
            CreateContactDossier(dossierCoala);
            CreerContacts(dossierCoala);

            // A single site commit covers everything written above. Each role record also calls
            // its own Commit in CreerContactRoleWithPerson.
            SiteCoala.siteCoalaClass._LeSite().Database.Commit();
            return dossierCoala;
        }

        /// <summary>
        /// Links up to four selected contacts, each with the same establishment guid and a creation
        /// date taken from DateHisto. Casting null yields null, so a contact the view reports as
        /// unselected is skipped.
        /// </summary>
        private void CreerContacts(Dossier dossier)
        {
            // DateHisto is converted back to a DateTime. For example, activity starting in 2024
            // gives 31 December 2019 as the roles' date.
            DateTime dteHisto = CoalaDateTime.CoalaDate2Date(DateHisto);
            // The permanent file's guid identifies the company, and every role created below
            // refers to it as idEtablissement.
            string sGuid = dossier.DossierPermanent.Valeurs[@"sGuid"].ToString();

            ContactPersonAssistant contactUrssaf = (ContactPersonAssistant)View.ContactUrssaf;
            if (contactUrssaf is not null)
            {
                CreerContact(contactUrssaf, sGuid, dteHisto);
            }

            ContactPersonAssistant contactSie = (ContactPersonAssistant)View.ContactSie;
            if (contactSie is not null)
            {
                CreerContact(contactSie, sGuid, dteHisto);
            }

            ContactPersonAssistant contactOga = (ContactPersonAssistant)View.ContactOga;
            if (contactOga is not null)
            {
                CreerContact(contactOga, sGuid, dteHisto);
            }

            ContactPersonAssistant contactMedecine = (ContactPersonAssistant)View.ContactMedecine;
            if (contactMedecine is not null)
            {
                CreerContact(contactMedecine, sGuid, dteHisto);
            }
        }

        /// <summary>
        /// Nothing is written when the contact JSON has no _id, or when its predefined roles
        /// contain none of the names GetContactType recognises.
        /// </summary>
        private void CreerContact(ContactPersonAssistant contactPerson, string sGuid, DateTime dateCreation)
        {
            JObject Json = contactPerson.JsonObject;
            var idContact = (string)ContactsService.GetProperty(Json, Id);

            if (!string.IsNullOrWhiteSpace(idContact))
            {
                var rolesPredefinis = (string)ContactsService.GetProperty(Json, RolesPredefinis);
                string typeContact = GetContactType(rolesPredefinis);
                
                if (!string.IsNullOrWhiteSpace(typeContact))
                {
                    CreerContactRoleWithPerson(sGuid, typeContact, idContact, dateCreation);
                }
            }
        }

        /// <summary>
        /// The tests run in order and the first match wins: "SIE, URSSAF" returns "SIE". The
        /// patterns hold no regex special characters, so each is a case-sensitive substring test;
        /// "urssaf" in lower case matches nothing and yields an empty string.
        /// </summary>
        private string GetContactType(string rolesPredefinis)
        {
            if (Regex.IsMatch(rolesPredefinis, "SIE")) return "SIE";
            if (Regex.IsMatch(rolesPredefinis, "Aga")) return "Aga";
            if (Regex.IsMatch(rolesPredefinis, "Cga")) return "Cga";
            if (Regex.IsMatch(rolesPredefinis, "MSA")) return "MSA";
            if (Regex.IsMatch(rolesPredefinis, "URSSAF")) return "URSSAF";
            if (Regex.IsMatch(rolesPredefinis, "Médecine du travail")) return "Médecine du travail";
            return string.Empty;
        }

        /// <summary>
        /// Copies each non-blank wizard field onto the company's person JSON under the property
        /// name shown. If at least one field was written, the updated JSON is turned into an
        /// ObjetSData and stored. Blank fields trigger no UpdateDossier call, so whatever the
        /// person already held for them is not touched.
        /// </summary>
        private void CreateContactDossier(Dossier dossier)
        {
            //Recuperation du dossier permanent
            string sGuid = dossier.DossierPermanent.Valeurs[@"sGuid"].ToString();

            string numberAddress = View.NumberAddress;
            string extensionAddress = View.ExtensionAddress;
            string personCategory = View.PersonCategory;
            string civility = View.Civility;
            string personName = View.PersonName;
            string personFirstName = View.PersonFirstName;
            string raisonSociale = View.RaisonSociale;
            string companySiret = View.CompanySiret;
            string roadAddress = View.RoadAddress;
            string additionalAddress = View.AdditionalAddress;
            string postalAddress = View.PostalAddress;
            string postalCodeAddress = View.PostalCodeAddress;
            string townAddress = View.TownAddress;
            string inseeCodeAddress = View.InseeCodeAddress;
            string mailAddress = View.MailAddress;
            string companyLegalForm = View.CompanyLegalForm;
            string selecteNameActivity = View.SelecteNameActivity;
            string selectedCodeActivity = View.SelectedCodeActivity;

            // The company is found through the folder guid and its person through the company
            // JSON. Every UpdateDossier call below targets that person object.
            JObject jsonCompany = ContactsService.GetCompany(sGuid);
            JObject jsonPerson = ContactsService.GetPerson(jsonCompany);

            // Records whether any field was written, so that an untouched person is not stored
            // again.
            bool isChanged = false;

            if (!string.IsNullOrWhiteSpace(numberAddress))
            {
                ContactsService.UpdateDossier(jsonPerson, "numero", numberAddress);
                isChanged = true;
            }

            if (!string.IsNullOrWhiteSpace(extensionAddress))
            {
                ContactsService.UpdateDossier(jsonPerson, "bister", extensionAddress);
                isChanged = true;
            }

            if (!string.IsNullOrWhiteSpace(personCategory))
            {
                ContactsService.UpdateDossier(jsonPerson, "personnePhysique", personCategory);
                isChanged = true;
            }

            if (!string.IsNullOrWhiteSpace(civility))
            {
                ContactsService.UpdateDossier(jsonPerson, "civilite", civility);
                isChanged = true;
            }

            if (!string.IsNullOrWhiteSpace(personName))
            {
                ContactsService.UpdateDossier(jsonPerson, "lastName", personName);
                isChanged = true;
            }

            if (!string.IsNullOrWhiteSpace(personFirstName))
            {
                ContactsService.UpdateDossier(jsonPerson, "firstName", personFirstName);
                isChanged = true;
            }

            if (!string.IsNullOrWhiteSpace(raisonSociale))
            {
                ContactsService.UpdateDossier(jsonPerson, "raisonSociale", raisonSociale);
                isChanged = true;
            }

            if (!string.IsNullOrWhiteSpace(companySiret))
            {
                ContactsService.UpdateDossier(jsonPerson, "siret", companySiret);
                isChanged = true;
            }

            if (!string.IsNullOrWhiteSpace(roadAddress))
            {
                ContactsService.UpdateDossier(jsonPerson, "adresse1", roadAddress);
                isChanged = true;
            }

            if (!string.IsNullOrWhiteSpace(additionalAddress))
            {
                ContactsService.UpdateDossier(jsonPerson, "adresse2", additionalAddress);
                isChanged = true;
            }

            if (!string.IsNullOrWhiteSpace(postalAddress))
            {
                ContactsService.UpdateDossier(jsonPerson, "adresse3", postalAddress);
                isChanged = true;
            }
            
            if (!string.IsNullOrWhiteSpace(inseeCodeAddress))
            {
                ContactsService.UpdateDossier(jsonPerson, "codeInseeCommune", inseeCodeAddress);
                isChanged = true;
            }
            
            if (!string.IsNullOrWhiteSpace(mailAddress))
            {
                ContactsService.UpdateDossier(jsonPerson, "email", mailAddress);
                isChanged = true;
            }

            if (!string.IsNullOrWhiteSpace(postalCodeAddress))
            {
                ContactsService.UpdateDossier(jsonPerson, "codePostal", postalCodeAddress);
                isChanged = true;
            }

            if (!string.IsNullOrWhiteSpace(townAddress))
            {
                ContactsService.UpdateDossier(jsonPerson, "ville", townAddress);
                isChanged = true;
            }

            if (!string.IsNullOrWhiteSpace(companyLegalForm))
            {
                ContactsService.UpdateDossier(jsonPerson, "typeJuridique", companyLegalForm);
                isChanged = true;
            }

            if (!string.IsNullOrWhiteSpace(selecteNameActivity))
            {
                ContactsService.UpdateDossier(jsonPerson, "Activite", selecteNameActivity);
                isChanged = true;
            }

            if (!string.IsNullOrWhiteSpace(selectedCodeActivity))
            {
                ContactsService.UpdateDossier(jsonPerson, "Ape", selectedCodeActivity);
                isChanged = true;
            }

            // The Newtonsoft JObject is serialised to text and reparsed by the kernel's JSONReader
            // into a JSONObject, which ObjetSData can load. The object is then added to the
            // database and its cluster touched.
            if (isChanged)
            {
                var objetSData = new ObjetSData();
                var jsonObject = (JSONObject)new JSONReader(CoalaString.ReadStreamOn(jsonPerson.ToString())).Parse();
                objetSData.UpdateFromJSONObject_(jsonObject);
                objetSData.AddIntoDatabase();
                objetSData.Cluster.Touch();
            }
        }

        /// <summary>
        /// The three factory methods read the same common properties from the person JSON, turning
        /// a missing property into an empty string. Each adds its own fields; NumRecette, the key
        /// the SIE filter sorts by, and Insp are the ones added here.
        /// </summary>
        private ContactSieAssistant CreateNewContactSieAssistant(JObject person)
        {
            return new ContactSieAssistant(person)
            {
                FullName = (string)ContactsService.GetProperty(person, "fullName") ?? string.Empty,
                CodePostal = (string)ContactsService.GetProperty(person, "codePostal") ?? string.Empty,
                Ville = (string)ContactsService.GetProperty(person, "ville") ?? string.Empty,
                ContactCertifiePar = (string)ContactsService.GetProperty(person, "contactCertifiePar") ?? string.Empty,
                Id = (string)ContactsService.GetProperty(person, Id) ?? string.Empty,
                RolesPredefinis = (string)ContactsService.GetProperty(person, RolesPredefinis) ?? string.Empty,
                RaisonSociale = (string)ContactsService.GetProperty(person, "raisonSociale") ?? string.Empty,
                NumRecette = (string)ContactsService.GetProperty(person, "NumRecette") ?? string.Empty,
                Insp = (string)ContactsService.GetProperty(person, "Insp") ?? string.Empty
            };
        }

        /// <summary>
        /// Adds numeroNational, the key the OGA filter sorts by.
        /// </summary>
        private ContactOgaAssistant CreateNewContactOgaAssistant(JObject person)
        {
            return new ContactOgaAssistant(person)
            {
                FullName = (string)ContactsService.GetProperty(person, "fullName") ?? string.Empty,
                CodePostal = (string)ContactsService.GetProperty(person, "codePostal") ?? string.Empty,
                Ville = (string)ContactsService.GetProperty(person, "ville") ?? string.Empty,
                ContactCertifiePar = (string)ContactsService.GetProperty(person, "contactCertifiePar") ?? string.Empty,
                Id = (string)ContactsService.GetProperty(person, Id) ?? string.Empty,
                RolesPredefinis = (string)ContactsService.GetProperty(person, RolesPredefinis) ?? string.Empty,
                RaisonSociale = (string)ContactsService.GetProperty(person, "raisonSociale") ?? string.Empty,
                NumeroNational = (string)ContactsService.GetProperty(person, "numeroNational") ?? string.Empty,
            };
        }

        /// <summary>
        /// Adds codeCaisse, the key the medicine filter sorts by. Both the URSSAF and the medicine
        /// lists are built with this method.
        /// </summary>
        private ContactSocialAssistant CreateNewContactSocialAssistant(JObject person)
        {
            return new ContactSocialAssistant(person)
            {
                FullName = (string)ContactsService.GetProperty(person, "fullName") ?? string.Empty,
                CodePostal = (string)ContactsService.GetProperty(person, "codePostal") ?? string.Empty,
                Ville = (string)ContactsService.GetProperty(person, "ville") ?? string.Empty,
                ContactCertifiePar = (string)ContactsService.GetProperty(person, "contactCertifiePar") ?? string.Empty,
                Id = (string)ContactsService.GetProperty(person, Id) ?? string.Empty,
                RolesPredefinis = (string)ContactsService.GetProperty(person, RolesPredefinis) ?? string.Empty,
                RaisonSociale = (string)ContactsService.GetProperty(person, "raisonSociale") ?? string.Empty,
                CodeCaisse = (string)ContactsService.GetProperty(person, "codeCaisse") ?? string.Empty
            };
        }

        /// <summary>
        /// Creates a Role record under a freshly generated URI. It points at the company by guid
        /// and at the existing person by URI, and carries the contact type. The person link is
        /// stored as a Historique of five entries in fixed order, the fourth being the given date
        /// converted with FromDayMonthYear.
        /// </summary>
        private void CreerContactRoleWithPerson(string aGuidEtablissement, string typeContact, string idContact, DateTime dte)
        {
            // Each call generates a new id, so linking the same contact twice produces two
            // separate role records.
            string CLUSTER = "/mongo/Role/" + MongoEntity.CreateId();

            Historique hist1;

            ObjetSData roleLie;
            // roleLie is only a reference to the existing person: InitializeNew_uri_ gives it the
            // Personne class and the URI built from idContact.
            roleLie = (ObjetSData)ObjetSData.objetSDataClass.NewInstance();
            roleLie.InitializeNew_uri_("Personne", "/mongo/Personne/" + idContact);
            hist1 = new Historique();
            hist1.Add(-30027);
            hist1.Add(0);
            hist1.Add(null);
            hist1.Add(CoalaDateTime.FromDayMonthYear(dte.Day, dte.Month, dte.Year));
            hist1.Add(roleLie);

            ObjetSData role;
            role = (ObjetSData)ObjetSData.objetSDataClass.NewInstance();
            role.InitializeNew_uri_("Role", CLUSTER);
            role.Valeurs.Add(@"idEtablissement", aGuidEtablissement);
            role.Valeurs.Add("type", typeContact);
            role.Valeurs.Add("personne", hist1);
            // The role is flagged and touched before its own Commit; CreateDossier's database
            // commit follows after all roles are created.
            role.SetTouch_(true);
            role.Touch();
            role.Commit();
        }

        /// <summary>
        /// Historised values are dated 31 December five years before the year activity begins. A
        /// begin date of 15 March 2024 gives 31/12/2019, which Date2CoalaDate stores as an integer.
        /// </summary>
        private void AffectDateHisto()
        {
            //Affectation de la date pour les valeurs historisées
            var hist = View.CompanyBeginDateActivity;
            var datep = new DateTime(hist.Year - 5, 12, 31);
            DateHisto = CoalaDateTime.Date2CoalaDate(datep);
        }

        /// <summary>
        /// Each value is written only if the permanent file's class declares a variable of that
        /// name. Text values left blank are skipped, while the begin date is always sent.
        /// </summary>
        private void AffectValeursDossier(Dossier dossier)
        {
            //Affectation des valeurs au dossier
            AffecterValeur(dossier.DossierPermanent, @"Siret", View.CompanySiret, DateHisto);
            AffecterValeurEntiere(dossier.DossierPermanent, @"dateDebutActivite",
                CoalaDateTime.Date2CoalaDate(View.CompanyBeginDateActivity), DateHisto);
            AffecterValeur(dossier.DossierPermanent, @"formeJuridique", View.CompanyLegalForm, DateHisto);
            AffecterValeur(dossier.DossierPermanent, @"Ape", View.SelectedCodeActivity, DateHisto);
            AffecterValeur(dossier.DossierPermanent, @"Activite", View.SelecteNameActivity, DateHisto);
            AffecterValeur(dossier.DossierPermanent, @"StatutFiscal", View.FiscalStatus, DateHisto);
            AffecterValeur(dossier.DossierPermanent, @"RegimeFiscal", View.FiscalSystem, DateHisto);
            AffecterValeur(dossier.DossierPermanent, @"RegimeTVA", View.TvaSystem, DateHisto);
            AffecterValeur(dossier.DossierPermanent, @"PeriodTVA", View.TvaFrequency, DateHisto);
            AffecterValeur(dossier.DossierPermanent, @"RofEDITDFC", View.EditdfcRof, DateHisto);
            AffecterValeur(dossier.DossierPermanent, @"RofEDITDFC_MERE", View.EditdfcMereRof, DateHisto);
            AffecterValeur(dossier.DossierPermanent, @"RofEDITDFC_FILLE", View.EditdfcFilleRof, DateHisto);
            AffecterValeur(dossier.DossierPermanent, @"RofEDITDFC_CVAE", View.EditdfcCvaeRof, DateHisto);
            AffecterValeur(dossier.DossierPermanent, @"RofEDITVA", View.EditvaRof, DateHisto);
            AffecterValeur(dossier.DossierPermanent, @"RofEDIPAIEMENT_CVA", View.EdipaiementCvaRof, DateHisto);
            AffecterValeur(dossier.DossierPermanent, @"RofEDIPAIEMENT_IS", View.EdipaiementIsRof, DateHisto);
            AffecterValeur(dossier.DossierPermanent, @"RofEDIPAIEMENT_TS", View.EdipaiementTsRof, DateHisto);
            AffecterValeur(dossier.DossierPermanent, @"RofEDIPAIEMENT_RCM", View.EdipaiementRcmRof, DateHisto);
            AffecterValeur(dossier.DossierPermanent, @"RofCFE", View.CfeRof, DateHisto);
        }

        /// <summary>
        /// Looks the variable up by name in the object's class. A historised variable is dated with
        /// dte; otherwise int.MinValue is passed as the date. Blank values and unknown variable
        /// names are ignored without a message.
        /// </summary>
        private void AffecterValeur(ObjetLangageGOO dosOuDp, string nomVar, string val, int dte)
        {
            if (string.IsNullOrWhiteSpace(val))
            {
                return;
            }

            // The lookup result is cast to Tiroir, which supplies the variable's name, type,
            // historisation and Remanente flag used in the write below.
            var aVariable = (Tiroir)dosOuDp._Classe().TrouverVariableDeNom_(nomVar);
            if (aVariable != null)
            {
                int dte2 = aVariable._Historique() ? dte : int.MinValue;
                dosOuDp.SetValueFor_withString_type_date_touch_jusque_(aVariable.Nom, val, aVariable.Type, dte2,
                    aVariable.Remanente(), int.MinValue);
            }
        }

        /// <summary>
        /// Integer variant used for the begin date. It has no blank check, so the value is written
        /// whenever the variable exists, with the two trailing flags passed as false and true.
        /// </summary>
        private void AffecterValeurEntiere(ObjetLangageGOO dosOuDp, string nomVar, int val, int dte)
        {
            var aVariable = (Tiroir)dosOuDp._Classe().TrouverVariableDeNom_(nomVar);
            if (aVariable != null)
            {
                int dte2 = aVariable._Historique() ? dte : int.MinValue;
                dosOuDp.SetValueFor_withId_type_date_noFuture_touch_(aVariable.Nom, val, aVariable.Type, dte2, false,
                    true);
            }
        }

        /// <summary>
        /// Compares group names exactly and case-sensitively; if several groups share a name, the
        /// last one wins. Shows a stop message and returns null when nothing is selected or no
        /// group matches.
        /// </summary>
        private GroupeDeDossiers GetGroupeDeDossiers(string filesGroup)
        {
            string groupeDossierString = filesGroup;

            if (string.IsNullOrEmpty(groupeDossierString))
            {
                CoalaCommonDialog.MessageStop_("Groupe de dossiers non sélectionné.", "Erreur");
                return null;
            }

            GroupeDeDossiers groupeDeDossiers = null;
            foreach (GroupeDeDossiers lDossiers in SiteCoala.siteCoalaClass._LeSite().GroupesDossiers)
            {
                if (lDossiers.Nom == groupeDossierString)
                {
                    groupeDeDossiers = lDossiers;
                }
            }

            if (groupeDeDossiers == null)
            {
                CoalaCommonDialog.MessageStop_("Groupe de dossiers " + groupeDossierString + " non trouvé.", "Erreur");
                return null;
            }

            return groupeDeDossiers;
        }

        /// <summary>
        /// Rebuilds the URSSAF suggestions on each text change. The typed text, lower-cased, is
        /// matched as a substring of each contact's lower-cased InformationsContact, and the
        /// results are sorted by FullName. An empty box restores the full list.
        /// </summary>
        private void OnViewContactUrssafChanged(object sender, System.EventArgs e)
        {
            var patternContactUrssaf = View.SelectedContactUrssaf.ToLower();
            if (patternContactUrssaf != string.Empty)
            {
                var lstContactsUrssafListe = new List<ContactSocialAssistant>();

                // The filtered, sorted contacts are copied into the local list that is handed to
                // the view.
                ContactUrssaf.OrderBy(x => x.FullName)
                        .Where(a => a.InformationsContact.ToLower().Contains(patternContactUrssaf))?
                        .Select(a => a)?.ToList()?.ForEach(c => lstContactsUrssafListe.Add(c));

                // continueWithValue is filled only when some contact's text equals the typed text,
                // ignoring case. It then takes the InformationsContact of the first entry in the
                // sorted filtered list. Typing "paris" with contacts "Paris" and "Paris Nord"
                // passes whichever comes first by FullName.
                var textContactUrssaf = ContactUrssaf
                    .Where(a => a.InformationsContact.ToLower() == patternContactUrssaf)
                    .Select(a => a.InformationsContact).FirstOrDefault();
                string continueWithValue = (textContactUrssaf != null && textContactUrssaf.Any()) ? lstContactsUrssafListe.First().InformationsContact : string.Empty;
                if (lstContactsUrssafListe.Any())
                {
                    switch (patternContactUrssaf)
                    {
                        case var value when value != null:
                            View.AutoCompleteUrssafControl(lstContactsUrssafListe, continueWithValue);
                            break;
                        default:
                            View.AutoCompleteUrssafControl(ContactUrssaf, string.Empty);
                            break;
                    }
                }
                else
                {
                    // No contact contains the text, so an empty suggestion list is sent.
                    View.AutoCompleteUrssafControl(new List<ContactSocialAssistant>(), string.Empty);
                }
            }
            else
            {
                View.AutoCompleteUrssafControl(ContactUrssaf, string.Empty);
            }
        }

        /// <summary>
        /// Same scheme as the URSSAF handler, driven by SelectedMedicineUrssaf and sorted by
        /// CodeCaisse. An empty box restores the full medicine list.
        /// </summary>
        private void OnViewContactMedicineChanged(object sender, System.EventArgs e)
        {
            var patternMedecineUrssaf = View.SelectedMedicineUrssaf.ToLower();
            if (patternMedecineUrssaf != string.Empty)
            {
                var lstMedecineUrssafListe = new List<ContactSocialAssistant>();

                ContactMedecine.OrderBy(x => x.CodeCaisse)
                    .Where(a => a.InformationsContact.ToLower().Contains(patternMedecineUrssaf))?
                    .Select(a => a)?.ToList()?.ForEach(c => lstMedecineUrssafListe.Add(c));

                var textContactMedecine = ContactMedecine
                    .Where(a => a.InformationsContact.ToLower() == patternMedecineUrssaf)
                    .Select(a => a.InformationsContact).FirstOrDefault();
                string continueWithValue = (textContactMedecine != null && textContactMedecine.Any()) ? lstMedecineUrssafListe.First().InformationsContact : string.Empty;
                if (lstMedecineUrssafListe.Any())
                {
                    switch (patternMedecineUrssaf)
                    {
                        case var value when value != null:
                            View.AutoCompleteMedicineControl(lstMedecineUrssafListe, continueWithValue);
                            break;
                        default:
                            View.AutoCompleteMedicineControl(ContactMedecine, string.Empty);
                            break;
                    }
                }
                else
                {
                    View.AutoCompleteMedicineControl(new List<ContactSocialAssistant>(), string.Empty);
                }
            }
            else
            {
                View.AutoCompleteMedicineControl(ContactMedecine, string.Empty);
            }
        }

        /// <summary>
        /// Same filtering over SIE contacts, sorted by NumRecette. Unlike the URSSAF and medicine
        /// handlers, an empty box makes no view call, so the previous suggestions stay in place.
        /// </summary>
        private void OnViewContactSieChanged(object sender, System.EventArgs e)
        {
            var patternContactSie = View.SelectedContactSie.ToLower();
            if (patternContactSie != string.Empty)
            {
                var lstContactsSieListe = new List<ContactSieAssistant>();

                ContactSie.OrderBy(x => x.NumRecette)
                    .Where(a => a.InformationsContact.ToLower().Contains(patternContactSie))?
                    .Select(a => a)?.ToList()?.ForEach(c => lstContactsSieListe.Add(c));

                var textContactSie = ContactSie
                    .Where(a => a.InformationsContact.ToLower() == patternContactSie)
                    .Select(a => a.InformationsContact).FirstOrDefault();
                string continueWithValue = (textContactSie != null && textContactSie.Any()) ? lstContactsSieListe.First().InformationsContact : string.Empty;
                if (lstContactsSieListe.Any())
                {
                    switch (patternContactSie)
                    {
                        case var value when value != null:
                            View.AutoCompleteSieControl(lstContactsSieListe, continueWithValue);
                            break;
                        default:
                            View.AutoCompleteSieControl(ContactSie, string.Empty);
                            break;
                    }
                }
                else
                {
                    View.AutoCompleteSieControl(new List<ContactSieAssistant>(), string.Empty);
                }
            }
        }

        /// <summary>
        /// OGA version, sorted by NumeroNational. As in the SIE handler, clearing the box makes no
        /// view call.
        /// </summary>
        private void OnViewContactOgaChanged(object sender, System.EventArgs e)
        {
            var patternContactOga = View.SelectedContactOga.ToLower();
            if (patternContactOga != string.Empty)
            {
                var lstContactsOgaListe = new List<ContactOgaAssistant>();

                ContactOga.OrderBy(x => x.NumeroNational)
                    .Where(a => a.InformationsContact.ToLower().Contains(patternContactOga))?
                    .Select(a => a)?.ToList()?.ForEach(c => lstContactsOgaListe.Add(c));

                var textContactOga = ContactOga
                    .Where(a => a.InformationsContact.ToLower() == patternContactOga)
                    .Select(a => a.InformationsContact).FirstOrDefault();
                string continueWithValue = (textContactOga != null && textContactOga.Any()) ? lstContactsOgaListe.First().InformationsContact : string.Empty;
                if (lstContactsOgaListe.Any())
                {
                    switch (patternContactOga)
                    {
                        case var value when value != null:
                            View.AutoCompleteOgaControl(lstContactsOgaListe, continueWithValue);
                            break;
                        default:
                            View.AutoCompleteOgaControl(ContactOga, string.Empty);
                            break;
                    }
                }
                else
                {
                    View.AutoCompleteOgaControl(new List<ContactOgaAssistant>(), string.Empty);
                }
            }
        }

        /// <summary>
        /// Filters activities whose Ape code contains the typed code, sorted by Ape. On an exact
        /// code match, the first filtered entry's Activite is passed as the companion value; typing
        /// "6920z" with an activity "6920Z" passes that activity's name. No match, or an empty box,
        /// clears the activity name control.
        /// </summary>
        private void OnViewActivityCodeTextChanged(object sender, System.EventArgs e)
        {
            var patternApeName = View.SelectedCodeActivity.ToLower();
            if (patternApeName != string.Empty)
            {
                var lstContactsActivitesListe = new List<IContactActivity>();

                ContactActivities?.OrderBy(x => x.Ape)
                    .Where(a => a.Ape.ToLower().Contains(patternApeName))?
                    .Select(a => a)?.ToList()?.ForEach(c => lstContactsActivitesListe.Add(c));

                var text = ContactActivities?
                    .Where(a => a.Ape.ToLower() == patternApeName)
                    .Select(a => a.Activite).FirstOrDefault();
                string continueWith = (text != null && text.Any()) ? lstContactsActivitesListe?.First().Activite : string.Empty;
                if (lstContactsActivitesListe != null && lstContactsActivitesListe.Any())
                {
                    switch (patternApeName)
                    {
                        case var value when value != null:
                            View.AutoCompleteActivityCodeControl(lstContactsActivitesListe, continueWith);
                            break;
                        default:
                            View.AutoCompleteActivityCodeControl(ContactActivities, string.Empty);
                            break;
                    }
                }
                else
                {
                    View.ClearActivityNameControl();
                    View.AutoCompleteActivityCodeControl(new List<IContactActivity>(), string.Empty);
                }
            }
            else
            {
                View.ClearActivityNameControl();
            }
        }

        /// <summary>
        /// Mirror of the code handler: filters by activity name, sorted by Activite. When a name
        /// matches exactly, it passes the Ape code of the first filtered entry, and it clears the
        /// code control when nothing matches or the box is empty.
        /// </summary>
        private void OnViewActivityNameTextChanged(object sender, System.EventArgs e)
        {
            var patternName = View.SelecteNameActivity.ToLower();
            if (patternName != string.Empty)
            {
                var lstContactsActivitesListe = new List<IContactActivity>();

                ContactActivities?.OrderBy(x => x.Activite)
                    .Where(a => a.Activite.ToLower().Contains(patternName))?
                        .Select(a => a)?.ToList()?.ForEach(c => lstContactsActivitesListe.Add(c));

                var text = ContactActivities?
                    .Where(a => a.Activite.ToLower() == patternName)
                    .Select(a => a.Ape).FirstOrDefault();
                string continueWith = (text != null && text.Any()) ? lstContactsActivitesListe?.First().Ape : string.Empty;

                if (lstContactsActivitesListe != null && lstContactsActivitesListe.Any())
                {
                    View.AutoCompleteActivityNameControl(lstContactsActivitesListe, continueWith);
                }
                else
                {
                    View.ClearActivityCodeControl();
                    View.AutoCompleteActivityNameControl(new List<IContactActivity>(), string.Empty);
                }
            }
            else
            {
                View.ClearActivityCodeControl();
            }
        }

        /// <summary>
        /// Called by the view with the page being shown. Pages not listed here get no data loading.
        /// </summary>
        private void LoadPage(CompanyCreationAssistantWizardPage page)
        {
            switch (page)
            {
                case CompanyCreationAssistantWizardPage.CompanyInformations:
                    LoadCompanyInformations();
                    break;
                case CompanyCreationAssistantWizardPage.CompanyAddress:
                    LoadCompanyAddress();
                    break;
                case CompanyCreationAssistantWizardPage.CompanyFiscal:
                    LoadCompanyFiscal();
                    break;
                case CompanyCreationAssistantWizardPage.CompanyContacts:
                    LoadCompanyContacts();
                    break;
            }
        }

        /// <summary>
        /// Group choices are limited to groups the connected user may create in. A blank activity
        /// is inserted at the head of the shared lazy list before the view receives it, giving an
        /// empty choice. Because the list is shared, every call inserts another blank entry that
        /// the activity filters also search.
        /// </summary>
        private void LoadCompanyInformations()
        {
            List<string> filesGroupList = InitializeGroupesDeDossiers();
            List<string> companyLegalForms = InitializeLegalForms();
            View.SetCompanyInformations(filesGroupList, companyLegalForms);

            // Fix bug AC-21870 : ajoute 1 element vide à la liste des activites
            var fakeActivity = new ContactActivity(new JObject { { "Ape", "" }, { "Activite", "" } });
            ContactActivities.Insert(0, fakeActivity);

            View.SetActivitiesControl(ContactActivities);
        }

        /// <summary>
        /// Extension choices and the lazily loaded towns are both passed to the view for the
        /// address page.
        /// </summary>
        private void LoadCompanyAddress()
        {
            List<string> extensionAddresses = InitializeExtensionAddress();
            View.SetCompanyAddress(extensionAddresses, ContactVilles);
        }

        /// <summary>
        /// The four fiscal lists are fixed and are built anew on every load of the page.
        /// </summary>
        private void LoadCompanyFiscal()
        {
            List<string> fiscalStatus = InitializeFiscalStatus();
            List<string> fiscalSystems = InitializeFiscalSystem();
            List<string> tvaSystems = InitializeTvaSystem();
            List<string> tvaFrequency = InitializeTvaFrequency();
            View.SetCompanyFiscal(fiscalStatus, fiscalSystems, tvaSystems, tvaFrequency);
        }

        /// <summary>
        /// The contact lists are rebuilt each time the contacts page loads. The medicine and SIE
        /// queries use the postal code typed on the address page, so revisiting after changing it
        /// refreshes them. The handlers read these fields, so the lists must be assigned before the
        /// view receives them.
        /// </summary>
        private void LoadCompanyContacts()
        {
            ContactUrssaf = InitializeUrssaf();
            ContactMedecine = InitializeMedicine();
            ContactSie = InitializeSie();
            ContactOga = InitializeAga();
            View.SetCompanyContacts(ContactUrssaf, ContactMedecine, ContactSie, ContactOga);
        }

        /// <summary>
        /// Names of the groups where the connected collaborator has the creer activity, sorted
        /// alphabetically. GetGroupeDeDossiers later resolves the chosen name back to a group.
        /// </summary>
        private List<string> InitializeGroupesDeDossiers()
        {
            List<string> filesGroupList = new List<string>();
            foreach (GroupeDeDossiers g in SiteCoala.siteCoalaClass._CollaborateurConnecte()
                         .GroupesAccessibles_(TypeActiviteSurGroupe.creer))
            {
                filesGroupList.Add(g.Nom);
            }

            filesGroupList.Sort();
            return filesGroupList;
        }

        /// <summary>
        /// Fixed legal-form labels, beginning with a single space as the no-selection entry. The
        /// chosen label is stored as typeJuridique on the person and formeJuridique in the
        /// permanent values.
        /// </summary>
        public List<string> InitializeLegalForms()
        {
            return new List<string> { " ", "ASSOC.", "C.U.M.A.", "Coll. Loc.", "Comité d'Entrep.", "COOP. AGRICOLE", "E.A.R.L.", "E.I.R.L.", "E.P.I.C.", "E.U.R.L.", "Ent. Indiv.", "F.C.P.R.", "G.A.E.C.", "G.E.I.E.", "G.F.A.", "G.F.R.", "G.I.E.", "G.I.P.", "Groupement d'employeurs", "Groupement Forestier", "Indivision", "S.A.", "S.A.E.M.", "S.A.F.E.R.", "S.A.R.L.", "S.A.S.", "S.A.S.U.", "S.C.A.", "S.C.E.A.", "S.C.E.V.", "S.C.I.", "S.C.M.", "S.C.P.", "S.C.S.", "S.E.L.", "S.E.L.A.R.L.", "S.E.L.A.S.", "S.E.L.C.A.", "S.E.M.", "S.I.C.A.", "S.M.I.A.", "S.N.C.", "SELAFA", "Soc. Civile", "Sté Coopérat.", "Sté Fait", "Sté Participation" };
        }

        /// <summary>
        /// Fixed street-number extensions, beginning with an empty entry. The chosen one is written
        /// to the person's bister property.
        /// </summary>
        public List<string> InitializeExtensionAddress()
        {
            return new List<string> { "", "Bis", "Ter", "Quater", "Quinquies", "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };
        }

        /// <summary>
        /// Fiscal choice lists start with an empty entry. Selections are stored as StatutFiscal,
        /// RegimeFiscal, RegimeTVA and PeriodTVA by AffectValeursDossier.
        /// </summary>
        private List<string> InitializeFiscalStatus()
        {
            return new List<string> { "", "IS", "BIC", "BNC", "BA", "RF", "TS" };
        }

        private List<string> InitializeFiscalSystem()
        {
            return new List<string> { "", "RN", "RS", "FORF", "Micro Entreprise", "Forfait agricole" };
        }

        private List<string> InitializeTvaSystem()
        {
            return new List<string> { "", "Réel Normal", "Mini-Réel", "Réel Simplifié", "Réel Simpl. Agric." };
        }

        private List<string> InitializeTvaFrequency()
        {
            return new List<string> { "", "Mensuel", "Trimestriel", "Saisonnier", "Acomptes Provisionnel", "Acomptes Prov. Agricole" };
        }

        /// <summary>
        /// The URSSAF query passes an empty postal code, whereas the medicine and SIE queries pass
        /// View.PostalCodeAddress. The boolean argument is true for URSSAF and medicine and false
        /// for SIE and OGA.
        /// </summary>
        private List<ContactSocialAssistant> InitializeUrssaf()
        {
            var Json = ContactsService.GetPersonList("URSSAF", "", true);

            var lst = new List<ContactSocialAssistant>();
            Json.ForEach(x => lst.Add(CreateNewContactSocialAssistant(x)));
            return lst;
        }

        private List<ContactSocialAssistant> InitializeMedicine()
        {
            var json = ContactsService.GetPersonList("Médecine du travail", View.PostalCodeAddress, true);

            var lst = new List<ContactSocialAssistant>();
            json.ForEach(x => lst.Add(CreateNewContactSocialAssistant(x)));
            return lst;
        }

        private List<ContactSieAssistant> InitializeSie()
        {
            var Json = ContactsService.GetPersonList("SIE", View.PostalCodeAddress, false);

            var lst = new List<ContactSieAssistant>();
            Json.ForEach(x => lst.Add(CreateNewContactSieAssistant(x)));

            return lst;
        }

        /// <summary>
        /// The OGA list holds the Cga results followed by the Aga results, in that order.
        /// GetContactType later tells them apart through rolesPredefinis.
        /// </summary>
        private List<ContactOgaAssistant> InitializeAga()
        {
            var cga = ContactsService.GetPersonList("Cga", "", false);
            var aga = ContactsService.GetPersonList("Aga", "", false);
            var AgaCgaJson = cga.Concat(aga).ToList();

            var lst = new List<ContactOgaAssistant>();
            AgaCgaJson.ForEach(x => lst.Add(CreateNewContactOgaAssistant(x)));
            return lst;
        }

        /// <summary>
        /// Runs only the given page's checks and collects every failure rather than stopping at the
        /// first, so all errors show together. Pages without checks always pass. Only when all
        /// checks pass does a second step show a non-blocking notice about empty
        /// MandatoryAttributeEDI fields, which never changes the result.
        /// </summary>
        public bool ValidatePage(CompanyCreationAssistantWizardPage page)
        {
            bool isValidated = true;
            View.ClearErrors();

            if (page == CompanyCreationAssistantWizardPage.CompanyInformations)
            {
                if (string.IsNullOrEmpty(View.FilesGroup))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.FilesGroupEmpty);
                    isValidated = false;
                }

                // Either a name or a code is enough, since CreateDossier derives the code from the
                // name when the code is blank.
                if (string.IsNullOrWhiteSpace(View.CompanyName) && string.IsNullOrWhiteSpace(View.CompanyCode))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.CompanyNameAndCompanyCodeEmpty);
                    isValidated = false;
                }

                // The name may contain letters, digits, @, &, dash, space and single quote:
                // "Dupont & Fils" passes, "Dupont/Fils" fails. It clashes with an existing folder
                // only on exact, case-sensitive equality.
                if (!string.IsNullOrWhiteSpace(View.CompanyName) &&
                    HasSpecialCharacterWithDashSpaceSingleQuote(View.CompanyName))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.CompanyNameHasSpecialCharacter);
                    isValidated = false;
                }

                if (!string.IsNullOrWhiteSpace(View.CompanyName) && CompanyNameAlreadyExist(View.CompanyName))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.CompanyNameAlreadyExist);
                    isValidated = false;
                }

                // The code must have at most ten characters, only letters and digits, and differ
                // from every existing folder code. "ABC123" passes; "ABC-123" fails the character
                // rule. char.IsLetterOrDigit also accepts accented letters.
                if (!string.IsNullOrWhiteSpace(View.CompanyCode) && View.CompanyCode.Length > 10)
                {
                    View.ShowError(CompanyCreationAssistantWizardError.BadLengthCompanyCode);
                    isValidated = false;
                }

                if (!string.IsNullOrWhiteSpace(View.CompanyCode) && HasSpecialCharacterStrict(View.CompanyCode))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.CompanyCodeHasSpecialCharacter);
                    isValidated = false;
                }

                if (!string.IsNullOrWhiteSpace(View.CompanyCode) && CompanyCodeAlreadyExist(View.CompanyCode))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.CompanyCodeAlreadyExist);
                    isValidated = false;
                }

                // Name checks depend on the exact category labels "Personne physique" and
                // "Personne morale"; any other value requires neither field.
                if (View.PersonCategory == "Personne physique" && string.IsNullOrWhiteSpace(View.PersonName))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.PersonNameEmpty);
                    isValidated = false;
                }

                if (View.PersonCategory == "Personne morale" && string.IsNullOrWhiteSpace(View.RaisonSociale))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.RaisonSocialeEmpty);
                    isValidated = false;
                }

                // The SIRET pattern is applied only when the field is filled and the localisation
                // is French; otherwise any text is accepted.
                if (MustSiretCheck(View.CompanySiret) && !Regex.IsMatch(View.CompanySiret, SIRET_REG_EXPR))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.BadCompanySiret);
                    isValidated = false;
                }
            }
            else if (page == CompanyCreationAssistantWizardPage.CompanyAddress)
            {
                if (!string.IsNullOrWhiteSpace(View.MailAddress) &&
                    !Regex.IsMatch(View.MailAddress, EMAIL_REG_EXPR))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.BadEmail);
                    isValidated = false;
                }

                if (!string.IsNullOrWhiteSpace(View.MailAddress) &&
                    !View.MailAddress.ToLower().Equals(View.MailAddress))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.BadEmailLower);
                    isValidated = false;
                }
            }
            else if (page == CompanyCreationAssistantWizardPage.CompanyFiscal)
            {
                // Each fiscal reference is optional: an empty string passes, and anything else
                // must match its pattern. EdiCvaeRofControl serves both the declaration CVAE field
                // and the payment CVA field.
                if (!EditdfcRofControl(View.EditdfcRof))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.BadEditdfcRof);
                    isValidated = false;
                }

                if (!EditdfcFilleRofControl(View.EditdfcFilleRof))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.BadEditdfcFilleRof);
                    isValidated = false;
                }

                if (!EdiCvaeRofControl(View.EditdfcCvaeRof))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.BadEditdfcCvaeRof);
                    isValidated = false;
                }

                if (!EditvaRofControl(View.EditvaRof))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.BadEditvaRof);
                    isValidated = false;
                }

                if (!EdipaiementIsRofControl(View.EdipaiementIsRof))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.BadEdipaiementIsRof);
                    isValidated = false;
                }

                if (!EdipaiementTsRofControl(View.EdipaiementTsRof))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.BadEdipaiementTsRof);
                    isValidated = false;
                }

                if (!EdiCvaeRofControl(View.EdipaiementCvaRof))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.BadEdipaiementCvaeRof);
                    isValidated = false;
                }

                if (!EdipaiementRcmRofControl(View.EdipaiementRcmRof))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.BadEdipaiementRcmRof);
                    isValidated = false;
                }

                if (!CfeRofControl(View.CfeRof))
                {
                    View.ShowError(CompanyCreationAssistantWizardError.BadCfeRof);
                    isValidated = false;
                }
            }

            // Errors are cleared again before the information notices, which appear only after the
            // page has passed.
            if (isValidated)
            {
                View.ClearErrors();

                if (page == CompanyCreationAssistantWizardPage.CompanyInformations)
                {
                    // On the information page the notice appears when the activity code is blank,
                    // or when the SIRET is blank in a French localisation.
                    if (((string.IsNullOrWhiteSpace(View.CompanySiret) && IsFrLocalisation()) ||
                         string.IsNullOrWhiteSpace(View.SelectedCodeActivity)))
                    {
                        View.ShowInformation(CompanyCreationAssistantWizardInformation.MandatoryAttributeEDI);
                    }
                }
                else if (page == CompanyCreationAssistantWizardPage.CompanyAddress)
                {
                    // The address notice appears only in a French localisation, when any of
                    // number, road, postal code, town, INSEE code or mail is blank.
                    if ((string.IsNullOrWhiteSpace(View.NumberAddress) ||
                          string.IsNullOrWhiteSpace(View.RoadAddress) ||
                          string.IsNullOrWhiteSpace(View.PostalCodeAddress) ||
                          string.IsNullOrWhiteSpace(View.TownAddress) ||
                          string.IsNullOrWhiteSpace(View.InseeCodeAddress) ||
                          string.IsNullOrWhiteSpace(View.MailAddress)) &&
                          IsFrLocalisation())
                    {
                        View.ShowInformation(CompanyCreationAssistantWizardInformation.MandatoryAttributeEDI);
                    }
                }
                else if (page == CompanyCreationAssistantWizardPage.CompanyFiscal)
                {
                    // The fiscal notice appears when any TVA choice or reference field listed here
                    // is blank, and only in a French localisation.
                    if (string.IsNullOrWhiteSpace(View.TvaSystem) || string.IsNullOrWhiteSpace(View.TvaFrequency) ||
                        string.IsNullOrWhiteSpace(View.EditdfcRof) || string.IsNullOrWhiteSpace(View.EditdfcMereRof) ||
                        string.IsNullOrWhiteSpace(View.EditdfcFilleRof) ||
                        string.IsNullOrWhiteSpace(View.EditdfcCvaeRof) || string.IsNullOrWhiteSpace(View.EditvaRof) ||
                        string.IsNullOrWhiteSpace(View.EdipaiementCvaRof) ||
                        string.IsNullOrWhiteSpace(View.EdipaiementIsRof) ||
                        string.IsNullOrWhiteSpace(View.EdipaiementTsRof) || string.IsNullOrWhiteSpace(View.CfeRof))
                    {
                        if (IsFrLocalisation())
                        {
                            View.ShowInformation(CompanyCreationAssistantWizardInformation.MandatoryAttributeEDI);
                        }
                    }
                }
            }

            return isValidated;
        }

        /// <summary>
        /// Accepts a prefix followed by a number from 1 to 99999 without a leading zero. "BIC12"
        /// and "ISGROUPE7" pass, while "BIC012" and "BIC0" fail. IS, BIC, ISGROUPE, SCM, BA, BNC
        /// and RF are each anchored at both ends.
        /// </summary>
        private bool EditdfcRofControl(string editdfcRof)
        {
            Regex scmPlus = new Regex(@"^IS([1-9][0-9]?[0-9]?[0-9]?[0-9]?)$");
            Regex bicPlus = new Regex(@"^BIC([1-9][0-9]?[0-9]?[0-9]?[0-9]?)$");
            Regex isGroupePlus = new Regex(@"^ISGROUPE([1-9][0-9]?[0-9]?[0-9]?[0-9]?)$");
            Regex scm = new Regex(@"^SCM([1-9][0-9]?[0-9]?[0-9]?[0-9]?)$");
            Regex ba = new Regex(@"^BA([1-9][0-9]?[0-9]?[0-9]?[0-9]?)$");
            Regex bnc = new Regex(@"^BNC([1-9][0-9]?[0-9]?[0-9]?[0-9]?)$");
            Regex rf = new Regex(@"^RF([1-9][0-9]?[0-9]?[0-9]?[0-9]?)$");
            Regex cvae = new Regex(@"CVAE([1-9][0-9]?[0-9]?[0-9]?[0-9]?)$");
            if (editdfcRof != "")
            {
                Match scmPlusMatch = scmPlus.Match(editdfcRof);
                Match bicPlusMatch = bicPlus.Match(editdfcRof);
                Match isGroupePlusMatch = isGroupePlus.Match(editdfcRof);
                Match scmMatch = scm.Match(editdfcRof);
                Match baMatch = ba.Match(editdfcRof);
                Match bncMatch = bnc.Match(editdfcRof);
                Match rfMatch = rf.Match(editdfcRof);
                Match cvaeMatch = cvae.Match(editdfcRof);
                if (!(scmPlusMatch.Success ||
                      bicPlusMatch.Success ||
                      isGroupePlusMatch.Success ||
                      scmMatch.Success ||
                      baMatch.Success ||
                      bncMatch.Success ||
                      rfMatch.Success ||
                      cvaeMatch.Success))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same number rule as the main declaration field, limited to the IS, BIC and ISGROUPE
        /// prefixes.
        /// </summary>
        private bool EditdfcFilleRofControl(string editdfcFilleRof)
        {
            Regex scmPlus = new Regex(@"^IS([1-9][0-9]?[0-9]?[0-9]?[0-9]?)$");
            Regex bicPlus = new Regex(@"^BIC([1-9][0-9]?[0-9]?[0-9]?[0-9]?)$");
            Regex isGroupePlus = new Regex(@"^ISGROUPE([1-9][0-9]?[0-9]?[0-9]?[0-9]?)$");
            if (editdfcFilleRof != "")
            {
                Match scmPlusMatch = scmPlus.Match(editdfcFilleRof);
                Match bicPlusMatch = bicPlus.Match(editdfcFilleRof);
                Match isGroupePlusMatch = isGroupePlus.Match(editdfcFilleRof);
                if (!(scmPlusMatch.Success ||
                      bicPlusMatch.Success ||
                      isGroupePlusMatch.Success))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The number runs from 1 to 999 without a leading zero: "TVA1" and "TVA250" pass, while
        /// "TVA0" and "TVA1000" fail.
        /// </summary>
        private bool EditvaRofControl(string editvaRof)
        {
            Regex tvaMatch = new Regex(@"^TVA([1-9][0-9]?[0-9]?)$");
            if (editvaRof != "" &&
                !tvaMatch.Match(editvaRof).Success)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same 1–999 rule with the CFE prefix: "CFE12" passes, "CFE012" fails.
        /// </summary>
        private bool CfeRofControl(string cfeRof)
        {
            Regex cfeMatch = new Regex(@"^CFE([1-9][0-9]?[0-9]?)$");
            if (cfeRof != "" &&
                !cfeMatch.Match(cfeRof).Success)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Payment references allow 1 to 199: one or two digits not starting with zero, or 1
        /// followed by two digits. "IS150" passes and "IS200" fails; ISGROUPE uses the same range.
        /// </summary>
        private bool EdipaiementIsRofControl(string edipaiementIsRof)
        {
            Regex isMatch = new Regex(@"^IS([1-9][0-9]?|1[0-9][0-9])$");
            Regex isGroupeMatch = new Regex(@"^ISGROUPE([1-9][0-9]?|1[0-9][0-9])$");
            if (edipaiementIsRof != "")
            {
                Match isMatc = isMatch.Match(edipaiementIsRof);
                Match isGroupeMatc = isGroupeMatch.Match(edipaiementIsRof);
                if (!(isMatc.Success ||
                      isGroupeMatc.Success))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same 1–199 range with the TS prefix: "TS99" passes, "TS09" fails.
        /// </summary>
        private bool EdipaiementTsRofControl(string edipaiementTsRof)
        {
            Regex tsMatch = new Regex(@"^TS([1-9][0-9]?|1[0-9][0-9])$");
            if (edipaiementTsRof != "" &&
                !tsMatch.Match(edipaiementTsRof).Success)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same 1–199 range with the CVAE prefix; used for both the declaration and payment CVAE
        /// fields.
        /// </summary>
        private bool EdiCvaeRofControl(string edipaiementCvaRof)
        {
            Regex cvaeMatch = new Regex(@"^CVAE([1-9][0-9]?|1[0-9][0-9])$");
            if (edipaiementCvaRof != "" &&
                !cvaeMatch.Match(edipaiementCvaRof).Success)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same 1–199 range with the RCM prefix.
        /// </summary>
        private bool EdipaiementRcmRofControl(string edipaiementRcmRof)
        {
            Regex rcmMatch = new Regex(@"^RCM([1-9][0-9]?|1[0-9][0-9])$");
            if (edipaiementRcmRof != "" &&
                !rcmMatch.Match(edipaiementRcmRof).Success)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both checks scan every site folder without loading it, using exact, case-sensitive
        /// equality, so "dupont" does not clash with "Dupont".
        /// </summary>
        private bool CompanyNameAlreadyExist(string companyName)
        {
            return SiteCoala.siteCoalaClass._LeSite().DossiersSansChargement().Any(d => d.Nom == companyName);
        }

        private bool CompanyCodeAlreadyExist(string companyCode)
        {
            return SiteCoala.siteCoalaClass._LeSite().DossiersSansChargement().Any(d => d.Code == companyCode);
        }

        /// <summary>
        /// Strict rule for codes: any character that is not a letter or digit, including space or
        /// dash, counts as special.
        /// </summary>
        private bool HasSpecialCharacterStrict(string myValue)
        {
            return myValue.Any(ch => !char.IsLetterOrDigit(ch));
        }

        private bool HasSpecialCharacterWithDashSpaceSingleQuote(string myValue)
        {
            var lstCharactersPermited = new List<char>() { '@', '&', '-', ' ', '\'' };
            return myValue.Any(ch => !char.IsLetterOrDigit(ch) && !lstCharactersPermited.Contains(ch));
        }

        /// <summary>
        /// A null or empty SIRET is never checked; a filled one is checked only in a French
        /// localisation.
        /// </summary>
        private bool MustSiretCheck(string siret)
        {
            if (string.IsNullOrEmpty(siret))
            {
                return false;
            }

            return IsFrLocalisation();
        }

        /// <summary>
        /// FR, GP, MQ, YT and RE count as French. A missing localisation yields an empty code and
        /// so false. A new LocalisationManager is created on each call, and ValidatePage may call
        /// this several times per page.
        /// </summary>
        private bool IsFrLocalisation()
        {
            var localisationManager = new LocalisationManager();
            var currentLocalisation = localisationManager.GetCurrentLocalisation()?.Code ?? "";
            if (currentLocalisation is "FR" or "GP" or "MQ" or "YT" or "RE")
            {
                return true;
            }

            return false;
        }
    }
}
