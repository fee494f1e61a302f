// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The rights of the site. Purchase checks stay in force: no application counts as bought.</summary>
    public class SessionApplicationCoala
    {
        public bool AAcheteAppli_(string application) { return false; }
    }
}
