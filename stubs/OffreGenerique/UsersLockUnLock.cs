// Stand-in for the maker's OffreGenerique library: only the members this project calls.
using System.Linq;

namespace OffreGenerique
{
    /// <summary>The site's sessions and company locks as the archiving checks them.</summary>
    public static class UsersLockUnLock
    {
        /// <summary>
        /// True when no other user is connected to the site; otherwise false, with the users and the
        /// message to show. The stand-in has no session server: no other user is seen.
        /// </summary>
        public static bool SomeUsersAreConnected(ref string users, ref string message)
        {
            return true;
        }

        /// <summary>
        /// Whether another collaborator holds the company (isLocked), with the holders in the message; true when the test
        /// could be made. The holders are those of the open site's lock keeper on the company's folder, a folder above it
        /// or a part below it, but the collaborator signed in (its extractions, held as NAME_loc, count).
        /// </summary>
        public static bool TestIfCompanyIsLocked(ref bool isLocked, string companyCode, ref string message)
        {
            var dossier = CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(companyCode);
            var signedIn = CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte()?.Nom;
            var holders = dossier == null ? new string[0]
                : CalneLia.Kernel.Database.Sos.DataBaseEs.dataBaseEsClass._LaDataBase()._Locker.GetLockersOf_(dossier.Repertoire).Cast<string>().Where(h => h != signedIn).ToArray();
            isLocked = holders.Length > 0;
            message = string.Join(", ", holders);
            return true;
        }
    }
}
