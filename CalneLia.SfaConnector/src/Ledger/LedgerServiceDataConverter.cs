/*
 * For each group of ledger items that share an entry identifier, builds a JSON update event of the
 * shared accounting and lets UpdateEventFactory turn it into a typed event. The work is
 * synchronous, so the result is returned as a completed task. Neither the period context nor the
 * cancellation token is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.LedgerService.Responses;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.Accounting.Injector;
using CalneLia.SharedAccounting.Model;
using Newtonsoft.Json.Linq;

namespace CalneLia.SfaConnector.Ledger
{
    /// <summary>
    /// Each ledger entry becomes one "Entry" creation event of the shared accounting (the injector's
    /// events), its items the entry lines: account, journal, date, text and amounts.
    /// </summary>
    internal class LedgerServiceDataConverter : ILedgerServiceDataConverter
    {
        public Task<IEnumerable<IAccountingUpdateEvent<IAccountingPayload>>> ProcessAsync(LedgerPeriodContext periodContext, IEnumerable<IGrouping<Guid, LedgerEntryItem>> ledgerEntries, CancellationToken cancellationToken)
        {
            // Events keep the order in which the groups arrive.
            var events = new List<IAccountingUpdateEvent<IAccountingPayload>>();
            foreach (var entry in ledgerEntries)
            {
                // Entry-level values (date, reference and journal code) come from the first item's
                // LedgerEntry, and every line of the event reuses them. First requires a non-empty
                // group.
                var header = entry.First().LedgerEntry;
                // The group key identifies both the event and its entry payload, while each line
                // carries its own item's identifier. The reference serves as key, title and
                // document reference.
                var json = new JObject
                {
                    ["ObjectType"] = "Entry",
                    ["Action"] = "Create",
                    ["Uuid"] = entry.Key,
                    ["Date"] = header.Date,
                    ["Author"] = "Active",
                    ["Payload"] = new JObject
                    {
                        ["Uuid"] = entry.Key,
                        ["Key"] = header.Reference,
                        ["Title"] = header.Reference,
                        ["EntryLines"] = new JArray(entry.Select(item => new JObject
                        {
                            ["Uuid"] = item.Id,
                            ["Date"] = header.Date,
                            ["Debit"] = item.Debit,
                            ["Credit"] = item.Credit,
                            ["Description"] = item.Description,
                            ["OriginalDocumentReference"] = header.Reference,
                            ["FinancialAccountJournalReference"] = header.JournalCode,
                            ["FinancialAccountReference"] = item.LedgerAccountCode
                        }))
                    }
                };
                // This is a direct cast, so any factory result that is not an accounting payload
                // event throws InvalidCastException.
                events.Add((IAccountingUpdateEvent<IAccountingPayload>)UpdateEventFactory.CreateUpdateEvent(json));
            }

            return Task.FromResult<IEnumerable<IAccountingUpdateEvent<IAccountingPayload>>>(events);
        }
    }
}
