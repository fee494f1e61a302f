/*
 * Applies a batch of accounting update events to the accounting period held by the injector
 * context and sums up the outcome as an integration report. Process walks the events in order and
 * turns any event that is not already processable into a processable one through
 * ConvertUpdateEvent. For each such event it runs PreProcess and then, only on success, Process.
 * The period is touched and committed once at the end if at least one event was processed.
 * BuildIntegrationReport then sorts the collected pre-process results by event type into the
 * report's journal, trading account, lettering and account sections.
 */
namespace CalneLia.SharedAccounting.Services
{
    using CalneLia.Core;
    using CalneLia.Core.CloudConnector.Model.IntegrationReport;
    using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
    using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult;
    using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Account;
    using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Entry;
    using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
    using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Lettering;
    using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.TradingAccount;
    using CalneLia.Core.Model.Accounting;
    using CalneLia.Core.Model.Accounting.Injector;
    using CalneLia.Core.Model.Injector;
    using CalneLia.Core.Services.Accounting;
    using CalneLia.Kernel.Core.Common;
    using CalneLia.SharedAccounting.Model;
    using System.Collections.Generic;
    using System.Linq;

    public class SharedAccountingInjector : IAccountingInjector
    {
        /// <summary>
        /// Events that are neither processable nor convertible are skipped and leave no trace in
        /// the report. The commit happens after the loop, so a batch of ten successful events costs
        /// one Touch and one Commit, not ten.
        /// </summary>
        public AccountingBusinessIntegrationReport Process(IAccountingInjectorContext context, List<IAccountingUpdateEvent<IAccountingPayload>> updateEvents)
        {
            IAccountingPeriod period = context.Root;
            List<AbstractEventExecuteResult> results = new List<AbstractEventExecuteResult>();
            // Set once any event passes PreProcess. It stays false for an empty list or when every
            // event fails, and then the period is neither touched nor committed.
            bool requiredCommit = false;

            foreach (IAccountingUpdateEvent<IAccountingPayload> sharedUpdateEvent in updateEvents)
            {
                IProcessableUpdateEvent<IAccountingInjectorContext, IAccountingPeriod> processableUpdateEvent = sharedUpdateEvent as IProcessableUpdateEvent<IAccountingInjectorContext, IAccountingPeriod>;
                if (processableUpdateEvent == null)
                {
                    // ConvertUpdateEvent returns null for event kinds it does not map, and the
                    // next check turns that null into a skip.
                    processableUpdateEvent = this.ConvertUpdateEvent(sharedUpdateEvent);
                }

                if (processableUpdateEvent != null)
                {
                    // PreProcess and Process for one event run together inside a single disposable
                    // scope from MutexHelper.LockExt, tagged by the Method value. The scope ends
                    // only after the result has been recorded.
                    using (MutexHelper.LockExt(() => new
                    {
                        Method = "PreProcessProcess"
                    }))
                    {
                        AbstractEventExecuteResult preExecuteResult = processableUpdateEvent.PreProcess(context);
                        // A failed pre-process still has its result added below, so the report
                        // lists rejected events alongside accepted ones; only the Process call is
                        // skipped.
                        if (preExecuteResult.Success)
                        {
                            processableUpdateEvent.Process(context);
                            requiredCommit = true;
                        }
                        results.Add(preExecuteResult);
                    }
                }
            }

            if (requiredCommit)
            {
                // Touch runs before Commit inside one scope, which carries its own Method tag,
                // separate from the per-event one.
                using (MutexHelper.LockExt(() => new
                {
                    Method = "Commit"
                }))
                {
                    period.Touch();
                    period.Commit();
                }
            }
            // The report is built even when nothing was committed, from the results list in the
            // order the events arrived.
            return BuildIntegrationReport(results, period);
        }

