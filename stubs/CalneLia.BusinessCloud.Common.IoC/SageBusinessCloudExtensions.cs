// Stand-in for the maker's CalneLia.BusinessCloud.Common library: registers what the cloud clients resolve.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace CalneLia.BusinessCloud.Common.IoC
{
    public static class SageBusinessCloudExtensions
    {
        public static IServiceCollection AddSageBusinessCloud(this IServiceCollection container)
        {
            container.TryAddSingleton<ITokenResolver>(_ => new SettingsTokenResolver());
            return container;
        }
    }
}
