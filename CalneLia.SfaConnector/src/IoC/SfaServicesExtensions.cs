using CalneLia.Kernel.Model.Site;
using CalneLia.SfaConnector.FolderManagement;
using CalneLia.SfaConnector.FolderManagement.Messaging;
using CalneLia.SfaConnector.Ledger;
using CalneLia.SfaConnector.Migration;
using CalneLia.SfaConnector.Migration.Folder;
using CalneLia.SfaConnector.Storage;
using Microsoft.Extensions.DependencyInjection;

namespace CalneLia.SfaConnector.IoC
{
    /// <summary>
    /// The connector's registration: its classes are internal, this is their public door. The cloud
    /// clients (ERM, organisation, client management, ledger), the contacts service, the companies
    /// service, the injector, the report archiver, the SFA forms and the loggers are registered by
    /// the program beside it.
    /// </summary>
    public static class SfaServicesExtensions
    {
        /// <param name="sageActiveUrl">The cloud accounting application's address: none of the connector's classes reads it.</param>
        public static IServiceCollection AddSfaServices(this IServiceCollection container, string sageActiveUrl)
        {
            return container
                .AddSingleton<ISfaInfoStorage, SfaInfoFileStorage>()
                .AddSingleton<ISfaSettingsService, SfaSettingsService>()
                .AddSingleton<ISfaAuthenticator, SfaAuthenticator>()
                .AddSingleton<ISfaFoldersSyncContext, SfaFoldersSyncContext>()
                .AddTransient<ISfaContactUpdater, SfaContactUpdater>()
                .AddTransient<ISfaFolderCreator, SfaFolderCreator>()
                .AddTransient<ISfaFolderUpdater, SfaFolderUpdater>()
                .AddTransient<ISfaFolderRepositoryMessagingService, SfaFolderRepositoryMessagingService>()
                .AddTransient<ISfaFoldersRepository, SfaFoldersRepository>()
                .AddSingleton<IMigrationProgressTracker<MigrationData>, MigrationProgressTracker<MigrationData>>()
                .AddTransient<ISfaFolderMigrator, SfaFolderMigrator>()
                .AddTransient<ILedgerServiceDataConverter, LedgerServiceDataConverter>()
                .AddTransient<ILedgerService, LedgerService>()
                .AddTransient<IUsersRepository, UsersRepository>()
                .AddTransient<UserManagement.IUserCreator, UserManagement.UserCreator>()
                .AddTransient<ISfaUsersRepository, SfaUsersRepository>()
                .AddSingleton<ISfaService, SfaService>();
        }
    }
}
