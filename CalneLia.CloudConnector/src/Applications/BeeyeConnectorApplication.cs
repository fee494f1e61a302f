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
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;

namespace CalneLia.CloudConnector.Applications
{
    /// <summary>
    /// Time-tracking connector: publishes invoicing data, looping over several entities, and
    /// injects pending time batches.
    /// </summary>
    public class BeeyeConnectorApplication : CloudConnectorImportApplication
    {
        // Above this number of pending batches, the user is asked before injecting.
        private const int maxBatches = 5;

        /// <summary>
        /// The text to display for the UI message box
        /// </summary>
        private const string beeyeConnectorTitle = "Connecteur Beeye";

        public BeeyeConnectorApplication(Guid companyId, Guid organizationId, Guid applicationId, string applicationName, CloudConnectorAzureClient client, CloudConnectorArchiverClient archiverClient, IPayloadGenerator payloadGenerator, IPayloadInjector payloadInjector)
            : base(companyId, organizationId, applicationId, applicationName, client, archiverClient, payloadInjector, payloadGenerator)
        {

        }

        /// <summary>
        /// Every batch is accepted under the "Invoicing" identifier, whatever its metadata says.
        /// </summary>
        protected override FindContextResult GetContext(IContext context, BatchMetadata batchMetaData)
        {
            return new FindContextResult
            {
                ContextFound = true,
                Context = context,
                ContextIdentifier = "Invoicing"
            };
        }

        public override async Task ExecuteActionAsync(string actionName, string editorName)
        {
            switch (actionName)
            {
                case "publishFromUi":
                    await this.PublishFromUiAsync(editorName);
                    break;
                case "injectFromUi":
                    await this.InjectFromUiAsync(editorName);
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
            IConnectorApplicationView view = this.GetView(editorName);

            // Display waiting dialog
            view.ShowWaitingDialog("Publication des données vers Beeye\nVeuillez patienter...");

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

        public override async Task PublishAsync()
        {
            // synchroMode is set as true while running the synchro
            // We shall ignore any publication in this mode as here is the only way to publish.
            if (synchroMode)
            {
                Logger.Debug("Publish disable while synchroMode is set", () => new
                {
                    this.ApplicationId
                });
                return;
            }

            if (Generator == null)
            {
                Logger.Error("No generator configured", () => { });
                return;
            }

            var context = ContextGetter?.Invoke();
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context), "Context can not be defined");
            }

            // The entity loop runs only for an "Invoicing" context that is an InvoicingEntity;
            // every other context is published once.
            if (context.ContextName == "Invoicing")
            {
                if (context is InvoicingEntity invoicingContext)
                {
                    bool isListFilled = false;
                    InvoicingEntity contextToUse = invoicingContext;
                    // The context is mutated in place; the first pass publishes with VALID.
                    contextToUse.InvoicingEntityEnum = InvoicingEntityEnum.VALID;
                    while (!isListFilled)
                    {
                        // PublishOneCompanyEntity is async void and is not awaited. Later passes
                        // change the shared context while earlier publishes may still be running,
                        // and their exceptions do not reach this caller.
                        this.PublishOneCompanyEntity(context);
                        if (contextToUse.InvoicingEntityEnum == InvoicingEntityEnum.VALID)
                        {
                            // After the VALID pass, this switches to LCP_ORGANIZATION. The index
                            // is set to -1 so that the increment below lands on entry 0.
                            contextToUse.InvoicingEntityEnum = InvoicingEntityEnum.LCP_ORGANIZATION;
                            contextToUse.IndiceInLstEntities = -1;
                        }
                        // Example: with 3 entities the index goes 0, 1, 2, then 3 equals Count and
                        // ends the loop, giving one VALID pass plus 3 entity passes. With an empty
                        // list, no entity passes run.
                        if (contextToUse.IsListEntitiesFilled())
                        {
                            contextToUse.IndiceInLstEntities = contextToUse.IndiceInLstEntities + 1;
                            if (contextToUse.IndiceInLstEntities == contextToUse.ListEntities.Count())
                            {
                                isListFilled = true;
                            }
                        }
                        else
                        {
                            isListFilled = true;
                        }
                    }
                    // The state is reset so that the next publish starts again from VALID.
                    contextToUse.InvoicingEntityEnum = InvoicingEntityEnum.VALID;
                }
                else
                {
                    this.PublishOneCompanyEntity(context);
                }
            }
            else
            {
                this.PublishOneCompanyEntity(context);
            }
        }

