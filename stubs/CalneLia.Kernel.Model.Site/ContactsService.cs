// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The site's contacts service (the settings' collaborators): its admin log goes to standard error.</summary>
    public class ContactsService : CalneLia.Core.Services.SiteContactsService
    {
        public void WriteLogAdminCabinetReferenceLog(string user, string source, string collaborateur, string name, string code, string change)
        {
            Console.Error.WriteLine(string.Join(" ", user, source, collaborateur, name, code, change));
        }
    }
}
