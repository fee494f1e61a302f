using CalneLia.Core;
using CalneLia.Core.CloudConnector;
using CalneLia.CloudConnector.Exceptions;
using CalneLia.CloudConnector.Model;
using CalneLia.CloudConnector.Model.Api;
using CalneLia.CloudConnector.Services;
using CalneLia.Core.Model;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Invoicing;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;

namespace CalneLia.CloudConnector.Applications
{
    /// <summary>
    /// CRM connector: publishes generated CRM data plus one payload per company, and injects
    /// pending batches on request from the UI.
    /// </summary>
    public class CloudConnectorCrmApplication : CloudConnectorImportApplication
    {
        // Above this number of pending batches, the user is asked before injecting.
        private const int maxBatches = 5;

        /// <summary>
        /// The text to display for the UI message box
        /// </summary>
        private const string crmConnectorTitle = "Connecteur Crm";

        private readonly List<IPayloadGenerator> additionnakPayloadGenerators;

        public CloudConnectorCrmApplication(Guid companyId, Guid organizationId, Guid applicationId, string applicationName, CloudConnectorAzureClient client, CloudConnectorArchiverClient archiverClient, IPayloadGenerator payloadGenerator, IPayloadInjector payloadInjector, List<IPayloadGenerator> additionnakPayloadGenerators)
            : base(companyId, organizationId, applicationId, applicationName, client, archiverClient, payloadInjector, payloadGenerator)
        {
            this.additionnakPayloadGenerators = additionnakPayloadGenerators;
        }

        /// <summary>
        /// Every batch is accepted against the current context under the "Crm" identifier, whatever
        /// its metadata says.
        /// </summary>
        protected override FindContextResult GetContext(IContext context, BatchMetadata batchMetaData)
        {
            return new FindContextResult
            {
                ContextFound = true,
                Context = context,
                ContextIdentifier = "Crm"
            };
        }

        /// <summary>
        /// Only the two UI actions are handled here; any other action name falls through to the
        /// base class.
        /// </summary>
        public override async Task ExecuteActionAsync(string actionName, string editorName)
        {
            switch (actionName)
            {
                case "publishFromUi":
                    await PublishFromUiAsync(editorName);
                    break;
                case "injectFromUi":
                    await InjectFromUiAsync(editorName);
                    break;
                default:
                    await base.ExecuteActionAsync(actionName, editorName);
                    break;
            }
        }

        /// <summary>
        /// Publish to Azure from UI
        /// </summary>
        private async Task PublishFromUiAsync(string editorName)
        {
            // GetView is dereferenced without a null check, so the editor must have a registered
            // view.
            IConnectorApplicationView view = this.GetView(editorName);

            // Display waiting dialog
            view.ShowWaitingDialog("Publication des données vers l'application de Crm\nVeuillez patienter...");

            try
            {
                await this.PublishAsync();
            }
            finally
            {
                // Close waiting dialog
                view.CloseWaitingDialog();
            }
        }

