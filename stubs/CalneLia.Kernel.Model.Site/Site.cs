// Stand-in for the maker's CalneLia.Kernel framework (site model): only the members this project calls.
namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The site (the firm's installation) the program runs on.</summary>
    public class Site
    {
        public Database Database { get; } = new Database();
    }
}
