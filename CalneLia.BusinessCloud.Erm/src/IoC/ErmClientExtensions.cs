/*
 * Registers one shared IErmClient in the dependency-injection container, built on first resolution
 * from the container's logger and token resolver plus the given ERM URL.
 */
using Microsoft.Extensions.DependencyInjection;
using CalneLia.BusinessCloud.Common;
using CalneLia.BusinessCloud.Common.HttpClient;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.Core.Log;

namespace CalneLia.BusinessCloud.Erm.IoC
{
    public static class ErmClientExtensions
    {
        public static IServiceCollection AddErmClient(this IServiceCollection container, string ermUrl)
        {
            container.AddSingleton<IErmClient>(serviceProvider =>
            {
                var logger = serviceProvider.GetRequiredService<ILogger<SageBusinessCloud>>();
                // The HTTP client goes in as a factory delegate, not an instance, and the one
                // resolved logger is passed to both that factory and ErmClient.
                return new ErmClient(
                    () => SbcHttpClientFactory.CreateDefaultSageBusinessCloudClient(logger),
                    serviceProvider.GetRequiredService<ITokenResolver>(),
                    ermUrl,
                    logger);
            });
            return container;
        }
    }
}
