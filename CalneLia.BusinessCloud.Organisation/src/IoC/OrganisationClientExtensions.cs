using Microsoft.Extensions.DependencyInjection;
using CalneLia.BusinessCloud.Common;
using CalneLia.BusinessCloud.Common.HttpClient;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.Core.Log;

namespace CalneLia.BusinessCloud.Organisation.IoC
{
    public static class OrganisationClientExtensions
    {
        /// <summary>
        /// Registers the client as a singleton on the given organisation-service base URL; its
        /// HttpClient is made on the first call.
        /// </summary>
        public static IServiceCollection AddOrganisationClient(this IServiceCollection container, string organisationUrl)
        {
            return container.AddSingleton<IOrganisationClient>(serviceProvider =>
            {
                var logger = serviceProvider.GetRequiredService<ILogger<SageBusinessCloud>>();
                return new OrganisationClient(
                    () => SbcHttpClientFactory.CreateDefaultSageBusinessCloudClient(logger),
                    serviceProvider.GetRequiredService<ITokenResolver>(),
                    organisationUrl,
                    logger);
            });
        }
    }
}
