/*
 * Wraps the library's persistent refresh token storage, passes each save and clear straight
 * through, and then raises an event so listeners learn that a token was written or removed.
 */
using System;
using CalneLia.Core.CloudId;
using Sage.CloudID.OAuthClient.Interfaces;
using Sage.CloudID.OAuthClient.Storage;

namespace CalneLia.SolviVan.Storage
{
    /// <summary>The persistent refresh token storage, telling when a token is written or removed.</summary>
    public sealed class PersistentOAuthRefreshTokenStorageWrapper : IOAuthRefreshTokenStorage
    {
        private readonly PersistentOAuthRefreshTokenStorage storage;

        public PersistentOAuthRefreshTokenStorageWrapper(string storageLocation)
        {
            storage = new PersistentOAuthRefreshTokenStorage(storageLocation);
        }

        public event EventHandler<TokenChangedEventArgs> TokenChanged;

        public event EventHandler<EventArgs> TokenRemoved;

        public void Save(string clientId, string scope, string audience, string storagePartition, string refreshToken)
        {
            storage.Save(clientId, scope, audience, storagePartition, refreshToken);
            // Raised only after the inner save returns, so a save that throws raises no event;
            // handlers run synchronously on the caller's thread.
            TokenChanged?.Invoke(this, new TokenChangedEventArgs());
        }

        public void Clear(string clientId, string scope, string audience, string storagePartition)
        {
            storage.Clear(clientId, scope, audience, storagePartition);
            // Likewise raised only once the inner clear has returned.
            TokenRemoved?.Invoke(this, EventArgs.Empty);
        }
    }
}
