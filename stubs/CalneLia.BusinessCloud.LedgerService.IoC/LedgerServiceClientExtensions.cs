// Stand-in for the maker's CalneLia.BusinessCloud.LedgerService library: registers its client.
using CalneLia.BusinessCloud.Common;
using CalneLia.BusinessCloud.Common.HttpClient;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.Core.Log;
using Microsoft.Extensions.DependencyInjection;

namespace CalneLia.BusinessCloud.LedgerService.IoC
{
    public static class LedgerServiceClientExtensions
    {
        public static IServiceCollection AddLedgerServiceClient(this IServiceCollection container, string ledgerServiceUrl)
        {
            container.AddSingleton<ILedgerServiceClient>(serviceProvider =>
            {
                var logger = serviceProvider.GetRequiredService<ILogger<SageBusinessCloud>>();
                return new LedgerServiceClient(() => SbcHttpClientFactory.CreateDefaultSageBusinessCloudClient(logger), serviceProvider.GetRequiredService<ITokenResolver>(), ledgerServiceUrl);
            });
            return container;
        }
    }
}
