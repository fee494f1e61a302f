// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Model.Site
{
    public static class SiteCoala
    {
        /// <summary>The site this program works on, and the collaborator signed in (none here).</summary>
        public static class siteCoalaClass
        {
            private static readonly Site site = new Site();
            public static Site _LeSite() { return site; }
            public static CollaborateurConnecte _CollaborateurConnecte() { return new CollaborateurConnecte(); }
        }
    }
}
