/*
 * Pulls batches from the cloud connector client one at a time and passes each batch's content,
 * with a context resolved by the subclass, to the injector. It then archives the resulting
 * integration report, adds any accounting counters to shared per-company results, and acknowledges
 * the batch to get the next one. While that loop runs, the volatile synchroMode flag makes
 * PublishAsync return early. After the loop, one generated payload is published if
 * PublishAfterInject is true. The resync paths generate every payload for the context and publish
 * them together through subclass hooks. Accounting periods touched during injection have a display
 * flag turned on for the run and reset in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using CalneLia.CloudConnector.Model.Api;
using CalneLia.CloudConnector.Services;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.Log;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Services;
using CalneLia.Kernel.Model.Accounting;

namespace CalneLia.CloudConnector.Applications
{
    /// <summary>
    /// Subclasses supply context resolution and the publishing hooks; this base class owns the
    /// batch loop, reporting and the publish guard.
    /// </summary>
    public abstract class CloudConnectorImportApplication : CloudConnectorApplication
    {
        /// <summary>
        /// True while InjectAsync drains batches, and PublishAsync skips publishing while it is
        /// set. Being volatile, a write is seen by reads on other threads.
        /// </summary>
        protected volatile bool synchroMode;

        protected CloudConnectorImportApplication(Guid companyId, Guid organizationId, Guid applicationId, string applicationName, CloudConnectorAzureClient client, CloudConnectorArchiverClient archiverClient, IPayloadInjector payloadInjector, IPayloadGenerator payloadGenerator)
            : base(companyId, organizationId, applicationId, client)
        {
            this.Injector = payloadInjector;
            this.Generator = payloadGenerator;
            this.ArchiverClient = archiverClient;
            this.ApplicationName = applicationName;
        }

        protected IPayloadInjector Injector { get; }

        protected IPayloadGenerator Generator { get; }

        private CloudConnectorArchiverClient ArchiverClient { get; }

        private string ApplicationName { get; }

        /// <summary>
        /// Dispatches an action name. Here "resync" goes to Resync, which publishes through the
        /// synchronous PublishMultiDataSync hook. Unknown names throw NotSupportedException.
        /// </summary>
        public override async Task ExecuteAction(string actionName)
        {
            switch (actionName)
            {
                case "inject":
                    await this.InjectAsync().ConfigureAwait(false);
                    break;
                case "generate":
                    await this.PublishAsync().ConfigureAwait(false);
                    break;
                case "resync":
                    await this.Resync();
                    break;
                default:
                    throw new NotSupportedException("Action " + actionName + " not supported");
            }
        }
        /// <summary>
        /// Same dispatch as ExecuteAction, except that "resync" goes to ResyncAsync and the
        /// asynchronous multi-publish hook; editorName plays no part in the choice.
        /// </summary>
        public override async Task ExecuteActionAsync(string actionName, string editorName)
        {
            switch (actionName)
            {
                case "inject":
                    await this.InjectAsync().ConfigureAwait(false);
                    break;
                case "generate":
                    await this.PublishAsync().ConfigureAwait(false);
                    break;
                case "resync":
                    await this.ResyncAsync().ConfigureAwait(false);
                    break;
                default:
                    throw new NotSupportedException("Action " + actionName + " not supported");
            }
        }
        /// <summary>
        /// Asks the client how many batches wait on this company/organization/application channel.
        /// Every exception is logged and turned into 0, so a failed call looks the same as an empty
        /// queue to the caller.
        /// </summary>
        public override async Task<int> CheckWaitingBatchesAsync()
        {
            this.Logger.Debug("CheckWaitingBatches", () => new { });
            Model.Channel channel = new Model.Channel()
            {
                ApplicationId = this.ApplicationId,
                OrganizationId = this.OrganizationId,
                OperatingCompanyId = this.CompanyId
            };
            try
            {
                return await this.Client.GetWaitingBatchCount(channel).ConfigureAwait(false);
            }
            catch (Exceptions.CloudConnectorAzureApiException ex)
            {
                this.Logger.Error($"Can not obtain waiting batches count, ex:{ex}", () => new { });
                return 0;
            }
            catch (Exception ex)
            {
                this.Logger.Error($"Can not obtain waiting batches count, ex:{ex}", () => new { });
                return 0;
            }
        }

        /// <summary>
        /// When true, the default, InjectAsync calls PublishAsync once its batch loop ends. That
        /// publish is skipped when a CloudConnectorAzureApiException escapes the loop.
        /// </summary>
        public bool PublishAfterInject { get; set; } = true;
        /// <summary>
        /// Returns how many batches reached the injector, including one whose report halted the
        /// loop. Example: two batches inject normally and a third reports
        /// WaitingForAnotherIntegration, so the result is 3. Throws ArgumentNullException before
        /// setting synchroMode when no context is available.
        /// </summary>
        public async Task<int> InjectAsync()
        {
            int processedCount = 0;
            // Keyed by absolute path, so each period is set up only once per run and is reset in
            // the finally block.
            Dictionary<string, ExerciceComptable> dicoPeriods = new Dictionary<string, ExerciceComptable>();
            this.Logger.Debug("Inject", () => new { });
            IContext context = this.ContextGetter?.Invoke();
            if (context == null)
            {
                throw new ArgumentNullException("context", "Context can not be defined");
            }

            // Set before the first batch is fetched, so a PublishAsync call during injection
            // returns without publishing.
            this.synchroMode = true;
            Model.Channel channel = new Model.Channel()
            {
                ApplicationId = this.ApplicationId,
                OrganizationId = this.OrganizationId,
                OperatingCompanyId = this.CompanyId
            };

            try
            {
                var batch = await this.Client.GetBatch(channel).ConfigureAwait(false);
                // Each pass acknowledges the current batch, and the acknowledgment returns the
                // next batch; a null result ends the loop.
                while (batch != null)
                {
                    var currentBatch = batch;
                    this.Logger.Debug($"Inject Batch {currentBatch.Id} {currentBatch.Status}");
                    FindContextResult contextResult;
                    try
                    {
                        // A NotSupportedException here leaves the loop without acknowledging the
                        // batch, but the post-loop publish still runs.
                        contextResult = this.GetContext(context, currentBatch.Metadata);
                    }
                    catch (NotSupportedException ex)
                    {
                        this.Logger.Error($"Context can not be defined. Exception:{ex}");
                        break;
                    }

                    // Only logged: the batch is still injected with the unresolved result.
                    if (contextResult.Context == null && !contextResult.ContextFound)
                    {
                        this.Logger.Debug("Batch context can not be defined", () => new { currentBatch.Metadata.Type, currentBatch.Metadata.StartDate, currentBatch.Metadata.EndDate });
                    }

                    try
                    {
                        // The check is on the root context, while the period comes from the
                        // batch's resolved context. The first time a period path is seen, its
                        // unrevised-account message handling is switched on.
                        if (context is IAccountingPeriodReference)
                        {
                            var period = (ExerciceComptable)contextResult.Context;
                            if (period != null && !dicoPeriods.TryGetValue(period.GetAbsolutePath(), out ExerciceComptable annu))
                            {
                                dicoPeriods.Add(period.GetAbsolutePath(), period);
                                period.ManageDisplayMsgUnrevisedAccountApi = true;
                                period.IsDisplayedMsgUnrevisedAccountApi = false;
                                period.SetFileTxtDisplayMsgUnrevisedAccountApi();
                            }
                        }
                    }
                    catch (NotSupportedException ex)
                    {
                        this.Logger.Error($"Accounting period can not be defined. Exception:{ex}");
                        break;
                    }

                    // The count goes up as soon as the injector returns, before the report status
                    // is examined.
                    IIntegrationReport report = this.Injector.Inject(contextResult, currentBatch.FileContent, currentBatch.Id);
                    report.BatchId = currentBatch.Id;
                    report.ApplicationName = this.ApplicationName;
                    processedCount++;
                    var unexpectedError = report.UnexpectedError();
                    if (!string.IsNullOrEmpty(unexpectedError))
                    {
                        // Not awaited: the loop continues at once, and the continuation only logs
                        // a faulted post.
                        this.Client.PostUnexpectedError(channel, unexpectedError)
                            .ContinueWith(t => { this.Logger.Error($"Can not publish unexpected error to Azure, {t.Exception}"); }, TaskContinuationOptions.OnlyOnFaulted);
                    }

                    // Leaves the loop without acknowledging this batch or updating its status.
                    if (report.Status == IntegrationStatus.WaitingForAnotherIntegration)
                    {
                        this.Logger.Debug("Batch can not be processed yet", () => new { currentBatch.Id });
                        break;
                    }

                    // A missing company code is filled from the root context, using the accounting
                    // period's CompanyCode first and otherwise the entity code.
                    if (string.IsNullOrEmpty(report.Company))
                    {
                        if (context is IAccountingPeriod accountingPeriod)
                        {
                            report.Company = accountingPeriod.CompanyCode;
                        }
                        else if (context is IEntityContext entityContext)
                        {
                            report.Company = entityContext.EntityCode;
                        }
                    }

                    try
                    {
                        // A failure in archiving or in the counter updates is only logged, so the
                        // batch is still acknowledged below.
                        await this.ArchiverClient.ArchiveReportAsync(report).ConfigureAwait(false);
                        if (report.BusinessReport != null && report.BusinessReport is AccountingBusinessIntegrationReport accountingBusinessIntegrationReport)
                        {
                            AccountingBusinessIntegrationReport reportEntiteMco = accountingBusinessIntegrationReport;
                            // If any of the three sub-reports or their Counters is null, the
                            // Dictionary copy constructor throws ArgumentNullException. That is
                            // caught below, and the counter updates for this batch are skipped.
                            var countersJournal = new Dictionary<string, UpdateCounters>(reportEntiteMco?.JournalReport?.Counters);
                            var countersTradingAccount = new Dictionary<string, UpdateCounters>(reportEntiteMco?.TradingAccountReport?.Counters);
                            var countersPeriod = new Dictionary<string, UpdateCounters>(reportEntiteMco?.PeriodReport?.Counters);
                            if (countersJournal.Any())
                            {
                                foreach (var counter in countersJournal)
                                {
                                    // Journal counters feed EntriesCounter, trading-account
                                    // counters feed TradingAccountsCounter, and period counters
                                    // feed PeriodsCounter, all in the results kept for this
                                    // CompanyId.
                                    RefDicoCloudConnectorResults.GetDicoCloudConnectorResults().GetOneCloudConnectorResults(this.CompanyId).EntriesCounter.AddCounters(counter.Value);
                                }
                            }
                            if (countersTradingAccount.Any())
                            {
                                foreach (var counter in countersTradingAccount)
                                {
                                    RefDicoCloudConnectorResults.GetDicoCloudConnectorResults().GetOneCloudConnectorResults(this.CompanyId).TradingAccountsCounter.AddCounters(counter.Value);
                                }
                            }
                            if (countersPeriod.Any())
                            {
                                foreach (var counter in countersPeriod)
                                {
                                    RefDicoCloudConnectorResults.GetDicoCloudConnectorResults().GetOneCloudConnectorResults(this.CompanyId).PeriodsCounter.AddCounters(counter.Value);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Logger?.Error($"Import log integration not taken good : Application {report?.ApplicationName} - Company {report?.Company} - Batch {report?.BatchId}", ex);
                    }

                    // The acknowledgment returns the next batch. When it returns null, synchroMode
                    // is cleared right away, before the status update below.
                    batch = await this.Client.AcknowledgeBatch(channel, currentBatch).ConfigureAwait(false);
                    if (batch == null)
                    {
                        this.synchroMode = false;
                    }

                    // Started after the acknowledgment and not awaited; a fault is only logged.
                    this.Client.UpdateBatchStatus(channel, currentBatch, report).ContinueWith(t => { this.Logger.Error($"UpdateBatchStatus failed, {t.Exception}"); }, TaskContinuationOptions.OnlyOnFaulted);
                }

                // Must be cleared before PublishAsync is called, otherwise its synchroMode check
                // would return without publishing.
                this.synchroMode = false;
                if (this.PublishAfterInject)
                {
                    await this.PublishAsync().ConfigureAwait(false);
                }
            }
            catch (Exceptions.CloudConnectorAzureApiException ex)
            {
                this.Logger.Error("Inject failed", ex);
            }
            finally
            {
                // Runs even when an exception other than CloudConnectorAzureApiException
                // propagates, so the flag and every period's display settings are always restored.
                this.synchroMode = false;
                foreach (var dico in dicoPeriods)
                {
                    ExerciceComptable period = dico.Value;
                    if (period != null)
                    {
                        period.ManageDisplayMsgUnrevisedAccountApi = false;
                        period.IsDisplayedMsgUnrevisedAccountApi = false;
                        period.FileTxtDisplayMsgUnrevisedAccountApi();
                        period.SetFileTxtDisplayMsgUnrevisedAccountApiToNull();
                    }
                }
            }

            return processedCount;
        }
        /// <summary>
        /// Maps a batch's metadata to the target context. Throwing NotSupportedException stops
        /// InjectAsync's loop.
        /// </summary>
        protected abstract FindContextResult GetContext(IContext context, BatchMetadata batchMetaData);

        /// <summary>
        /// Callers await it, so exceptions raised while generating or publishing reach them.
        /// </summary>
        private async Task MultiPublishOneCompanyEntity(IContext context)
        {
            this.Logger.Debug("PublishAll", () => new { });
            // A null result publishes nothing. The three arrays are projected from the same
            // sequence, so index i in names, contents and content types describes the same
            // payload.
            var payloadInfoToPublish = this.Generator.GenerateAll(context, true);
            if (payloadInfoToPublish != null)
            {
                await this.PublishMultiDataAsync(payloadInfoToPublish.Select(i => i.PayloadInfo.Name).ToArray(), payloadInfoToPublish.Select(i => i.Content).ToArray(), payloadInfoToPublish.Select(i => i.PayloadInfo.ContentType).ToArray()).ConfigureAwait(false);
            }
        }
        /// <summary>
        /// Same steps as MultiPublishOneCompanyEntity, but it finishes publishing on the calling
        /// thread through the synchronous hook.
        /// </summary>
        private void MultiPublishOneCompanyEntitySync(IContext context)
        {
            this.Logger.Debug("PublishAll", () => new { });
            var payloadInfoToPublish = this.Generator.GenerateAll(context, true);
            if (payloadInfoToPublish != null)
            {
                this.PublishMultiDataSync(payloadInfoToPublish.Select(i => i.PayloadInfo.Name).ToArray(), payloadInfoToPublish.Select(i => i.Content).ToArray(), payloadInfoToPublish.Select(i => i.PayloadInfo.ContentType).ToArray());
            }
        }
        /// <summary>
        /// The arrays arrive index-aligned: entry i of each belongs to one payload.
        /// </summary>
        protected abstract Task PublishMultiDataAsync(string[] fileName, byte[][] datas, string[] contentType);
        protected abstract void PublishMultiDataSync(string[] fileName, byte[][] datas, string[] contentType);
        /// <summary>
        /// Returns without publishing while synchroMode is set or when no generator exists, and
        /// throws ArgumentNullException when no context is available. The generator writes into a
        /// memory stream, and its result supplies the payload name and content type.
        /// </summary>
        public virtual async Task PublishAsync()
        {
            if (this.synchroMode)
            {
                this.Logger.Debug("Publish disable while synchroMode is set", () => new { });
                return;
            }
            if (this.Generator == null)
            {
                this.Logger.Error("No generator configured", () => { });
                return;
            }
            var context = this.ContextGetter?.Invoke();

            if (context == null)
            {
                throw new ArgumentNullException("context", "Context can not be defined");
            }

            this.Logger.Debug("Publish", () => new { });
            using (var memoryStream = new System.IO.MemoryStream())
            {
                var result = this.Generator.Generate(context, memoryStream);
                // The stream is flushed unless the generator reports it already did; a null result
                // still flushes, then publishes nothing.
                if (result == null || (result != null && !result.IsMemoryStreamFlushed))
                    memoryStream.Flush();

                if (result != null)
                {
                    // ToArray copies the whole written content regardless of the stream position.
                    var data = memoryStream.ToArray();
                    await this.PublishDataAsync(context, result.PayloadInfo.Name, data, result.PayloadInfo.ContentType).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Returns once the multi-publish has completed.
        /// </summary>
        protected async Task ResyncAsync()
        {
            // Throws ArgumentNullException when there is no context getter or it returns null.
            var context = this.ContextGetter?.Invoke();

            if (context == null)
            {
                throw new ArgumentNullException("context", "Context can not be defined");
            }

            await MultiPublishOneCompanyEntity(context).ConfigureAwait(false);
        }
        /// <summary>
        /// No await occurs inside, so generation and publishing finish before the returned task is
        /// handed back, and exceptions surface through that task.
        /// </summary>
        protected async Task Resync()
        {
            var context = this.ContextGetter?.Invoke();

            if (context == null)
            {
                throw new ArgumentNullException("context", "Context can not be defined");
            }

            MultiPublishOneCompanyEntitySync(context);
        }
        /// <summary>
        /// Unlike the multi-publish hooks, this one also receives the context the payload was
        /// generated from.
        /// </summary>
        protected abstract Task PublishDataAsync(IContext context, string fileName, byte[] data, string contentType);
    }
}
