/*
 * Builds the single tile model for the connected collaborator: two groups, "Applications" and
 * "Paramétrages", filled with commands whose presence and enabled state depend on the coala.ini
 * settings, the user's rights and module visibility. The constructor builds the commands once.
 * Each command's action opens a screen and then calls RefreshModelAfterKeyCalculation, which
 * rebuilds the commands and raises Changed. SortCommands then puts the application tiles in the
 * order of the "Collaborateur" tab settings.
 */
using System;
using LanvaFen.Tools;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan.Forms;
using CalneLia.MireVan.Properties;
using CalneLia.MireVan.Services;

namespace CalneLia.MireVan.Models
{
    /// <summary>
    /// Model pour le Collaborateur
    /// </summary>
    public class CollaborateurModel : BaseModel
    {
        /// <summary>
        /// Created once when the type is initialised; GetInstance always hands back this same
        /// object.
        /// </summary>
        private static CollaborateurModel instance = new CollaborateurModel();

        private CollaborateurModel()
        {
            // Must be assigned before CommandsForModel runs, because building the planning
            // commands asks this service about time budget rights.
            RightsManagementService = new RightsManagementService();

            Model.Name = "collaborateur";
            Model.isEntity = true;
            // générer les groupes
            var groupApplications = new MireVanGroup("Applications");
            // Groups are added in this order because CommandsForModel reads them by position:
            // index 0 is Applications, index 1 is Paramétrages.
            Groups.Add(groupApplications);

            var groupParametrages = new MireVanGroup("Paramétrages");
            Groups.Add(groupParametrages);

            // Créer les commandes du model
            CommandsForModel();
        }

        private RightsManagementService RightsManagementService { get; }

        public static CollaborateurModel GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Safe to call again: the four commands are removed first and then re-created from the
        /// current settings, so a refresh drops any tile that no longer qualifies.
        /// </summary>
        private void CommandsForModel()
        {
            string commandName, commandTips;

            // local storage
            var groupApplications = this.Groups[0];
            var groupParametrages = this.Groups[1];


            // Mirevan "Mon Mirevan"
            RemoveCommandFor(groupParametrages, (int)MireVanCommandType.OpenParameter);

            // Saisie temps "Saisie bugets"
            RemoveCommandFor(groupApplications, (int)MireVanCommandType.OpenTimes);

            // Planning "Planning"
            RemoveCommandFor(groupApplications, (int)MireVanCommandType.OpenPlanning);

            // AlertesPlannings "Alertes bugets"
            RemoveCommandFor(groupApplications, (int)MireVanCommandType.OpenAlertesPlannings);

            // Mirevan
            {
                commandName = "Mon Mirevan";
                commandTips = "Permet de paramétrer la liste des tuiles disponibles";

                // The tips text is passed as the name only for creation; Name and Tips are
                // overwritten just below.
                var command = GetOrCreateCommandFor(groupParametrages, (int)MireVanCommandType.OpenParameter, commandTips);

                command.Name = commandName;
                command.Tips = commandTips;
                command.Action = () => OpenParameter();

            } // fin Mirevan


            // Saisie des temps
            IniFile ProducteurIni;

            // On a site install the ini file sits under the site directory; in local mode it is
            // read from the portable folder beside the executable.
            if (!ConfigurerCoala.configurerCoalaClass._EstLocal())
            {
                ProducteurIni = new IniFile(ConfigurerCoala.configurerCoalaClass._RepertoireSite() + "\\local\\bin\\coala.ini");
            }
            else
            {
                ProducteurIni = new IniFile(EnvironementHelper.GetExecDirectory() + "\\portable\\local\\bin\\coala.ini");
            }

            bool EditionAutorisee = false;

            // Time, planning and alert tiles exist only when GI/GIEVO is "1"; otherwise none of
            // them is re-created after the removals above.
            if (ProducteurIni.IniReadValue("GI", "GIEVO") == "1")
            {
                // On a site install editing is always allowed; in local mode it needs
                // GI/SAISIEMODEDECONNECTE set to "1".
                if (ConfigurerCoala.configurerCoalaClass._EstLocal())
                    EditionAutorisee = ProducteurIni.IniReadValue("GI", "SAISIEMODEDECONNECTE") == "1";
                else
                    EditionAutorisee = true;

                {
                    commandName = "Saisie des temps";
                    commandTips = "Saisie des temps";

                    var command = GetOrCreateCommandFor(groupApplications, (int)MireVanCommandType.OpenTimes, commandTips);

                    // When editing is not allowed the tile is still created, but disabled and with
                    // an explanatory suffix on its tip.
                    command.Tips = commandTips + (EditionAutorisee ? "" : " (vous n'avez pas les droits : en mode déconnecté)");
                    command.Enable = EditionAutorisee;
                    command.Action = () => OpenTimes();

                    // Planning needs the time budget right, and Alertes Plannings further needs
                    // the "ModulePlannings" module to be visible.
                    if (RightsManagementService.HasProfileWithTimeBudgetRight())
                    {
                        commandName = "Planning";
                        commandTips = "Planning";

                        var cmdPlanning = GetOrCreateCommandFor(groupApplications, (int)MireVanCommandType.OpenPlanning, commandTips);

                        cmdPlanning.Tips = commandTips;
                        cmdPlanning.Action = () => OpenPlanning();

                        if (App.Instance.UserSettingsService.GetModuleVisibility("ModulePlannings"))
                        {
                            commandName = "Alertes Plannings";
                            commandTips = "Alertes Plannings";

                            var cmdAlertesPlanning = GetOrCreateCommandFor(groupApplications, (int)MireVanCommandType.OpenAlertesPlannings, commandTips);

                            cmdAlertesPlanning.Tips = commandTips;
                            cmdAlertesPlanning.Action = () => OpenAlertesPlannings();
                        }
                    }

                } // fin Saisie des temps
            }

            // trier les applications
            SortCommands(groupApplications);
        }