        /// <summary>
        /// Publishes the main payload first, then the per-company payloads. Companies are published
        /// only when the main generator returned a result.
        /// </summary>
        public override async Task PublishAsync()
        {
            // synchroMode is set as true while running the synchro
            // We shall ignore any publication in this mode as here is the only way to publish.
            if (synchroMode)
            {
                Logger.Debug("Publish disable while synchroMode is set", () => new
                {
                    ApplicationId
                });
                return;
            }

            if (Generator == null)
            {
                Logger.Error("No generator configured", () => { });
                return;
            }

            // A missing ContextGetter is handled the same way as a null context.
            var context = ContextGetter?.Invoke();
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context), "Context can not be defined");
            }

            Logger.Debug("Publish", () => new
            {
                ApplicationId
            });

            using (var memoryStream = new MemoryStream())
            {
                // A null result means nothing to publish, so the per-company step is skipped as
                // well.
                IPayLoadInfoValue result = Generator.Generate(context, memoryStream);
                if (result != null)
                {
                    //flush is needed for CsvHelper which might not flush the memory stream
                    memoryStream.Flush();

                    // ToArray copies the whole buffer regardless of the current position, so no
                    // rewind is needed after generation.
                    byte[] data = memoryStream.ToArray();

                    await PublishDataAsync(context, result.PayloadInfo.Name, data, result.PayloadInfo.ContentType)
                        .ConfigureAwait(false);

                    await PublishCompaniesAsync(context).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Publish data to Azure asynchronously
        /// </summary>
        /// <param name="context">Generator context</param>
        /// <param name="fileName">Data file name</param>
        /// <param name="data">Data to publish</param>
        /// <param name="contentType">Content type of data</param>
        /// <returns></returns>
        protected override Task PublishDataAsync(IContext context, string fileName, byte[] data, string contentType)
        {
            // PublishData is synchronous, so the returned task is already complete.
            Channel channel = GetChannelDefault();
            this.PublishData(channel, fileName, data, contentType);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Publish a data for the Crm Connector
        /// </summary>
        /// <param name="channel">The channel of publication</param>
        /// <param name="fileName">The name of the file to publish</param>
        /// <param name="data">The content of the file</param>
        /// <param name="contentType">The type of content. Ex : /application/json</param>
        private void PublishData(Channel channel, string fileName, byte[] data, string contentType)
        {
            // The channel is formatted into the message through its ToString.
            Logger.Debug($"Publish Crm {channel}", () =>
            {
            });

            // Only hub API failures are logged and swallowed; any other exception propagates to
            // the caller.
            try
            {
                Client.PublishCrm(fileName, channel, data, contentType);
            }
            catch (CloudConnectorAzureApiException ex)
            {
                Logger.Error("Publish Crm failed", ex);
            }
        }

        /// <summary>
        /// This is a temporary patch to add an extra generation of payload.
        /// At the moment, this work only for one additionnal payloadGenerator and the separation of payload for each company.
        /// </summary>
        private async Task PublishCompaniesAsync(IContext context)
        {
            // Contexts that are not IEntityContext, or that have no "companies" value as an
            // enumerable, publish nothing extra.
            if (context is IEntityContext entityContext)
            {
                const string companyContext = "companies";
                if (entityContext.GetValue(companyContext) is IEnumerable<object> companies)
                {
                    // The generator is looked up once, by Id "company". If none is registered it
                    // is null, and PublishCompanyAsync fails on the first company.
                    IPayloadGenerator generator = additionnakPayloadGenerators.FirstOrDefault(g => g.Id=="company");
                    foreach (var company in companies)
                    {
                        // Each company is wrapped in its own context and published one after
                        // another, in enumeration order.
                        var contextWrap = new WrapperContext("company", company);
                        await PublishCompanyAsync(contextWrap, generator).ConfigureAwait(false);
                    }
                }
            }
        }

        private async Task PublishCompanyAsync(WrapperContext context, IPayloadGenerator generator)
        {
            Logger.Debug("PublishCompanyAsync", () => new
            {
            });
            using (var memoryStream = new MemoryStream())
            {
                // Same flow as the main publish, but the generator comes from the caller and is
                // not null-checked.
                IPayLoadInfoValue result = generator.Generate(context, memoryStream);
                if (result != null)
                {
                    //flush is needed for CsvHelper which might not flush the memory stream
                    memoryStream.Flush();

                    byte[] data = memoryStream.ToArray();

                    await PublishCompanyDataAsync(context, result.PayloadInfo.Name, data, result.PayloadInfo.ContentType)
                        .ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Publish data to Azure asynchronously
        /// </summary>
        /// <param name="context">Generator context</param>
        /// <param name="fileName">Data file name</param>
        /// <param name="data">Data to publish</param>
        /// <param name="contentType">Content type of data</param>
        /// <returns></returns>
        protected Task PublishCompanyDataAsync(WrapperContext context, string fileName, byte[] data, string contentType)
        {
            Channel channel = GetChannelDefault();
            // The wrapper's ContectId is sent as the resource id, so each company lands as a
            // separate resource on the same channel.
            this.PublishCompanyData(channel, context.ContectId, fileName, data, contentType);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Publish a data for a company
        /// </summary>
        /// <param name="channel">The channel of publication</param>
        /// <param name="fileName">The name of the file to publish</param>
        /// <param name="data">The content of the file</param>
        /// <param name="contentType">The type of content. Ex : /application/json</param>
        private void PublishCompanyData(Channel channel, string resourceId, string fileName, byte[] data, string contentType)
        {
            Logger.Debug($"Publish company data {channel}", () =>
            {
            });

            try
            {
                Client.PublishCrmCompany(fileName, channel, resourceId, data, contentType);
            }
            catch (CloudConnectorAzureApiException ex)
            {
                Logger.Error("Publish Crm failed", ex);
            }
        }
        /// <summary>
        /// Publishing loops back into this connector's own application, organization and company.
        /// </summary>
        private Channel GetChannelDefault()
        {
            return new Channel
            {
                // Crm source application is the same as the target one
                ApplicationId = ApplicationId,

                // Crm is in the same organization
                OrganizationId = OrganizationId,

                // Crm is in the same company
                OperatingCompanyId = CompanyId
            };
        }

        /// <summary>
        /// Inject from UI
        /// </summary>
        private async Task InjectFromUiAsync(string editorName)
        {
            IConnectorApplicationView view = this.GetView(editorName);

            // Unlike publishing, injection requires an IEntityContext; other contexts throw before
            // any dialog is shown.
            var context = ContextGetter?.Invoke();
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context), "Context can not be defined.");
            }

            if (!(context is IEntityContext))
            {
                throw new ArgumentNullException(nameof(context), "Context is not an IEntityContext.");
            }

            // A null CanInjectBatches delegate gives null rather than false, so injection goes
            // ahead.
            if (((IEntityContext)context).CanInjectBatches?.Invoke() == false)
            {
                Logger.Info("InjectFromUiAsync - Impossible to integrate batches.");
                return;
            }

            // Display waiting dialog
            view.ShowWaitingDialog("Vérification de la présence de(s) lot(s) à intégrer\nVeuillez patienter...");

            int processedBatches = 0;

            // Count the number of pending batches before proceed

            var waitingBatchesCount = await this.CheckWaitingBatchesAsync();

            // The dialog is closed before the yes/no prompt so that it does not hide the question.
            view.CloseWaitingDialog();

            // Is the number of batches too high to process
            if (waitingBatchesCount <= CloudConnectorCrmApplication.maxBatches ||
                view.ChoiceYesNo($"Vous avez {waitingBatchesCount} lots à intégrer. Cela peut prendre plusieurs minutes, souhaitez-vous les intégrer maintenant ?", CloudConnectorCrmApplication.crmConnectorTitle))
            {
                // Display waiting dialog
                view.ShowWaitingDialog("Intégration de(s) lot(s)\nVeuillez patienter...");

                // Process batches...
                try
                {
                    processedBatches = await this.InjectAsync();
                }
                finally
                {
                    // Close waiting dialog
                    view?.CloseWaitingDialog();
                }
            }

            // Display a report message of all treatments made previously.
            if (processedBatches > 0)
            {
                // Shown only when at least one batch was processed; declining the prompt or having
                // zero batches shows nothing.
                view.ShowMessage($"Des lots ont été traités. Merci de consulter le superviseur des lots importés pour plus de détails.",
                    crmConnectorTitle);
            }
        }

        #region Unused Methods

        /// <summary>
        /// No-op overrides required by the base class; multi-file publishing does nothing for this
        /// connector.
        /// </summary>
        protected override Task PublishMultiDataAsync(string[] fileName, byte[][] datas, string[] contentType)
        {
            return Task.CompletedTask;
        }
        protected override void PublishMultiDataSync(string[] fileName, byte[][] datas, string[] contentType)
        {
        }

        #endregion
    }
}