        /// <summary>
        /// For Publication Beeye, we proceed to Async publication step by step (LCP_Organization then Valid)
        /// </summary>
        private async void PublishOneCompanyEntity(IContext context)
        {
            try
            {
                Logger.Debug("Publish", () => new
                {
                    this.ApplicationId
                });

                using (var memoryStream = new MemoryStream())
                {
                    IPayLoadInfoValue result = Generator.Generate(context, memoryStream);
                    // Flushes unless the generator reports that it has already flushed the stream.
                    if (result == null || (result != null && !result.IsMemoryStreamFlushed ))
                    {
                        //flush is needed for CsvHelper which might not flush the memory stream
                        memoryStream.Flush();
                    }

                    if (result != null)
                    {
                        byte[] data = memoryStream.ToArray();

                        await this.PublishDataAsync(context, result.PayloadInfo.Name, data, result.PayloadInfo.ContentType)
                            .ConfigureAwait(false);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Publish failed", ex);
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
        protected override async Task PublishDataAsync(IContext context, string fileName, byte[] data, string contentType)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context), "Context can not be defined");
            }

            if (!(context is InvoicingEntity))
            {
                Channel channel = this.GetChannelDefault();
                this.PublishDataBeeye(channel, fileName, data, contentType);
            }
            else
            {
                // The channel's company is the entity's GE id. Entities with no GE id are skipped
                // without a log entry.
                InvoicingEntity invoicingContext = ((InvoicingEntity)context).GetEntityToPublish();
                if (invoicingContext.EntityIdConnectorGE != null)
                {
                    Channel channel = new Channel
                    {
                        // Cloud Connector URL for Beeye
                        ApplicationId = ApplicationId,

                        // Cloud Connector Sage
                        OrganizationId = OrganizationId,

                        // Source are the company plan, target is the company GE
                        OperatingCompanyId = invoicingContext.EntityIdConnectorGE.Value
                    };
                    this.PublishDataBeeye(channel, fileName, data, contentType);
                }
            }
        }

        /// <summary>
        /// Publish a data for the Beeye Connector
        /// </summary>
        /// <param name="channel">The channel of publication</param>
        /// <param name="fileName">The name of the file to publish</param>
        /// <param name="data">The content of the file</param>
        /// <param name="contentType">The type of content. Ex : /application/json</param>
        private void PublishDataBeeye(Channel channel, string fileName, byte[] data, string contentType)
        {
            Logger.Debug($"Publish invoicing {channel}", () =>
            {
            });

            // Hub API errors are only logged, so one entity failing does not stop the others.
            try
            {
                Client.PublishInvoicing(fileName, channel, data, contentType);
            }
            catch (CloudConnectorAzureApiException ex)
            {
                Logger.Error("Publish invoicing failed", ex);
            }
        }
        private Channel GetChannelDefault()
        {
            return new Channel
            {
                // Beeye source application is the same as the target one
                ApplicationId = ApplicationId,

                // Invoicing is in the same organization
                OrganizationId = OrganizationId,

                // Invoicing is in the same company
                OperatingCompanyId = CompanyId
            };
        }

        /// <summary>
        /// Inject from UI
        /// </summary>
        private async Task InjectFromUiAsync(string editorName)
        {
            IConnectorApplicationView view = this.GetView(editorName);

            // Display waiting dialog
            view.ShowWaitingDialog("Vérification de la présence de(s) ligne(s) de temps à intégrer\nVeuillez patienter...");

            int processedBatches = 0;

            // Count the number of pending batches before proceed

            var waitingBatchesCount = await this.CheckWaitingBatchesAsync();

            // Closed before the prompt so that the dialog does not hide the question.
            view.CloseWaitingDialog();

            // Is the number of batches too high to process
            if (waitingBatchesCount <= maxBatches ||
                view.ChoiceYesNo($"Vous avez {waitingBatchesCount} lots à intégrer. Cela peut prendre plusieurs minutes, souhaitez-vous les intégrer maintenant ?", beeyeConnectorTitle))
            {
                // Display waiting dialog
                view.ShowWaitingDialog("Intégration de(s) ligne(s) de temps\nVeuillez patienter...");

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
                view.ShowMessage($"Des lignes de temps ont été traitées. Merci de consulter le superviseur des lots importés pour plus de détails.",
                    beeyeConnectorTitle);
            }
        }

        #region Unused Methods

        /// <summary>
        /// No-op overrides; multi-file publishing does nothing for this connector.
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