        /// <summary>
        /// Walks the configured application list in order, removing each matching command and
        /// adding it back at the end if it is visible and enabled. With tiles [Times, Planning] and
        /// a list [Planning, Times], Planning moves to the end, then Times does, which gives
        /// [Planning, Times]. Tiles that are hidden or disabled leave the group but stay in the
        /// global command list. Commands not in the list stay at the front.
        /// </summary>
        private void SortCommands(MireVanGroup aGroup)
        {
            // reordonner les applications du group Collaborateur
            App.Instance.Parameters.ReorderApplications();

            foreach (var appli in App.Instance.Parameters.DicoOngletsApplis["Collaborateur"])
            {
                MireVanCommand command = null;

                try
                {
                    // A command matches on CommandId or on its negation; any exception from the
                    // lookup leaves the command null, so that entry is skipped.
                    command = (aGroup.Commands as MireVanCommands).Find(
                                        c => (int)c.Id == appli.CommandId || (int)c.Id == 0 - appli.CommandId);
                }
                catch
                {
                }

                // s'il y a une CommandId on la retire on va la remettre dans l'ordre
                if (command != null)
                {
                    (aGroup.Commands as MireVanCommands).Remove(command);

                    // on le re-rajoute s'il est visible pour mettre a jour l'ordre
                    if (appli.Visible && appli.Enable)
                    {
                        (aGroup.Commands as MireVanCommands).Add(command);
                    }
                }
            }
        }

        /// <summary>
        /// Ouvrir la saisie des temps
        /// </summary>
        private void OpenTimes()
        {
            // Runs the named routine on the connected collaborator with today's date and an empty
            // value stack, then rebuilds the tiles.
            ValueStack valueStack = new ValueStack();
            CoalaDateTime date = CoalaDateTime.Aujourdhui();
            SiteCoala.siteCoalaClass._CollaborateurConnecte()
                          .ExecuterRubriqueChaineDeNom_au_arguments_types_("OUVRIRTEMPS", date, valueStack);


            // rafraichir le model
            RefreshModelAfterKeyCalculation();
        }

        /// <summary>
        /// Ouvrir le planning
        /// </summary>
        private void OpenPlanning()
        {
            ValueStack valueStack = new ValueStack();
            CoalaDateTime date = CoalaDateTime.Aujourdhui();
            SiteCoala.siteCoalaClass._CollaborateurConnecte()
                          .ExecuterRubriqueChaineDeNom_au_arguments_types_("OUVRIRPLANNING", date, valueStack);


            // rafraichir le model
            RefreshModelAfterKeyCalculation();
        }

        /// <summary>
        /// Ouvre les Alertes Plannings
        /// </summary>
        private void OpenAlertesPlannings()
        {
            // If the created object is not of the expected type, the method returns without
            // running anything or refreshing.
            ObjetLangageGOO dataContainer = ObjetLangageGOO.objetLangageGOOClass._NewNoReferenceWith_(null) as ObjetLangageGOO;
            if (dataContainer == null)
            {
                return;
            }

            dataContainer.Valeurs["classe"] = @"Budgets2";

            dataContainer.ExecuterRubriqueChaineDeNom_au_arguments_types_("lancerOuvrirAlertes", CoalaDateTime.Aujourdhui(), new ValueStack());

            // rafraichir le model
            RefreshModelAfterKeyCalculation();
        }

        /// <summary>
        /// Ouvre l'outils de paranmétrage ntuisage
        /// </summary>
        private void OpenParameter()
        {
            // Shown modally, and no refresh follows when it closes.
            var parameterForm = new Forms.ParametersForm() { Icon = CalneLia.MireVan.App.GetIcon() };
            parameterForm.ShowDialog();
        }

        /// <summary>
        /// Rafraichir le model après un calcul de clef
        /// </summary>
        public void RefreshModelAfterKeyCalculation()
        {
            // Rebuild first, then notify, so Changed subscribers read the updated commands.
            this.CommandsForModel();
            OnChanged(EventArgs.Empty);
        }
    }
}
