// Stand-in for the maker's CalneLia.LinkUp.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.LinkUp.Services
{
    public class LinkUpIdentityValidator
    {
        public LinkUpIdentityValidator(Func<CalneLia.Core.Model.Contact.ICollaboratorRole> collaborator, CalneLia.Core.Services.IContactsService contactsService)
        {
        }

        /// <summary>Takes the services and settings the callers hand over; it keeps none.</summary>
        public LinkUpIdentityValidator(params object[] args)
        {
        }

        public LinkUpIdentityValidator()
        {
        }
    }
}
