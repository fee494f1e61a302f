/*
 * Adapts the shared cabinet entry point for the MireVan application. It chooses the top-level
 * menus, lets the base class build each menu, and then adds, inserts or replaces entries that
 * depend on the site, the connected collaborator and the configuration. Most added entries carry a
 * string Tag, and their click handlers all call ExecuterMenuEE, which switches on that Tag.
 * Creating or loading a company sets ObjetCourant and then raises Application.OnOpeningCompany, so
 * Application must be assigned before those menus are used. The current tree node lives in a
 * private field that only SetCurrentNode writes.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Business.Impl.Telemetrie;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Gui.Forms.Telemetrie;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Forms.SolviVanMigration;
using CalneLia.MireVan.IoC;
using CalneLia.MireVan.Legacy;
using CalneLia.MireVan.Properties;
using CalneLia.SfaConnector.Forms;
using LanvaFen.Http.ClientStad2;

namespace CalneLia.MireVan.Models
{
    public sealed class PointEntreeCabinetMireVan:PointEntreeCabinet
    {
		/// <summary>
		/// Stays null until SetCurrentNode is called; NoeudCourant only reads it and never falls
		/// back to the base class's node.
		/// </summary>
		private Kernel.Model.Common.NoeudArbre currentNode;
		public override Kernel.Model.Common.NoeudArbre NoeudCourant { get { return currentNode; } }
		private RightsManagementService RightsManagementService { get; } = new RightsManagementService();

		/// <summary>
		/// Changing node after this method call prevents programm to get the right node
		/// when NoeudCourant method is called (e.g. PointEntreeCabinetMireVan.Instance.NoeudCourant)
		/// This method allows the code to change used map by current node when opening a company
		/// </summary>
		/// <param name="node"></param>
		public void SetCurrentNode(Kernel.Model.Common.NoeudArbre node)
		{
			currentNode = node;
		}

		/// <summary>
		/// Dereferenced without a null check by MenuNouveau, MenuCharger, SupprimerDossier and the
		/// LinkUp activation click, so it must be set before any of them runs.
		/// </summary>
		public App Application { get; set; }

        /// <summary>
        /// Builds two parallel collections in which the text at position i is paired with the
        /// command at position i, after the base class has computed its processing and
        /// administration data.
        /// </summary>
        public override CoalaAssociation McMenu()
        {
            base.ComputeTraitementsEtAdministration();
            var mrTexte = new CoalaCollection();
            var mrCommande = new CoalaCollection();
            mrTexte.Add("Fichier");
            mrCommande.Add("menuFichier");
            mrTexte.Add("Paramètres");
            mrCommande.Add("menuParamSysteme");
            // The text and command for Extraction are added in two separate blocks under the same
            // condition. If one block changed alone, every later pair would shift by one, for
            // example "Traitements" would line up with "menuExtraction".
            if (!ConfigurerCoala.configurerCoalaClass._EstLocal() && !SiteCoala.siteCoalaClass._LeSite().EstCDER())
            {
                mrTexte.Add("Extraction");
            }
            if (!ConfigurerCoala.configurerCoalaClass._EstLocal() && !SiteCoala.siteCoalaClass._LeSite().EstCDER())
            {
                mrCommande.Add("menuExtraction");
            }
            mrTexte.Add("Traitements");
            mrCommande.Add("menuTraitements");
            mrTexte.Add("Administration");
            mrCommande.Add("menuAdministration");
            // The Development menu appears only in a dev configuration. MenuDeveloppementEE checks
            // the same flag before adding its entries.
            if (ConfigurerCoala.configurerCoalaClass._EnDev())
            {
                mrTexte.Add("Développement");
                mrCommande.Add("menuDeveloppement");
            }
            mrTexte.Add("Aide");
            mrCommande.Add("menuHelpCompute");

            return new CoalaAssociation(mrTexte, mrCommande);
        }

        /// <summary>
        /// These methods use new rather than override, so a call made through a PointEntreeCabinet
        /// reference runs the base version and skips the additions made here.
        /// </summary>
        public new WMenuBarItem MenuHelpCompute()
        {
            var menu = base.MenuHelpCompute();
            this.MenuHelpEE(menu);
            return menu;
        }
        public new WMenuBarItem MenuDeveloppement()
        {
            var menu = base.MenuDeveloppement();
            this.MenuDeveloppementEE(menu);
            return menu;
        }
        public new WMenuBarItem MenuFichier()
        {
            var menu = base.MenuFichier();
            this.MenuFichierEE(menu);
            return menu;
        }
        public new WMenuBarItem MenuTraitements()
        {
            var menu = base.MenuTraitements();
            MenuTraitementsLinkUp(menu);
            return menu;
        }
        /// <summary>
        /// The migration entry is inserted relative to an existing base entry before the EE and SFA
        /// entries are appended, so it keeps its place whatever gets appended after it.
        /// </summary>
        public new WMenuBarItem MenuAdministration()
        {
            var menu = base.MenuAdministration();
            MenuMigrationSageAuthentication(menu);
            this.MenuAdministrationEE(menu);
            this.MenuAministrationSfa(menu);
            return menu;
        }
        /// <summary>
        /// Ajoute le menu "Migration vers l'authentification SolviVan" dans le menu administration
        /// </summary>
        /// <param name="menu"></param>
        private void MenuMigrationSageAuthentication(WMenuBarItem menu)
        {
            // An administration right value of exactly 2 counts as admin; any other value hides
            // the entry.
            bool isAdmin = SiteCoala.siteCoalaClass._CollaborateurConnecte().DroitAdministration() == 2;
            bool isCoala = SiteCoala.siteCoalaClass._CollaborateurConnecte().GetEstDeconnecte() <= 0;

            AuthenticationMethod siteAuthenticationMethod = SiteCoala.siteCoalaClass._LeSite().GetAuthenticationMethod();

            //On n'affiche le menu que si le collaborateur est "admin" et si le collaborateur connecté est en mode #coala.
            if (!isAdmin || !isCoala || siteAuthenticationMethod != AuthenticationMethod.Sage) return;

            // The anchor entry is matched on its exact display text. If it is renamed or missing,
            // the method returns and the migration entry is silently left out.
            var menuModifierLesDroits = menu.DropDownItems.OfType<WMenuBarItem>().FirstOrDefault(me => me.Text == "Modifier les droits");

            if (menuModifierLesDroits == null) return;

            int index = menu.DropDownItems.IndexOf(menuModifierLesDroits);
            // Inserted directly after the anchor: if "Modifier les droits" sits at index 3, the
            // new entry goes to index 4.
            WMenuBarItem menuMigrationSageAuthentication = new WMenuBarItem() { Text = "Migration vers l'authentification SolviVan", Tag = "SetSageAuthentication", Visible = true };
            menuMigrationSageAuthentication.Click += (s, e) =>
            {
                // The presenter is resolved from the container when the entry is clicked, not when
                // the menu is built.
                DependencyManager.GetRequiredService<SolviVanMigrationPresenter>().View.OpenDialog(App.Instance.MainForm);
            };
            menu.DropDownItems.Insert(index + 1, menuMigrationSageAuthentication);
        }
        public new WMenuBarItem MenuExtraction()
        {
            return base.MenuExtraction();
        }
        /// <summary>
        /// Overwrites the first two positions of the base help menu. Position 0 becomes "Aide..."
        /// and position 1 becomes a "Mise à jour" submenu with two entries, all routed through
        /// ExecuterMenuEE by Tag.
        /// </summary>
        public void MenuHelpEE(WMenuBarItem menu)
        {
            WMenuBarItem menuItem = new WMenuBarItem();
            menuItem = new WMenuBarItem();
            menuItem.Text = "Aide...";
            menuItem.Visible = true;
            menuItem.Tag = "aide";
            menuItem.Click += (sender, e) =>
            {
                ExecuterMenuEE((WMenuBarItem) sender);
            };

            menu.ReplaceMenu(0, menuItem);

            //############ Menu Mise à jour #############
            WMenuBarItem miseAJour = new WMenuBarItem();
            miseAJour.Text = "Mise à jour";
            miseAJour.Visible = true;

            WMenuBarItem menuItemAide = new WMenuBarItem();
            menuItemAide.Text = "Mise à jour ...";
            menuItemAide.Visible = true;
            menuItemAide.Tag = "derniereaide";
            menuItemAide.Click += (sender, e) =>
            {
                ExecuterMenuEE((WMenuBarItem) sender);
            };
            miseAJour.AddMenuItem(menuItemAide);
            menuItem = new WMenuBarItem();
            //Une branche pour lancer le document structure sur les 3 dernieres aides
            menuItem.Text = "Mises à jour 3 dernières versions ...";
            menuItem.Visible = true;
            menuItem.Tag = "troisdernieresaides";
            menuItem.Click += (sender, e) =>
            {
                ExecuterMenuEE((WMenuBarItem) sender);
            };

            miseAJour.AddMenuItem(menuItem);

            menu.ReplaceMenu(1,miseAJour);
        }
        /// <summary>
        /// Adds the wizard entry at position 1 and then replaces position 15. Because the
        /// replacement runs after the addition, index 15 is counted against the menu as it stands
        /// once the wizard entry is in place.
        /// </summary>
        public void MenuFichierEE(WMenuBarItem menu)
        {
            WMenuBarItem menuItemNewDossierWizard = new WMenuBarItem();
            menuItemNewDossierWizard.Text = "Nouveau dossier via assistant";
            menuItemNewDossierWizard.Tag = "bi_nouveauDossierWizard";
            menuItemNewDossierWizard.ShortcutKeys = Keys.W | Keys.Control;
            menuItemNewDossierWizard.ShowShortcutKeys = true;
            // These three conditions are the ones CompanyAssistantCreation checks, so the entry is
            // hidden exactly when the wizard would refuse to open.
            menuItemNewDossierWizard.Visible = SiteCoala.siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("GE")
                                               && SiteCoala.siteCoalaClass._CollaborateurConnecte().DroitCreationDossier() &&
                                               !ConfigurerCoala.configurerCoalaClass._EstLocal();
            menuItemNewDossierWizard.Click += (sender, e) =>
            {
                ExecuterMenuEE((WMenuBarItem) sender);
            };

            menu.AddMenuItem(menuItemNewDossierWizard,1);

            WMenuBarItem menuItem = new WMenuBarItem();
            menuItem = new WMenuBarItem();
            menuItem.Text = "Configuration";
            menuItem.Tag = "bi_configuration";
            menuItem.Click += (sender, e) =>
            {
                ExecuterMenuEE((WMenuBarItem) sender);
            };
            menu.ReplaceMenu(15, menuItem);
        }

        /// <summary>
        /// Works only inside an existing "Sage LinkUp Experts" submenu. It enables the logout and
        /// expiry entries for LinkUp collaborators and adds the company activation entry once.
        /// </summary>
        private void MenuTraitementsLinkUp(WMenuBarItem menu)
        {
            WMenuBarItem linkup = menu.GetMenuItemByText("Sage LinkUp Experts", true);
            if (linkup == null) return;

            // The logout and expiry entries are adjusted only when the submenu contains a
            // "Collaborateur courant" entry.
            if (linkup.GetMenuItemByText("Collaborateur courant", true) != null)
            {
                var logoutLinkUp = linkup.GetMenuItemByText("Se deconnecter de Sage LinkUp Experts", true);
                if (logoutLinkUp != null){
                    logoutLinkUp.Enabled = IsLinkUpCollaborator();
                }
                logoutLinkUp = linkup.GetMenuItemByText("Vérifier la date d'expiration de votre compte", true);
                if (logoutLinkUp != null)
                {
                    logoutLinkUp.Enabled = IsLinkUpCollaborator();
                }
            }
     
            var actiovateLinkUpText = Properties.Resources.LU_TextMenuActivationDossier;
            var activateLinkUp = linkup.GetMenuItemByText(actiovateLinkUpText, true);
            bool buyLinkUp = SiteCoala.siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("LinkUp");

            // Checking for an existing activation entry stops a rebuilt menu from gaining a second
            // one. The entry is added only when the site has bought the LinkUp application.
            if (buyLinkUp && activateLinkUp == null)
            {
                // The separator is added under the same administrator test as the entry's
                // visibility, so non-administrators see neither. Each call queries LinkUpManager
                // again.
                if (IsLinkUpAdministrator())
                    linkup.AddSeparator();

                activateLinkUp = new WMenuBarItem();
                activateLinkUp.Text = actiovateLinkUpText;
                activateLinkUp.Visible = IsLinkUpAdministrator();
                var currentCompany = CompanyModel.GetInstance().CurrentCompany;
                bool enabled;
                using (MutexHelper.LockExt(() => new { Name = "PointEntreeCabinetMirevan/MenuTraitementLinkup" }))
                {
                    // Reduces to "a company is open and it is not flagged as activated". A null
                    // flag or false enables the entry, true disables it, and no current company
                    // disables it.
                    enabled = currentCompany != null && !(currentCompany != null && (currentCompany.IsActivateOnLinkUp.HasValue && currentCompany.IsActivateOnLinkUp.Value));
                }
                activateLinkUp.Enabled = enabled;

                activateLinkUp.Click += (s, e) =>
                {
                    // Application is read when the entry is clicked, so it must be set by then.
                    Application.MireVanPresenter.ActivateCompanyOnLinkup();
                };
                linkup.AddMenuItem(activateLinkUp);
            }
        }

        /// <summary>
        /// Affiche l'entrée "Administration Sage for Accountants > Paramètres"
        /// </summary>
        /// <param name="menu"></param>
        private void MenuAministrationSfa(WMenuBarItem menu)
        {
            // Uses the same administration level test as the SolviVan migration menu, and also
            // requires SFA to be activated.
            if (SiteCoala.siteCoalaClass._CollaborateurConnecte().DroitAdministration() != 2 || !SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaActivated())
                return;

            // AddMenuItem with a text returns the new entry, so the chained call nests
            // "Paramètres" under a new "Sage for Accountants" submenu at the end of the menu.
            menu.AddSeparator();

            var parametresSfa = menu.AddMenuItem("Sage for Accountants")
                .AddMenuItem("Paramètres");

            parametresSfa.Click += (s, e) =>
            {
                DependencyManager.GetRequiredService<ISfaParametersPresenter>().OpenSfaParameters();
            };
        }

        /// <summary>
        /// Any LinkUpManagerException is treated as "not an administrator". Other exception types
        /// still propagate to the menu builder.
        /// </summary>
        private bool IsLinkUpAdministrator()
        {
            try
            {
                return LinkUpManager.Instance.IsAdministrator(SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom);
            }
            catch (LinkUpManagerException)
            {
                return false;
            }
        }
        /// <summary>
        /// Mirrors IsLinkUpAdministrator: a LinkUpManagerException yields false, so the logout and
        /// expiry entries stay disabled.
        /// </summary>
        private bool IsLinkUpCollaborator()
        {
            try
            {
                return LinkUpManager.Instance.IsLinkUpCollaborator(SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom);
            }
            catch (LinkUpManagerException)
            {
                return false;
            }

        }

        private void MenuAdministrationEE(WMenuBarItem menu)
        {
            //############ Menu Activation de probes telemetrie #############
            WMenuBarItem menuItem = new WMenuBarItem();
            menuItem.Text = "Activation des sondes";
            menuItem.Tag = "activateTelemetry";
            // Shown only when an Application Insights account is configured. The separator below
            // checks the same call, so neither appears without the other.
            menuItem.Visible = ConfigurerCoala.configurerCoalaClass._GetAppInsightAccount() != null;
            menuItem.Click += (sender, e) =>
            {
                ExecuterMenuEE((WMenuBarItem) sender);
            };
            //Ajouter separator carence menu vide dans IPE avec le premier item
            if (ConfigurerCoala.configurerCoalaClass._GetAppInsightAccount() != null)
                menu.AddSeparator();

            menu.AddMenuItem(menuItem);

            //############ Menu Unlock #############
            menuItem = new WMenuBarItem();
            menuItem.Text = "Unlock For";
            menuItem.Tag = "unlockFor";
            var loggedUser = SiteCoala.siteCoalaClass._CollaborateurConnecte();
            // Unlock For is visible only when the connected collaborator is one of the three
            // special accounts returned by the site.
            menuItem.Visible =
                loggedUser == SiteCoala.siteCoalaClass._Tni()
                || loggedUser == SiteCoala.siteCoalaClass._Coala()
                || loggedUser == SiteCoala.siteCoalaClass._Systeme();
            menuItem.Click += (sender, e) =>
            {
                ExecuterMenuEE((WMenuBarItem) sender);
            };

            menu.AddMenuItem(menuItem);
        }

        /// <summary>
        /// Adds the password history, GUID reset and AEF company entries, preceded by a separator,
        /// and only in a dev configuration.
        /// </summary>
        private void MenuDeveloppementEE(WMenuBarItem menu)
        {
            if (ConfigurerCoala.configurerCoalaClass._EnDev())
            {
                WMenuBarItem menuItem = new WMenuBarItem();
                menuItem.Text = "Historique mdp";
                menuItem.Tag = "passwordHistory";
                menuItem.Click += (sender, e) =>
                {
                    ExecuterMenuEE((WMenuBarItem) sender);
                };
                menu.AddSeparator();
                menu.AddMenuItem(menuItem);

                WMenuBarItem menuItemRazGuid = new WMenuBarItem();
                menuItemRazGuid.Text = "Raz _Guid_";
                menuItemRazGuid.Tag = "razGuid";
                menuItemRazGuid.Click += (sender, e) =>
                {
                    ExecuterMenuEE((WMenuBarItem) sender);
                };
                menu.AddMenuItem(menuItemRazGuid);

                WMenuBarItem menuAEF = new WMenuBarItem();
                menuAEF.Text = "Dossiers AEF";
                menuAEF.Tag = "dossiersAFE";
                menuAEF.Click += (sender, e) =>
                {
                    ExecuterMenuEE((WMenuBarItem) sender);
                };
                menu.AddMenuItem(menuAEF);
            }
        }

        /// <summary>
        /// The single dispatcher for every Tag set in this class. A null item or null Tag is
        /// ignored, a non-string Tag makes the explicit cast throw, and an unmatched Tag falls
        /// through the switch without any action.
        /// </summary>
        private void ExecuterMenuEE(WMenuBarItem menu)
        {
            if (menu == null)
                return;
            if (menu.Tag == null)
                return;

            var coalaDirectory = ConfigurerCoala.configurerCoalaClass._RepertoireSite();
            string item = (string) menu.Tag;
            switch (item)
            {
                case "aide":
                {
                    // Prefers the compiled help file, opened through the keyhh program in the
                    // site's bin folder with a "-Mirevan" argument. It falls back to the PDF, and
                    // does nothing when neither file exists.
                    var filepathKeyHH = Path.Combine(coalaDirectory, "bin", "keyhh");
                    var filepath = Path.Combine(coalaDirectory, "global", "aide", "mirevan", "mirevan.chm");
                    if (File.Exists(filepath))
                        Shell.ExecuteCommand(filepathKeyHH + " -Mirevan " + filepath);
                    else
                    {
                        filepath = Path.Combine(coalaDirectory, "global", "aide", "mirevan", "mirevan.pdf");
                        if (File.Exists(filepath))
                        {
                            // Disposing the Process object only releases the handle held here; the
                            // program that opened the document keeps running.
                            using (var process = new Process())
                            {
                                process.EnableRaisingEvents = false;
                                process.StartInfo.FileName = filepath;
                                process.Start();
                            }
                        }
                    }
                    break;
                }
                case "derniereaide":
                {
                    // Runs the rubric named "AIDEMAJ" for today's date through the base class's
                    // state object.
                    base.EtatCoala.ExecuterRubriqueDeNom_au_("AIDEMAJ", CoalaDateTime.Aujourdhui());
                    break;
                }
                case "troisdernieresaides":
                {
                    var coalaDocumentStructure = Path.Combine(coalaDirectory, "doc", "Applications",
                                                 "Documentation_patchs_3_versions.pdf");
                        using (var process = new Process())
                        {
                            process.EnableRaisingEvents = false;
                            process.StartInfo.FileName = coalaDocumentStructure;
                            process.Start();
                        };
                    break;
                }
                case "bi_extrct_web":
                    {
                        // Continues only when the database reports IsLocal; otherwise it breaks
                        // without opening anything.
                        if (DataBaseEs.dataBaseEsClass._LaDataBase().IsLocal == false)
                            break;
                        var CurrentColaborator = SiteCoala.siteCoalaClass._CollaborateurConnecte();
                        ClientStadOpener.Open(CurrentColaborator.Nom, CurrentColaborator.MotDePasse());
                            break;
                    }
                case "dossiersAFE":
                {
                        var companies = SiteCoala.siteCoalaClass._LeSite().SmartTransactionsService.GetSmartTransactionsCompanies();
                        // A null result is reported as 0 companies. The loop below is then
                        // skipped, so only the count is shown.
                        var nb = companies != null ? companies.Count : 0;
                        Kernel.Gui.Dialog.CoalaCommonDialog.MessageInfo_($"Nombre de dossiers activés Automatisation Facture Electronique : {nb}");
                        if (companies == null) break;
                        foreach (var company in companies)
                        {
                            EditeurGlobalContext.FenetreMessage.Cr();
                            EditeurGlobalContext.FenetreMessage.Show_($"Code : {company.Code}, InsitutionId : {company.InstitutionId}, Path : {company.Path}, AuthServiceId : {company.AuthServiceId}");
                        }
                }
                    break;
                case "razGuid":
                    {
                        CoalaCommonDialog.MessageInfo_("Debut Traitement");
                        // Clears the Id of every company in every company group by setting it to
                        // an empty string. Both collections are cast to ArrayList, and their
                        // elements are cast to the loop types.
                        foreach (GroupeDeDossiers groupeDeDossiers in (ArrayList) SiteCoala.siteCoalaClass._LeSite().GroupesDossiers)
                        {
                            foreach (Kernel.Model.Dossier.Dossier dossier in (ArrayList) groupeDeDossiers.Dossiers)
                            {
                                dossier.Id_(string.Empty);
                            }
                        }
                        CoalaCommonDialog.MessageInfo_("Fin Traitement");
                }
                    break;
                case "passwordHistory":
                {
                        var loggedUser = SiteCoala.siteCoalaClass._CollaborateurConnecte();
                        var passwordHistory = (Historique) loggedUser.Valeurs.At_("passwordHistory");
                        var message = "Historique des mots de passe du collaborateur connecté au format (date,mot de passe)\n\n";
                        if (passwordHistory == null)
                        {
                            CoalaCommonDialog.MessageExclam_("Pas d'historique de mot de passe disponible");
                            break;
                        }
                        // Entries dated 0 are skipped. Each remaining date is converted to a
                        // DateTime, and the first ten characters of its culture-formatted string
                        // are kept, which is the date part under a dd/MM/yyyy format.
                        passwordHistory.Dates().ToList().ForEach(date =>
                        {
                            if (date == 0)
                                return;
                            
                            var password = (string) passwordHistory.ValeurDate_(date);
                            message += $"({CoalaDateTime.CoalaDate2Date(date).ToString().Substring(0, 10)},{password})\n";
                        });
                        CoalaCommonDialog.MessageExclam_(message);
                }
                    break;
                case "tasksPlanner":
                {
                    CoalaCommonDialog.MessageExclam_("TODO : Report TasksPlanner");
                }
                    break;
                case "bi_nouveauDossierWizard":
                {
                    // The wizard's result is ignored. Afterwards, the most recent window named
                    // "EditeurDP", if one exists and is not disposed, is brought to the front.
                    CompanyAssistantCreation();
                    var createCompanyView = WManager.Default.Windows.LastOrDefault(w => w.GetName() == "EditeurDP");

                    if (createCompanyView != null && !createCompanyView.IsDisposed)
                        createCompanyView.BringToFront();
                }
                    break;
                case "bi_configuration":
                    {
                        // Holding Shift opens the full configuration menu of the registered entry
                        // point instead of showing the ini file.
                        if (WManager.Default.ShiftDown())
                        {
                            PointEntreeCabinetInstance.LePointEntreeCabinet.MenuConfiguration();
                        }
                        else
                        {
                            var iniPath = CoalaIniHelper.CheminCoalaIni();
                            if (File.Exists(iniPath))
                            {
                                var iniContent = File.ReadAllText(iniPath);
                                // Ini content longer than 300 characters goes to a general dialog,
                                // and shorter or empty content to an exclamation box. A missing
                                // file shows nothing.
                                if (!string.IsNullOrEmpty(iniContent) && iniContent.Length > 300)
                                {
                                    CoalaCommonDialog.Show(iniContent, "Information");
                                }
                                else
                                {
                                    CoalaCommonDialog.MessageExclam_(iniContent);
                                }
                            }
                        }
                    }
                    break;
                case "activateTelemetry":
                    {
                        var telemetryLogger = new TelemetryLogger();
                        // The telemetry wizard logs to local/logs/TelemetryWizzard.log under the
                        // site directory, and the logger is initialized before the manager
                        // receives it. ShowDialog blocks until the wizard closes.
                        var logPath =
                            Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local", "logs", "TelemetryWizzard.log");
                        telemetryLogger.Initialize(logPath);
                        var formActivationProbes = new TelemetryWizard(new TelemetryManager(telemetryLogger));
                        formActivationProbes.ShowDialog();

                    }
                    break;

                case "unlockFor":
                {
                    // The name typed by the user is passed on as entered. Unlocking happens only
                    // if the confirmation box returns Yes.
                    var collaborator = CoalaCommonDialog.Request_("Collaborateur à délocké : ");

                    if (MessageBox.Show("Etes-vous sûr de delocker les fichiers de " + collaborator + "?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        SiteCoala.siteCoalaClass._LeSite().Database._Locker.UnlockAllFor_(collaborator);
                    }
                    break;
                        }
            }
        }

        /// <summary>
        /// Returns true only when the conditions hold and the wizard closes with OK. A refused
        /// check and a cancelled wizard both return false.
        /// </summary>
        public bool CompanyAssistantCreation()
        {
            if (SiteCoala.siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("GE") && SiteCoala.siteCoalaClass._CollaborateurConnecte().DroitCreationDossier() && !ConfigurerCoala.configurerCoalaClass._EstLocal())
            {
                var form = new Forms.Administration.CompanyCreationAssistantWizard();
                return form.ShowDialog() == DialogResult.OK;
            }

            return false;
        }

        public override Kernel.Model.Dossier.Dossier MenuNouveau()
        {
            Kernel.Model.Dossier.Dossier dossier = null;
            // The returned name is treated as a creation only when it is not null, "1", "V" or
            // empty. The single & evaluates both sides, which gives the same result here because
            // comparing null with a string does not throw.
            var nom = Shell.NouveauDossier();
            //Uniquement si Ok sur la fenetre nouveau dossier.
			if (nom != null & nom != "1" && nom != "V" && nom != "")
            {
				dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(nom);
				//Premier action de l'event ci-aprés.
				ObjetCourant = dossier;
                // When SFA is activated, an SFA folder named after the new company's code is
                // created before the opening event is raised.
                if (SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaActivated())
                    SiteCoala.siteCoalaClass._LeSite().SfaService.CreateSfaFolder(dossier.Code);
                Application.OnOpeningCompany(new OpeningFormEventArgs(dossier.Code, false));
			}
            return dossier;
        }

        /// <summary>
        /// The base method's null result, when no company is loaded, is returned unchanged and no
        /// opening event is raised.
        /// </summary>
        public override Kernel.Model.Dossier.Dossier MenuCharger()
        {
            Kernel.Model.Dossier.Dossier dossier = base.MenuCharger();
            if (dossier != null)
            {
                //Premier action de l'event ci-aprés.
				ObjetCourant = dossier;
                Application.OnOpeningCompany(new OpeningFormEventArgs(dossier.Code, false));
            }
            return dossier;
        }

        /// <summary>
        /// Delegates entirely to the presenter's CloseCurrentCompany; the base implementation is
        /// not called.
        /// </summary>
        public override void SupprimerDossier()
        {
            Application.MireVanPresenter.CloseCurrentCompany();
        }

        /// <summary>
        /// Any exception from the base quit is reported with its message and stack trace through
        /// SignalerErreurGrave and is not rethrown, so the caller continues normally.
        /// </summary>
        public override void QuitterSansSauver()
        {
            try
            {
                base.QuitterSansSauver();
            }
            catch (Exception e)
            {
                //Simple log.
                ErrorHelper.SignalerErreurGrave(e.Message + "\n" + e.StackTrace);
            }
        }

		/// <summary>
		/// Every instance returns the same static class descriptor.
		/// </summary>
		public override CoalaClass ThisClass
		{
			get { return pointEntreeCabinetMireVanClass; }
		}

		/// <summary>
		/// Created once, when the type is initialized, and shared through ThisClass.
		/// </summary>
		internal static readonly PointEntreeCabinetMireVanClass pointEntreeCabinetMireVanClass = new PointEntreeCabinetMireVanClass();
	}
}
