// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System.Collections.Generic;
using System.Linq;
using CalneLia.Core.Model.Contact;

namespace CalneLia.Core.Services
{
    /// <summary>Contacts-service members the document manager calls (kept apart so the existing implementations stand).</summary>
    public static class ContactsServiceExtensions
    {
        /// <summary>The collaborator of that internal id (its id).</summary>
        public static ICollaboratorRole GetCollaboratorByInternalId(this IContactsService contacts, string internalId)
        {
            return contacts.GetCollaboratorById(internalId);
        }

        /// <summary>The collaborator's LinkUp rights on the company: the site holds none here.</summary>
        public static ILinkUpCollaboratorRole GetLinkUpCollaboratorRole(this IContactsService contacts, string institutionId, string collaboratorId)
        {
            return null;
        }

        private class Recipient : ICompanyRecipients
        {
            public string Name { get; set; }
            public string Role { get; set; }
            public string Email { get; set; }
        }

        /// <summary>The company's contacts who may receive its documents: the person of each of its roles, with the role's type and the person's e-mail.</summary>
        public static List<ICompanyRecipients> GetEmailsContactCompanyByInstitutionId(this IContactsService contacts, string institutionId)
        {
            var personnes = CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().ContactsService.Personnes;
            return contacts.GetCompanyRoles(institutionId, null, null)
                .Select(r => new { role = (string)r["type"], p = personnes.FirstOrDefault(p => (string)p["_id"] == (string)r["personne"]) })
                .Where(r => r.p != null)
                .Select(r => (ICompanyRecipients)new Recipient { Name = (string)r.p["fullName"] ?? (string)r.p["raisonSociale"], Role = r.role, Email = (string)r.p["email"] })
                .ToList();
        }
    }
}