        /// <summary>
        /// Each report section starts empty and is filled through AddDetail calls. PeriodFound is
        /// always set to true, because the period comes directly from the context. A result whose
        /// EventType matches none of the four branches adds nothing to the report.
        /// </summary>
        private AccountingBusinessIntegrationReport BuildIntegrationReport(List<AbstractEventExecuteResult> results, IAccountingPeriod period)
        {
            AccountingBusinessIntegrationReport report = new AccountingBusinessIntegrationReport
            {
                PeriodReport = new PeriodReport
                {
                    EndDate = period.EndDate,
                    StartDate = period.StartDate,
                    PeriodFound = true
                },
                JournalReport = new JournalEntryReport(),
                AccountReport = new AccountReport(),
                TradingAccountReport = new TradingAccountReport(),
                LetteringReport = new LetteringReport()
            };

            foreach (var result in results)
            {
                // Entry results carry their lines as parts. Each part must be an
                // AbstractLineExecuteResult or the cast throws, and the parent result is passed
                // along with every part.
                if (result.EventType == SharedAccountingEventType.Entry)
                {
                    foreach (AbstractBaseElementExecuteResult part in result.Parts)
                    {

                        AbstractLineExecuteResult subResult = (AbstractLineExecuteResult)part;
                        report.JournalReport.AddDetail(result, subResult);
                    }
                }
                else if (result.EventType == SharedAccountingEventType.ThirdPartyAccount)
                {
                    // For third-party events the result itself is the trading-account result; the
                    // cast throws if another result type carries this EventType.
                    AbstractTradingAccountExecuteResult accountResult = (AbstractTradingAccountExecuteResult)result;
                    // The collective account reference from the payload is looked up in the
                    // period. A reference with no matching account gives accountFound false and
                    // accountLettrable false. A match whose IsCollective is true gives both true.
                    IAccountingAccount account = period.FindAccount(accountResult.TradingAccount.SubsidiaryCollectiveAccountReference);
                    bool accountFound = account != null;
                    bool accountLettrable = false;
                    if (accountFound)
                    {
                        accountLettrable = account.IsCollective;
                    }
                    report.TradingAccountReport.AddDetail(accountResult, accountFound, accountLettrable);
                }
                else if (result.EventType == SharedAccountingEventType.Lettering)
                {
                    // Lettering parts are added one at a time without their parent result, unlike
                    // entry parts.
                    foreach (AbstractBaseElementExecuteResult part in result.Parts)
                    {
                        AbstractLetteringExecuteResult subResult = (AbstractLetteringExecuteResult)part;
                        report.LetteringReport.AddDetail(subResult);
                    }
                }
                else if (result.EventType == SharedAccountingEventType.Account)
                {
                    // Account results are added whole, like third-party results but without any
                    // account lookup.
                    AbstractAccountExecuteResult accountResult = (AbstractAccountExecuteResult)result;
                    report.AccountReport.AddDetail(accountResult);
                }

            }

            return report;
        }

