/*
 * Registers the client management client as a singleton whose logger and token resolver come from
 * the service provider.
 */
using System.Net.Http;
using Microsoft.Extensions.DependencyInjection;
using CalneLia.BusinessCloud.ClientManagement;
using CalneLia.BusinessCloud.Common;
using CalneLia.BusinessCloud.Common.HttpClient;

namespace CalneLia.BusinessCloud.ClientManagement.IoC
{
    public static class ClientManagementClientExtensions
    {
        public static IServiceCollection AddClientManagementClient(this IServiceCollection container, string accessControlUrl)
        {
            return container.AddSingleton<IClientManagementClient>(serviceProvider =>
            {
                var logger = serviceProvider.GetRequiredService<Core.Log.ILogger<Common.IoC.SageBusinessCloud>>();

                // The HTTP client is passed as a factory, so it is only created when the
                // singleton's proxy is first used.
                return new ClientManagementClient(() => SbcHttpClientFactory.CreateDefaultSageBusinessCloudClient(logger), serviceProvider.GetRequiredService<ITokenResolver>(), accessControlUrl, logger);
            });
        }
    }
}
