// Stand-in for the maker's OffreGenerique library: only the members this project calls.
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
        /// Whether another user holds the company (isLocked), true when the test could be made. The
        /// stand-in has no session server: no company is held.
        /// </summary>
        public static bool TestIfCompanyIsLocked(ref bool isLocked, string companyCode, ref string message)
        {
            isLocked = false;
            return true;
        }
    }
}
