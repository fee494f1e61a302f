using Microsoft.Extensions.DependencyInjection;
using CalneLia.CloudConnector.Services;
using CalneLia.Core;
using CalneLia.Core.Net.Http;
using CalneLia.Core.Services;
using CalneLia.Core.Log;
using System;

namespace CalneLia.CloudConnector.IoC
{
    /// <summary>
    /// IoC Extensions
    /// </summary>
    public static class CloudConnectorExtensions
    {
        /// <summary>
        /// Adds the cloud connector client and the integration report archiver as transients to the services available through <see cref="IServiceProvider" />.
        /// </summary>
        /// <param name="container">The dependency container</param>
        /// <param name="reverseProxyUrl">The url to cloud portal</param>
        /// <returns>
        /// A reference to this instance after the operation has completed.
        /// </returns>
        public static IServiceCollection AddCloudConnectorServices(this IServiceCollection container,
            string reverseProxyUrl)
        {
            // Each resolution builds a new client. The HTTP client factory is passed as a lambda,
            // so credentials are resolved only when the client asks for an HTTP client, not at
            // registration time.
            container.AddTransient<ICloudConnectorClient>(
                serviceProvider => new CloudConnectorClient(
                    serviceProvider.GetRequiredService<ILogger<CloudConnector>>(),
                    reverseProxyUrl,
                    () => {
                        // The credential is resolved from the container on every call to the
                        // factory, so a credential change takes effect on the next HTTP client
                        // built.
                        var credential = serviceProvider.GetRequiredService<IAppCredentialResolver>().Resolve();
                        return PriremexHttpClientFactory.GetAuthenticatedPriremexHttpClient(credential.UserName, credential.UserPassword);
                    }));
            // The archiver is transient too and pulls its own transient ICloudConnectorClient, so
            // it never shares a client instance with other consumers.
            container.AddTransient<IIntegrationReportAchiver>(serviceProvider =>
            {
                var logger = serviceProvider.GetRequiredService<ILogger<CloudConnector>>();
                var cloudConnectorClient = serviceProvider.GetRequiredService<ICloudConnectorClient>();
                return new CloudConnectorArchiverClient(logger, cloudConnectorClient);
            });
            return container;
        }
    }
}
