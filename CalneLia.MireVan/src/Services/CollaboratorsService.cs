using System;
using CalneLia.MireVan.Services.Models;
using System.Collections.Generic;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Services
{
    /// <summary>The site's collaborators, read from the site's contacts.</summary>
    public class CollaboratorsService
    {
        /// <summary>The active collaborators by code (the first of a code wins).</summary>
        public Dictionary<string, Collaborator> GetAllGroupedByCode()
        {
            var collaborators = new Dictionary<string, Collaborator>();
            foreach (var role in SiteCoala.siteCoalaClass._LeSite().ContactsService.GetActiveCollaborators())
            {
                var person = role.CollaboratorPerson;
                if (person == null || string.IsNullOrEmpty(person.Code) || collaborators.ContainsKey(person.Code)) continue;
                var fullName = string.IsNullOrEmpty(person.FullName) ? (person.FirstName + " " + person.LastName).Trim() : person.FullName;
                collaborators.Add(person.Code, new Collaborator { Code = person.Code, FullName = fullName });
            }
            return collaborators;
        }

        /// <summary>The code of the signed-in collaborator; null when none is signed in.</summary>
        public string GetCurrentCollaboratorCode()
        {
            var collaborateur = SiteCoala.siteCoalaClass._CollaborateurConnecte();
            return collaborateur == null ? null : collaborateur.GetCode() ?? collaborateur.Nom;
        }
    }
}
