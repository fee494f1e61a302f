/*
 * Pulls accounting data from a remote ledger service into a local accounting period.
 * GetSyncContextForActiveAsync looks up the business's matching active product instance through
 * the organisation client and wraps its tenant id in a LedgerSyncContext; the tenant id is null
 * when none is found. SyncAccountingFromActiveAsync first creates missing local periods from the
 * remote financial years and stores the matching year on the context. It then fetches
 * sales-invoice ledger entry items per normal posting period, converts them to events and injects
 * them. Finally it adds the resulting counters to a per-business result and archives the report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.LedgerService.Responses;
using CalneLia.BusinessCloud.Organisation;
using CalneLia.BusinessCloud.Organisation.Enums;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.Log;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.Accounting.Injector;
using CalneLia.Core.Services;
using CalneLia.Core.Services.Accounting;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.BusinessCloud.LedgerService;
using CalneLia.BusinessCloud.Erm;

namespace CalneLia.SfaConnector.Ledger
{
    /// <summary>
    /// Keeps no mutable state of its own; all per-run state lives in the LedgerSyncContext handed
    /// from one step to the next.
    /// </summary>
    internal class LedgerService : ILedgerService
    {
        private readonly ILogger _logger;
        private readonly ILedgerServiceClient _ledgerServiceClient;
        private readonly CalneLia.BusinessCloud.Erm.IErmClient _ermClient;
        private readonly CalneLia.BusinessCloud.Organisation.IOrganisationClient _organisationClient;
        private readonly IAccountingInjector _accountingInjector;
        private readonly ILedgerServiceDataConverter _dataConverter;
        private readonly IIntegrationReportAchiver _reportArchiver;

        /// <summary>
        /// Every dependency is required, so a missing one fails here with ArgumentNullException
        /// rather than partway through a sync.
        /// </summary>
        public LedgerService(
            ILedgerServiceClient ledgerServiceClient,
            CalneLia.BusinessCloud.Erm.IErmClient ermClient,
            CalneLia.BusinessCloud.Organisation.IOrganisationClient organisationClient,
            IAccountingInjector accountingInjector,
            ILedgerServiceDataConverter dataConverter,
            IIntegrationReportAchiver reportArchiver,
            ILogger<SageBusinessCloud> logger)
        {
            _ledgerServiceClient = ledgerServiceClient ?? throw new ArgumentNullException(nameof(ledgerServiceClient));
            _ermClient = ermClient ?? throw new ArgumentNullException(nameof(ermClient));
            _organisationClient = organisationClient ?? throw new ArgumentNullException(nameof(organisationClient));
            _accountingInjector = accountingInjector ?? throw new ArgumentNullException(nameof(accountingInjector));
            _dataConverter = dataConverter ?? throw new ArgumentNullException(nameof(dataConverter));
            _reportArchiver = reportArchiver ?? throw new ArgumentNullException(nameof(reportArchiver));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public async Task<ILedgerSyncContext> GetSyncContextForActiveAsync(Guid businessId, CancellationToken cancellationToken)
        {
            // An empty business id skips the remote lookup and yields a context whose tenant id is
            // null.
            if (businessId == Guid.Empty)
            {
                _logger.Debug("Sync not enabled because businessId is missing");
                return new LedgerSyncContext(businessId, null);
            }

            // The helper returns null both when no instance matches and when the lookup throws, so
            // both cases end in the same null-tenant context.
            var tenantId = await GetActiveTenantIdAsync(businessId, cancellationToken).ConfigureAwait(false);
            if (!tenantId.HasValue)
            {
                _logger.Debug("Sync not enabled because there is no active product instance for Active product");
                return new LedgerSyncContext(businessId, null);
            }

            return new LedgerSyncContext(businessId, tenantId);
        }

        public async Task SyncAccountingFromActiveAsync(ILedgerSyncContext syncContext, IAccountingPeriod accountingPeriod, CancellationToken cancellationToken)
        {
            // A null or disabled context ends the call quietly, so the result of
            // GetSyncContextForActiveAsync can be passed straight in.
            if (syncContext == null || !syncContext.Enabled)
            {
                _logger.Debug("Sync canceled because not enabled");
                return;
            }

            _logger.Debug($"Syncing accounting from Active {syncContext.BusinessId} {syncContext.TenantId}");
            
            try
            {
                // The using block disposes the context once both steps finish, whether they
                // complete or throw.
                using (var context = syncContext as LedgerSyncContext)
                {                    
                    // Order matters: SyncPeriodsAsync stores the financial year id through
                    // SetFinancialYearContext, and SyncSalesEntryItemsAsync reads it back as
                    // context.FinancialYearId.
                    await SyncPeriodsAsync(context, accountingPeriod, cancellationToken).ConfigureAwait(false);
                    await SyncSalesEntryItemsAsync(context, accountingPeriod, cancellationToken).ConfigureAwait(false);
                }

                _logger.Debug("Sync accounting from Active complete");
            }
            catch (Exception ex)
            {
                // Exceptions from either step are logged here and not rethrown, so the returned
                // task completes normally even when the sync fails.
                _logger.Error($"Sync accounting from Active failed", ex);
            }
        }

        private async Task<Guid?> GetActiveTenantIdAsync(Guid businessId, CancellationToken cancellationToken)
        {
            if (businessId == Guid.Empty)
            {
                return null;
            }

            try
            {
                // Only the first page, up to 500 instances, is requested; instances beyond it are
                // never examined.
                var instances = await this._organisationClient
                    .GetBusinessProductInstancesByBusinessIdAsync(businessId, cancellationToken, page: 1, pageSize: 500)
                    .ConfigureAwait(false);

                // Takes the first instance whose product code, Active status and at least one
                // license type all match the literals; the null-conditional chain yields null when
                // the response or its item list is null.
                var activeInstance = instances?.Items?.FirstOrDefault(sa =>
                    sa.ProductCode == "eureka" &&
                    sa.Status == ProductInstanceStatus.Active &&
                    sa.ProductLicenses.Any(pl => pl.ProductLicenseType == "sage_active_starter_client_edition"));

                return activeInstance?.TenantId;
            }
            catch (Exception ex)
            {
                // Lookup failures are logged and turned into a null tenant id instead of being
                // propagated.
                _logger.Error($"Error occured while retrieving Sage Active tenant id for businessId {businessId}", ex);
                return null;
            }
        }
        
        private async Task SyncPeriodsAsync(LedgerSyncContext context, IAccountingPeriod accountingPeriod, CancellationToken cancellationToken)
        {
            var accounting = accountingPeriod.GetAccounting();
            // Requests the financial years whose start is on or after the period's start, sent as
            // a yyyy-MM-dd filter value and ordered by StartDate, so earlier years are never
            // synced.
            var financialyears = await _ledgerServiceClient.GetAllFinancialYearsAsync(context.TenantId, cancellationToken, "StartDate ge " + accountingPeriod.StartDate.ToString("yyyy-MM-dd"), "StartDate").ConfigureAwait(false);
            foreach (var financialYear in financialyears)
            {
                // A local period with the same start and end is left untouched, so repeating the
                // sync does not create it twice.
                if (accounting.PeriodExists(financialYear.StartDate.DateTime, financialYear.EndDate.DateTime))
                {
                    _logger.Debug($"Accounting period exists {financialYear.StartDate.DateTime} - {financialYear.EndDate.DateTime}");
                    continue;
                }

                _logger.Debug($"Creating accounting period {financialYear.StartDate.DateTime} - {financialYear.EndDate.DateTime}...");
                // A null result from CreatePeriod aborts the whole sync with an exception, which
                // SyncAccountingFromActiveAsync catches and logs.
                var currentPeriod = accounting.CreatePeriod(financialYear.StartDate.DateTime, financialYear.EndDate.DateTime, financialYear.Id);
                if (currentPeriod == null)
                {
                    _logger.Error($"Creating accounting period failed {financialYear.StartDate.DateTime} - {financialYear.EndDate.DateTime} - {financialYear.Id}");
                    throw new InvalidOperationException($"Could not create accounting period: {financialYear.StartDate.DateTime} - {financialYear.EndDate.DateTime} - {financialYear.Id}");
                }
                // Links the local period to the remote year by its id.
                currentPeriod.PeriodUuid = financialYear.Id;                    
            }

            // The requested period must equal one fetched year on both start and end; without an
            // exact match the sync throws before any entry items are read.
            var accountingPeriodFinancialYear = financialyears.FirstOrDefault(y => y.StartDate.DateTime == accountingPeriod.StartDate && y.EndDate.DateTime == accountingPeriod.EndDate);
            if (accountingPeriodFinancialYear == null)
            {
                _logger.Error($"Could not find corresponding financial year {accountingPeriod.StartDate} - {accountingPeriod.EndDate}");
                throw new InvalidOperationException($"Could not find corresponding financial year: {accountingPeriod.StartDate} - {accountingPeriod.EndDate}");
            }

            context.SetFinancialYearContext(accountingPeriodFinancialYear.Id);
        }

        private async Task SyncSalesEntryItemsAsync(LedgerSyncContext context, IAccountingPeriod accountingPeriod, CancellationToken cancellationToken)
        {
            // The period context returned by TryAdd is what the data converter receives.
            var periodContext = context.TryAdd(accountingPeriod);
            // The year is fetched again by id because its Periods list drives which entry items
            // are requested.
            var financialYear = await _ledgerServiceClient.GetFinancialYearByIdAsync(context.TenantId, context.FinancialYearId, cancellationToken).ConfigureAwait(false);

            // Collects items from each period of type Normal, skipping other posting types and
            // null responses. The query keeps only the SalesInvoice transaction category, orders
            // by ledger entry date and asks for RelatedObjects.
            async Task<IEnumerable<LedgerEntryItem>> GetAllLedgerEntryItemsAsync()
            {
                var allEntryItems = new List<LedgerEntryItem>();
                foreach (var period in financialYear.Periods)
                {
                    if (period.PeriodPostingType == BusinessCloud.LedgerService.Models.PeriodsPeriodPostingType.Normal)
                    {
                        var entryItems = await _ledgerServiceClient.GetAllLedgerEntryItemsAsync(context.TenantId, new Guid("C7E35751-AF65-6793-9EA0-7052F30F0A6E"), cancellationToken, context.FinancialYearId, period.Id, "Transaction.Category eq SalesInvoice", "LedgerEntry.Date", "RelatedObjects").ConfigureAwait(false);
                        if (entryItems != null)
                        {
                            allEntryItems.AddRange(entryItems);
                        }
                    }
                }
                return allEntryItems;
            }

            // Grouping by the parent ledger entry id hands the converter each entry together with
            // all its item lines.
            var ledgerEntries = (await GetAllLedgerEntryItemsAsync().ConfigureAwait(false)).GroupBy(x => x.LedgerEntry.Id);

            var eventList = await _dataConverter.ProcessAsync(periodContext, ledgerEntries, cancellationToken);
            // When the converter produces no events, nothing is injected, counted or archived.
            if (eventList.Any())
            {
                // The injector context uses the synced period as its root.
                var injectorContext = new LedgerInjectorContext(accountingPeriod);
                var report = _accountingInjector.Process(injectorContext, eventList.ToList());

                // Counters are recorded before archiving, so they are already added if archiving
                // then throws.
                AddInjectorCounters(context, report);

                // Each archived report gets a fresh BatchId, so repeated runs for the same company
                // produce distinct batches.
                var archive = new PayloadInjectorReport(_logger)
                {
                    ApplicationName = "Active",
                    Company = accountingPeriod.CompanyCode,
                    BatchId = Guid.NewGuid(),
                    BusinessReport = report
                };

                await _reportArchiver.ArchiveReportAsync(archive, cancellationToken).ConfigureAwait(false);

            }
        }


        /// <summary>
        /// Minimal injector context: both creation flags keep their default false because nothing
        /// here sets them, while ThirdPartyAccountLinkedToCollectiveAccount is fixed to true.
        /// </summary>
        private class LedgerInjectorContext : IAccountingInjectorContext
        {
            private readonly IAccountingPeriod period;

            public LedgerInjectorContext(IAccountingPeriod period)
            {
                this.period = period;
            }
            public bool WithAccountCreation { get; set; }
            public bool WithJournalCreation { get; set; }
            public bool ThirdPartyAccountLinkedToCollectiveAccount { get; } = true;
            public IAccountingPeriod Root => period;
        }

        /// <summary>
        /// Adds the report's counters to the shared result for the business, obtained from
        /// RefDicoCloudConnectorResults. Account counters are added in one call, while journal,
        /// trading-account and period counters are keyed by period and each value is summed into
        /// its matching result counter. A null report adds nothing.
        /// </summary>
        private void AddInjectorCounters(LedgerSyncContext context, AccountingBusinessIntegrationReport report)
        {
            if (report != null)
            {
                // The report's counter maps are copied into new dictionaries before being
                // iterated.
                var countersByPeriod = new Dictionary<string, UpdateCounters>(report?.JournalReport?.Counters);
                var accountCounters = report?.AccountReport?.Counters;
                var tradingAccountCountersByPeriod = new Dictionary<string, UpdateCounters>(report?.TradingAccountReport?.Counters);
                var periodCountersByPeriod = new Dictionary<string, UpdateCounters>(report?.PeriodReport?.Counters);
                var syncResult = RefDicoCloudConnectorResults.GetDicoCloudConnectorResults().GetOneCloudConnectorResults(context.BusinessId);

                syncResult.AccountsCounter.AddCounters(accountCounters);
                if (countersByPeriod.Any())
                {
                    foreach (var item in countersByPeriod)
                        syncResult.EntriesCounter.AddCounters(item.Value);
                }

                if (tradingAccountCountersByPeriod.Any())
                {
                    foreach (var item in tradingAccountCountersByPeriod)
                        syncResult.TradingAccountsCounter.AddCounters(item.Value);
                }

                if (periodCountersByPeriod.Any())
                {
                    foreach (var item in periodCountersByPeriod)
                        syncResult.PeriodsCounter.AddCounters(item.Value);
                }
            }
        }
    }
}