        /// <summary>
        /// Tests the event against the entry, third-party, account and journal interfaces in that
        /// order, so the first interface that matches decides the mapping. Each branch copies the
        /// six envelope fields unchanged, and the payload Id becomes the new payload's Uuid.
        /// </summary>
        private IProcessableUpdateEvent<IAccountingInjectorContext, IAccountingPeriod> ConvertUpdateEvent(IAccountingUpdateEvent<IAccountingPayload> updateEvent)
        {
            if (updateEvent is IAccountingEntryUpdateEvent<IAccountingEntryPayload> entryEvent)
            {
                EntryUpdateEvent entryUpdateEvent = new EntryUpdateEvent
                {
                    Action = entryEvent.Action,
                    Author = entryEvent.Author,
                    Origin = entryEvent.Origin,
                    Uuid = entryEvent.Uuid,
                    Date = entryEvent.Date,
                    ObjectType = entryEvent.ObjectType,
                    Payload = new Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting.FinancialAccountJournalEntry
                    {
                        Uuid = entryEvent.Payload.Id
                    },
                };
                // Each source line becomes one EntryLine, in source order. AccountCode fills both
                // the journal account reference and the financial account reference, and every
                // line is marked Active whatever its source.
                entryUpdateEvent.Payload.EntryLines.AddRange(entryEvent.Payload.Lines.Select(line => new Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting.EntryLine
                {
                    Uuid = line.Id,
                    Date = line.Date,
                    Debit = line.Debit,
                    Credit = line.Credit,
                    Comment = line.Comment,
                    Description = line.Description,
                    OriginalDocumentReference = line.Reference,
                    AccountReferenceForJournal = line.AccountCode,
                    FinancialAccountJournalReference = line.JournalCode,
                    FinancialAccountReference = line.AccountCode,
                    Status = Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting.LineStatus.Active,
                    AttachmentReference = line.Attachment
                }));
                return entryUpdateEvent;
            }
            else if (updateEvent is IAccountingThirdPartyAccountUpdateEvent<IAccountingThirdPartyAccountPayload> thirdPartyEvent)
            {
                // The third-party Code fills both ShortName and Key. CollectiveAccountCode becomes
                // the reference that BuildIntegrationReport later looks up, and LastName goes into
                // NameDas. Lettrable is stored as an integer flag: only a value equal to true
                // gives 1, and anything else gives 0.
                return new TradingAccountUpdateEvent
                {
                    Action = thirdPartyEvent.Action,
                    Author = thirdPartyEvent.Author,
                    Origin = thirdPartyEvent.Origin,
                    Uuid = thirdPartyEvent.Uuid,
                    Date = thirdPartyEvent.Date,
                    ObjectType = thirdPartyEvent.ObjectType,
                    Payload = new Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting.TradingAccount
                    {
                        Uuid = thirdPartyEvent.Payload.Id,

                        ShortName = thirdPartyEvent.Payload.Code,
                        Key = thirdPartyEvent.Payload.Code,
                        Name = thirdPartyEvent.Payload.Name,

                        SubsidiaryCollectiveAccountReference = thirdPartyEvent.Payload.CollectiveAccountCode,
                        NameDas = thirdPartyEvent.Payload.LastName,
                        FirstName = thirdPartyEvent.Payload.FirstName,

                        Email = thirdPartyEvent.Payload.Email,
                        AdressLine1 = thirdPartyEvent.Payload.AdressLine1,
                        AdressLine2 = thirdPartyEvent.Payload.AdressLine2,
                        AdressLine3 = thirdPartyEvent.Payload.AdressLine3,
                        ZipCode = thirdPartyEvent.Payload.ZipCode,
                        City = thirdPartyEvent.Payload.City,
                        Country = thirdPartyEvent.Payload.Country,
                        CodeInsee = thirdPartyEvent.Payload.InseeCode,
                        Siren = thirdPartyEvent.Payload.Siren,
                        Siret = thirdPartyEvent.Payload.Siret,

                        LettrableAccount = thirdPartyEvent.Payload.Lettrable == true ? 1 : 0,
                    },
                };
            }

            else if (updateEvent is IAccountingAccountUpdateEvent<IAccountingAccountPayload> accountEvent)
            {
                // Account payloads keep only Id, Code and Name, with Code again used for both
                // ShortName and Key.
                return new AccountUpdateEvent
                {
                    Action = accountEvent.Action,
                    Author = accountEvent.Author,
                    Origin = accountEvent.Origin,
                    Uuid = accountEvent.Uuid,
                    Date = accountEvent.Date,
                    ObjectType = accountEvent.ObjectType,
                    Payload = new Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting.Account
                    {
                        Uuid = accountEvent.Payload.Id,
                        ShortName = accountEvent.Payload.Code,
                        Key = accountEvent.Payload.Code,
                        Name = accountEvent.Payload.Name,
                    },
                };
            }
            else if (updateEvent is IAccountingJournalUpdateEvent<IAccountingJournalPayload> journalEvent)
            {
                // Journal payloads copy Id, Code, Name and Type, and no other fields.
                return new JournalUpdateEvent
                {
                    Action = journalEvent.Action,
                    Author = journalEvent.Author,
                    Origin = journalEvent.Origin,
                    Uuid = journalEvent.Uuid,
                    Date = journalEvent.Date,
                    ObjectType = journalEvent.ObjectType,
                    Payload = new Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting.AccountingJournal
                    {
                        Uuid = journalEvent.Payload.Id,
                        Code = journalEvent.Payload.Code,
                        Name = journalEvent.Payload.Name,
                        Type = journalEvent.Payload.Type
                    },
                };
            }
            // Any other event kind yields null, which Process treats as an event to skip.
            return null;
        }
    }
}
