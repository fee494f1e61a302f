using System;
using System.Collections.Generic;
using CalneLia.MireVan.Services;

namespace CalneLia.MireVan.Models
{
    /// <summary>
    /// Model pour le contenu d'MireVan
    /// </summary>
    public partial class BaseModel : IBaseModel
    {
        /// <summary>
        /// Only "sageNetwork" is always hidden and only "milaNixs" is conditional; any
        /// other tab name is shown.
        /// </summary>
        protected BaseModel()
        {
            Model = new MireVanModel();

            Model.CheckTabVisibilityFunction = (s) =>
            {
                switch (s)
                {
                    case "sageNetwork": // Pas d'intégration avec Sage Network au niveau du volet avant les accords
                        return false;
                    case "milaNixs": // Sage Direct
                        bool CheckEnvironment = Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaAllowed();
                        bool CheckSfaIsActivate = Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaActivated();
                        bool CheckSfaIsOpen = Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().SfaService.IsCurrentUserAllowToUseSfa();
                        // The Sage Direct tab shows only while it is allowed here and for this
                        // user but not yet activated, so it disappears once activation is done.
                        return !CheckSfaIsActivate && CheckEnvironment && CheckSfaIsOpen;
                    default:
                        return true;
                }

            };
        }

        public MireVanModel Model
        {
            get;
        }

        /// <summary>
        /// l'ensemble des commandes disponibles
        /// </summary>
        public MireVanCommands Commands => Model.Commands as MireVanCommands;

        /// <summary>
        /// l'ensemble des groupes disponibles
        /// </summary>
        public MireVanGroups Groups => Model.Groups as MireVanGroups;

        /// <summary>
        /// l'ensemble des societes disponibles
        /// </summary>
        public MireVanCompanies Companies => Model.Companies as MireVanCompanies;

        /// <summary>
        /// Renvoie le groupe correspondant à son libellé 
        /// </summary>
        /// <param name="groupName">le libellé du groupe</param>
        /// <returns>le groupe trouvé ou créé</returns>
        public MireVanGroup GetOrCreateGroup(string groupName)
        {
            return GetGroup(groupName) ?? CreateGroup(groupName);
        }

        public MireVanGroup GetGroup(string groupName)
        {
            // Exact, case-sensitive name match. CreateGroup does not check for duplicates, so Find
            // returns the first of several same-named groups.
            return Groups.Find(g => g.Name == groupName);
        }

        public MireVanGroup CreateGroup(string groupName)
        {
            var group = new MireVanGroup(groupName);
            Groups.Add(group);
            return group;
        }

        public MireVanGroup RemoveGroup(string groupName)
        {
            var group = this.GetGroup(groupName);
            if (group != null)
                Groups.Remove(group);
            return group;
        }

        /// <summary>
        /// A null group searches the global command list; otherwise only that group's own list is
        /// searched.
        /// </summary>
        public MireVanCommand GetCommandFor(MireVanGroup group, int commandId)
        {
            if (group == null)
                return this.Commands.Find(c => (int)c.Id == commandId);

            return (group.Commands as MireVanCommands).Find(c => (int)c.Id == commandId);
        }

        public MireVanCommand GetOrCreateCommandFor(MireVanGroup group, int commandId, string commandName)
        {
            return GetCommandFor(group, commandId) ?? CreateCommandFor(group, commandId, commandName);
        }

        /// <summary>
        /// A command with a group is added to both the group and the global list, so removal has to
        /// take it out of both.
        /// </summary>
        public MireVanCommand CreateCommandFor(MireVanGroup group, int commandId, string commandName)
        {
            var command = new MireVanCommand(commandId, commandName);

            if (group != null)
                (group.Commands as MireVanCommands).Add(command);

            this.Commands.Add(command);
            return command;
        }

        /// <summary>
        /// With a group, the lookup is limited to that group, but the found command is dropped from
        /// the global list as well.
        /// </summary>
        public MireVanCommand RemoveCommandFor(MireVanGroup group, int commandId)
        {
            var command = GetCommandFor(group, commandId);

            if (group != null)
                (group.Commands as MireVanCommands).Remove(command);

            this.Commands.Remove(command);
            return command;
        }

        public MireVanCompany RemoveCompany(string code)
        {
            var company = GetCompany(code);
            if (company != null)
                Companies.Remove(company);
            return company;
        }

        public MireVanCompany GetCompany(string code)
        {
            return Companies.Find(c => c.Code == code);
        }

        public MireVanCompany CreateCompany(string code, string name)
        {
            var company = new MireVanCompany();
            company.Code = code;
            company.Name = name;
            company.IsOpen = true; // par défaut les sociétés avec leur modèle métier quand on les crée sont ouvertes, on peut les fermer ensuite via prog, on peut aussi vérifier comme font ZeroDossier et Kernel qu'elles sont correctement ouvertes ou pas
            Companies.Add(company);
            return company;
        }

        public MireVanCompany GetOrCreateCompany(string code, string name)
        {
            return GetCompany(code) ?? CreateCompany(code, name);
        }

        /// <summary>
        /// Afterwards only companies whose code matches are open; with no match all are closed.
        /// company must not be null.
        /// </summary>
        public void SetCompanyIsOpen(MireVanCompany company)
        {
            // mettre a jour toutes les isOpen
            Companies.ForEach(c =>
            {
                c.IsOpen = false;
                if(c.Code == company.Code)
                {
                    c.IsOpen = true;
                }
            });
        }

        public event EventHandler Changed;

        protected virtual void OnChanged(EventArgs e)
        {
            Changed?.Invoke(this, e);
        }
    }

    [Serializable]
    public class ClipboardDataHolder<T> where T : class
    {
        public ClipboardDataHolder()
        {
        }

        /// <summary>
        /// Item is never null through this constructor; the parameterless one, used for
        /// deserialization, leaves it null until set.
        /// </summary>
        public ClipboardDataHolder(T item, bool copy)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));

            Item = item;
            Copy = copy;
        }

        public T Item { get; set; }
        public bool Copy { get; set; }
    }
}
