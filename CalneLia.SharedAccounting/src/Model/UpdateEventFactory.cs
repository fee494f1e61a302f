/*
 * Turns a JSON object into an update event by reading its ObjectType string and deserializing the
 * whole object into the event class mapped to that name. Five names are mapped, one per event
 * kind.
 */
using Newtonsoft.Json.Linq;
using CalneLia.Core;
using CalneLia.Core.Model.Accounting;
using CalneLia.Exceptions;
using CalneLia.SharedAccounting.Model;
using System;
using System.Collections.Generic;

namespace CalneLia.SharedAccounting.Model
{
    public static class UpdateEventFactory
    {
        /// <summary>
        /// Keys use the default case-sensitive comparer, so ObjectType must match exactly; an
        /// unknown name makes the indexer throw KeyNotFoundException before any deserialization.
        /// </summary>
        private static readonly Dictionary<string, Type> EventTypeMapping = new Dictionary<string, Type>()
        {
            { EntryType, typeof(EntryUpdateEvent)},
            { TradingAccountType, typeof(TradingAccountUpdateEvent)},
            { AccountType, typeof(AccountUpdateEvent)},
            { LetteringType, typeof(LetteringUpdateEvent)},
            { JournalType, typeof(JournalUpdateEvent)},
        };

        private const string EntryType = "Entry";
        private const string TradingAccountType = "TradingAccount";
        private const string AccountType = "Account";
        private const string LetteringType = "Lettering";
        private const string JournalType = "Journal";

        public static IAccountingUpdateEvent CreateUpdateEvent(JObject json)
        {
            string rootObjectName = json.GetValue("ObjectType").Value<string>();
            // The as cast yields null when the mapped type does not implement
            // IAccountingUpdateEvent, which is then reported as a BadFormatException.
            var result = json.ToObject(EventTypeMapping[rootObjectName]) as IAccountingUpdateEvent;

            if (result == null)
            {
                throw new BadFormatException("Impossible de parser en AbstractUpdateEvent");
            }
            return result;
        }
    }
}
