// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System.Collections.Generic;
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

        /// <summary>The company's contacts who may receive its documents: the site holds none here.</summary>
        public static List<ICompanyRecipients> GetEmailsContactCompanyByInstitutionId(this IContactsService contacts, string institutionId)
        {
            return new List<ICompanyRecipients>();
        }
    }
}
