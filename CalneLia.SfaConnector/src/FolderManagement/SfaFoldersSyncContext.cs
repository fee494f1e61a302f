/*
 * Keeps a per-client snapshot of ids and hashes from the client response so later calls can tell
 * whether a client changed since it was last synced. AddOrUpdate records a snapshot stamped with
 * the current UTC time. NeedUpdate compares a client's update time against that stamp, and TryGet
 * returns the stored snapshot.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using CalneLia.BusinessCloud.Erm.Models;
using CalneLia.BusinessCloud.Erm.Responses;

namespace CalneLia.SfaConnector.FolderManagement
{
    internal class SfaFoldersSyncContext : ISfaFoldersSyncContext
    {
        /// <summary>
        /// Static, so every instance of this class in the process reads and writes the same
        /// entries, keyed by client id; the concurrent dictionary lets callers on different threads
        /// use it without extra locking.
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, SfaFolderSyncContext> context =
            new ConcurrentDictionary<Guid, SfaFolderSyncContext>();

        /// <summary>
        /// Returns false, with syncContext left null, when no snapshot was ever recorded for this
        /// client id.
        /// </summary>
        public bool TryGet(Guid clientId, out SfaFolderSyncContext syncContext)
        {
            return context.TryGetValue(clientId, out syncContext);
        }

        /// <summary>
        /// Builds a complete new snapshot from the response. Any entry already stored for the
        /// client is discarded rather than merged.
        /// </summary>
        public void AddOrUpdate(GetClientByIdResponse client)
        {
            if (client == null)
            {
                throw new ArgumentNullException(nameof(client), "Client cannot be null");
            }

            // When several registration numbers carry the same type id, only the first is kept. A
            // null list yields null, so both the id and the hash stay null.
            var siretRegistrationNumber = client.AdditionalRegistrationNumbers?
                .FirstOrDefault(x => x.RegistrationNumberType.Id.ToString() ==
                                     "02fdb001-877f-f964-c069-506b8de8bf2e");

            var rcsRegistrationNumber = client.AdditionalRegistrationNumbers?
                .FirstOrDefault(x => x.RegistrationNumberType.Id.ToString() ==
                                     "93617929-f335-30ae-5cf1-4fa9d7113800");

            // Each id and hash pair comes from the same element. A missing element or collection
            // leaves both null. LastSyncTime is the time of this call, not a timestamp taken from
            // the client.
            var syncContext = new SfaFolderSyncContext
            {
                ClientId = client.Id,
                ClientHash = client.ToClientModel().ComputeHash(),
                AddressId = client.MainAddress?.Id,
                AddressHash = client.MainAddress?.ComputeHash(),
                EmailId = client.MainEmailAddress?.Id,
                EmailHash = client.MainEmailAddress?.ComputeHash(),
                PhoneNumberId = client.MainPhoneNumber?.Id,
                PhoneNumberHash = client.MainPhoneNumber?.ComputeHash(),
                CellPhoneNumberId = client.OtherPhoneNumberses?.FirstOrDefault(p =>
                    p.PhoneNumberType.Id == "7b54beb0-a25a-4ac8-189f-081be47f9914")?.Id,
                CellPhoneNumberHash = client.OtherPhoneNumberses?.FirstOrDefault(p =>
                        p.PhoneNumberType.Id == "7b54beb0-a25a-4ac8-189f-081be47f9914")
                    ?.ComputeHash(),
                WorkPhoneNumberId = client.OtherPhoneNumberses?.FirstOrDefault(p =>
                    p.PhoneNumberType.Id == "218dddb0-8aea-3feb-17cc-1363bf7de8a0")?.Id,
                WorkPhoneNumberHash = client.OtherPhoneNumberses?.FirstOrDefault(p =>
                        p.PhoneNumberType.Id == "218dddb0-8aea-3feb-17cc-1363bf7de8a0")
                    ?.ComputeHash(),
                SiretRegistrationNumberId = siretRegistrationNumber?.Id,
                SiretRegistrationNumberHash = siretRegistrationNumber?.ComputeHash(),
                RcsRegistrationNumberId = rcsRegistrationNumber?.Id,
                RcsRegistrationNumberHash = rcsRegistrationNumber?.ComputeHash(),
                SubTypeId = client.SubType?.Id,
                TradingAddressId = client.OtherAddresses?.FirstOrDefault(x =>
                        x.AddressTypes.Any(y => y.Id == "bf1e8b5c-c3a0-a926-87cc-bfbf31a25912"))
                    ?.Id,
                TradingAddressHash = client.OtherAddresses?.FirstOrDefault(x =>
                        x.AddressTypes.Any(y => y.Id == "bf1e8b5c-c3a0-a926-87cc-bfbf31a25912"))
                    ?.ComputeHash(),
                BillingAddressId = client.OtherAddresses?.FirstOrDefault(x =>
                        x.AddressTypes.Any(y => y.Id == "dc214429-c215-40b2-d3fe-3056174478ab"))
                    ?.Id,
                BillingAddressHash = client.OtherAddresses?.FirstOrDefault(x =>
                        x.AddressTypes.Any(y => y.Id == "dc214429-c215-40b2-d3fe-3056174478ab"))
                    ?.ComputeHash(),
                RegisteredOfficeAddressId = client.OtherAddresses?.FirstOrDefault(x =>
                        x.AddressTypes.Any(y => y.Id == "a5f5bc4c-df8b-20a2-902f-2d3c2dbef897"))
                    ?.Id,
                RegisteredOfficeAddressHash = client.OtherAddresses?.FirstOrDefault(x =>
                        x.AddressTypes.Any(y => y.Id == "a5f5bc4c-df8b-20a2-902f-2d3c2dbef897"))
                    ?.ComputeHash(),
                IndustryCode = client.IndustryCodes?.FirstOrDefault()?.IndustryCode,
                LastSyncTime = DateTime.UtcNow
            };

            // The update delegate ignores the old value, so the latest call always wins.
            context.AddOrUpdate(client.Id, syncContext, (key, oldValue) => syncContext);
        }

        /// <summary>
        /// Tells whether the client must be synced again; unknown clients and missing timestamps
        /// both count as needing an update.
        /// </summary>
        public bool NeedUpdate(Guid clientId, DateTimeOffset? updatedAt)
        {
            if (context.TryGetValue(clientId, out var syncContext))
            {
                if (syncContext.LastSyncTime.HasValue && updatedAt.HasValue)
                {
                    // LastSyncTime comes from DateTime.UtcNow and converts to a zero-offset
                    // DateTimeOffset for this comparison. For example, a sync at 10:00 UTC with
                    // updatedAt of 09:59 UTC or exactly 10:00 UTC returns false, while 10:01 UTC
                    // returns true.
                    return updatedAt.Value > syncContext.LastSyncTime.Value;
                }
            }

            // Reached when there is no entry or either time is null, so the caller syncs rather
            // than risk skipping a change.
            return true;
        }
    }
}
