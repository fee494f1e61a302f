/*
 * Registers an empty authenticator as the single process-wide ISolviVanAuthenticator in a
 * dependency injection container.
 */
using Microsoft.Extensions.DependencyInjection;

namespace CalneLia.SolviVan
{
    internal class SolviVanAuthenticator : ISolviVanAuthenticator
    {
    }

    public static class SolviVanAuthentication
    {
        /// <summary>Registers the site's sign-in, one for the process.</summary>
        public static IServiceCollection AddSolviVanAuthentication(this IServiceCollection services)
        {
            // Returns the same collection so that registrations can be chained.
            return services.AddSingleton<ISolviVanAuthenticator, SolviVanAuthenticator>();
        }
    }
}
