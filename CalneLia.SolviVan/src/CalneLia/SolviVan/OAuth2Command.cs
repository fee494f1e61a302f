namespace CalneLia.SolviVan
{
    /// <summary>What the console tool does; None (the default) does nothing.</summary>
    public enum OAuth2Command
    {
        None,
        Login,
        CleanUp
    }
}
