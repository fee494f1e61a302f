/*
 * Builds the application's single Microsoft.Extensions.DependencyInjection container and hands out
 * services from it. Configure chains the private Add* extension methods with library
 * registrations, and the URLs and environment it passes come from ConfigurerCoala. The container
 * is built lazily on the first GetRequiredService call, and the command handler processor is then
 * handed to CoalaHTTP. Dispose releases the container only if it was ever built. The two small
 * resolvers at the end supply the log file path and the cloud connector sign-in credentials.
 */
using FluentValidation;
using Microsoft.Extensions.DependencyInjection;
using CalneLia.Core.CloudId;
using CalneLia.Core.Log;
using CalneLia.Core.Services;
using CalneLia.Core.Services.Accounting;
using CalneLia.MireVan.Controls.Ready;
using CalneLia.MireVan.Forms.Network;
using CalneLia.MireVan.Forms.SolviVanMigration;
using CalneLia.MireVan.Mappers;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Sfa;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.IoC;
using CalneLia.Kernel.Service.Http.Commands;
using CalneLia.NetworkConnector.IoC;
using CalneLia.SolviVan;
using CalneLia.SfaConnector.Forms;
using CalneLia.SfaConnector.IoC;
using CalneLia.SfaConnector.Models;
using CalneLia.SfaConnector.Validators;
using CalneLia.SharedAccounting.Services;
using Sage.Expert.Kernel.Service.Http;

using CalneLia.BusinessCloud.ClientManagement.IoC;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.BusinessCloud.ConnectedBridge.IoC;
using CalneLia.BusinessCloud.Erm.IoC;
using CalneLia.BusinessCloud.LedgerService.IoC;
using CalneLia.BusinessCloud.Organisation.IoC;
using CalneLia.BusinessCloud.AccessControl.IoC;
using CalneLia.CloudConnector.IoC;
using ConfigurerCoala = CalneLia.Kernel.Core.Common.ConfigurerCoala;
using EnvironmentHelper = CalneLia.Kernel.Core.Common.EnvironementHelper;
using SageSiteCoala = CalneLia.Kernel.Model.Site.SiteCoala;
using CalneLia.Kernel.IoC;

namespace CalneLia.MireVan.IoC
{
    using System;
    using System.IO;
    using IServiceProvider = System.IServiceProvider;
    using ServiceProvider = Microsoft.Extensions.DependencyInjection.ServiceProvider;

    /// <summary>
    /// Static service locator: the provider field is private, so every resolve made through this
    /// class goes to the same container.
    /// </summary>
    internal static class DependencyManager
    {
        /// <summary>
        /// Lazy with its default thread mode runs the factory once, even when several threads ask
        /// for a service at the same time, and builds nothing until the first request.
        /// </summary>
        private static readonly Lazy<ServiceProvider> ServiceProvider = new Lazy<ServiceProvider>(() =>
        {
            var serviceProvider = Configure().BuildServiceProvider();
            // Registration happens straight after the build, so CoalaHTTP holds the processor
            // before the first caller gets its service back.
            CoalaHTTP.RegisterCommandHandlerProcessor(serviceProvider.GetRequiredService<CommandHandlerProcessor>());
            return serviceProvider;
        });

        /// <summary>
        /// Arguments such as the service URLs are read when Configure runs, on first use of the
        /// container, so the ConfigurerCoala values in effect at that moment are the ones the
        /// clients receive.
        /// </summary>
        private static IServiceCollection Configure()
        {
            return new ServiceCollection()
                .AddGuiService()
                .AddLogging()
                .AddSingleton<SbcConfig>(provider =>
                {
                    // The factory runs once, on the first resolve of SbcConfig. The partition is
                    // the site's computed key with the user id text appended, so key "P" and user
                    // id 7 give "P7".
                    return new SbcConfig()
                    {
                        Environment = ConfigurerCoala.configurerCoalaClass.GetLinkUpEnv(),
                        CloudIdStoragePartition = SageSiteCoala.siteCoalaClass._LeSite().ComputeCloudIdStoragePartitionKey(
                            OAuth2App.SageBusinessCloud) + CommandLineArgsHelperSfaExtensions.GetUserId().ToString(),
                    };
                })
                .AddSolviVanAuthentication()
                .AddSageBusinessCloud()
                .AddConnectedBridgeClient(ConfigurerCoala.configurerCoalaClass.ServicesConfig.BridgeUrl)
                .AddErmClient(ConfigurerCoala.configurerCoalaClass.ServicesConfig.ErmUrl)
                .AddLedgerServiceClient(ConfigurerCoala.configurerCoalaClass.ServicesConfig.LedgerServiceUrl)
                .AddSfaServices(ConfigurerCoala.configurerCoalaClass.ServicesConfig.SageActiveUrl)
                .AddTransient<ICompaniesService, CompaniesService>()
                .AddTransient<IAccountingInjector, SharedAccountingInjector>()
                .AddOrganisationClient(ConfigurerCoala.configurerCoalaClass.ServicesConfig.OrganisationUrl)
                .AddAccessControlClient(ConfigurerCoala.configurerCoalaClass.ServicesConfig.AccessControlUrl)
                .AddClientManagementClient(ConfigurerCoala.configurerCoalaClass.ServicesConfig.ClientManagementUrl)
                .AddNetworkServices()
                .AddCalneLiaKernelServices()
                .AddTransient<IAppCredentialResolver, AppCredentialResolver>()
                .AddCloudConnectorServices(ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl() + "/sdata/cloudconnector")
                .AddCommandHandlers()
                .AddSolviVanMigrationService();
        }

