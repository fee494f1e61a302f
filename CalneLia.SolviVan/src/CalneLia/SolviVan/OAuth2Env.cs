/*
 * Lists the sign-in service environments that a client can target.
 */
namespace CalneLia.SolviVan
{
    /// <summary>Sign-in service environment.</summary>
    public enum OAuth2Env
    {
        Development,
        Qa,
        Staging,
        Production
    }
}
