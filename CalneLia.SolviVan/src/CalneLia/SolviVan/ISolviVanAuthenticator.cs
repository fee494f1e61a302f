namespace CalneLia.SolviVan
{
    /// <summary>The sign-in the site holds for its users (the main program hands it to the site).</summary>
    public interface ISolviVanAuthenticator
    {
    }
}