        /// <summary>
        /// Transient: each resolve of the migration service, checker or mapper gets a new instance.
        /// </summary>
        private static IServiceCollection AddSolviVanMigrationService(this IServiceCollection container)
        {
            return container
                .AddTransient<SolviVanMigrationService>()
                .AddTransient<SolviVanMigrationChecker>()
                .AddTransient<SolviVanUserDataTableMapper>();
        }

        /// <summary>
        /// Presenters and views are transient, so each resolve creates a fresh dialog object. In
        /// this method only the control owner resolver and SfaSessionFile are singletons, shared by
        /// all consumers for the container's lifetime.
        /// </summary>
        private static IServiceCollection AddGuiService(this IServiceCollection container)
        {
            return container
                .AddSingleton<ISageControlOwnerResolver, SageControlReadyService>()
                .AddTransient<ISfaParametersPresenter, SfaParametersPresenter>()
                .AddTransient<IValidator<SfaParameters>, SfaParametersValidator>()
                .AddTransient<ISfaParametersView, SfaParametersDialog>()
                .AddTransient<ISfaClientCreationPresenter, SfaClientCreationPresenter>()
                .AddTransient<ISfaClientCreationView, SfaClientCreationDialog>()
                .AddTransient<SfaRegistrationPresenter>()
                .AddTransient<ISfaRegistrationView, SfaRegistrationWizard>()
                .AddTransient<SfaActivationPresenter>()
                .AddTransient<ISfaActivationView, SfaActivationWizard>()
                .AddTransient<IValidator<PracticeInfo>, PracticeInfosValidator>()
                .AddTransient<NetworkActivationPresenter>()
                .AddTransient<INetworkActivationView, NetworkActivationWizard>()
                .AddTransient<ICloudIdMessageProvider, WebView2RuntimeMissingMessageProvider>()
                .AddTransient<MilaNixsStartup>()
                .AddSingleton<SfaSessionFile>()
                .AddTransient<SolviVanMigrationPresenter>()
                .AddTransient<ISolviVanMigrationView, SolviVanMigrationWizard>();
        }

        /// <summary>
        /// The open generic mapping creates one Log4NetLogger per closed ILogger&lt;T&gt; type, on
        /// first request, and keeps it for the container's lifetime.
        /// </summary>
        private static IServiceCollection AddLogging(this IServiceCollection container)
        {
            return container.AddTransient<ILogFilenameResolver, LogFilenameResolver>()
                .AddSingleton(typeof(ILogger<>), typeof(Log4NetLogger<>));
        }

        /// <summary>
        /// Both handlers share the ICommandHandler service type. Resolving
        /// IEnumerable&lt;ICommandHandler&gt; yields them in registration order, while resolving a
        /// single ICommandHandler yields the last one, OpenEntityCommandHandler.
        /// </summary>
        private static IServiceCollection AddCommandHandlers(this IServiceCollection container)
        {
            return container
                .AddTransient<ICommandHandler, OpenCompanyCommandHandler>()
                .AddTransient<ICommandHandler, OpenEntityCommandHandler>()
                .AddTransient<IOpenGeFromCommandHandlerMessagingService, OpenGeFromCommandHandlerMessagingService>()
                .AddTransient<CommandHandlerProcessor>();
        }

        /// <summary>
        /// The first call forces the lazy build. It throws InvalidOperationException when T has no
        /// registration.
        /// </summary>
        public static T GetRequiredService<T>()
        {
            return ServiceProvider.Value.GetRequiredService<T>();
        }

        /// <summary>
        /// Checking IsValueCreated keeps Dispose from building a container only to tear it down.
        /// Afterwards the Lazy still holds the disposed provider, so no new container is built
        /// later.
        /// </summary>
        public static void Dispose()
        {
            if (ServiceProvider.IsValueCreated)
            {
                ServiceProvider.Value.Dispose();
            }
        }
    }

    class LogFilenameResolver : ILogFilenameResolver
    {
        public string Resolve(string category)
        {
            // Gives one file per log category in the NomRepertoireTemp folder, so category "Sfa"
            // gives Sfa.log there.
            return Path.Combine(EnvironmentHelper.NomRepertoireTemp(), category + ".log");
        }
    }

    /// <summary>
    /// The cloud connector clients sign in as the signed-in collaborator, with the name and password
    /// App.Start gives CloudConnectorConfig.
    /// </summary>
    class AppCredentialResolver : IAppCredentialResolver
    {
        public AppCredential Resolve()
        {
            // The collaborator is read on every call, so the credential follows whoever is
            // connected when a client asks for it.
            var collaborateur = SageSiteCoala.siteCoalaClass._CollaborateurConnecte();
            return new AppCredential { UserName = collaborateur.Nom, UserPassword = collaborateur.MotDePasse() };
        }
    }
}
