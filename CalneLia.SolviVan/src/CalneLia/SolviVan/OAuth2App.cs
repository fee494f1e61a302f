namespace CalneLia.SolviVan
{
    /// <summary>Application registered on the sign-in service.</summary>
    public enum OAuth2App
    {
        Linkup,
        SageBusinessCloud
    }
}
