// Stand-in for the maker's sign-in service (CalneLia.BusinessCloud.Common): returns the token the settings give.
using System.Configuration;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.BusinessCloud.Common
{
    public class SettingsTokenResolver : ITokenResolver
    {
        /// <summary>Name of the application setting that holds the bearer token.</summary>
        public const string TokenSetting = "SageBusinessCloudToken";

        private readonly string token;

        public SettingsTokenResolver() : this(ConfigurationManager.AppSettings[TokenSetting])
        {
        }

        public SettingsTokenResolver(string token)
        {
            this.token = token;
        }

        public Task<string> ResolveTokenAsync(CancellationToken cancellationToken)
        {
            return Task.FromResult(token);
        }
    }
}
