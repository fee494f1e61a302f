// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Sage.CloudID.OAuthClient.Interfaces;

namespace Sage.CloudID.OAuthClient.Storage
{
    /// <summary>
    /// Refresh tokens kept as files in the storage folder (the local application data folder when
    /// none is given), one file per (client, scope, audience, partition).
    /// </summary>
    public class PersistentOAuthRefreshTokenStorage : IOAuthRefreshTokenStorage
    {
        private readonly string storageLocation;

        public PersistentOAuthRefreshTokenStorage(string storageLocation)
        {
            this.storageLocation = storageLocation ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CloudID");
        }

        public void Save(string clientId, string scope, string audience, string storagePartition, string refreshToken)
        {
            Directory.CreateDirectory(this.storageLocation);
            File.WriteAllText(this.FileName(clientId, scope, audience, storagePartition), refreshToken);
        }

        public void Clear(string clientId, string scope, string audience, string storagePartition)
        {
            File.Delete(this.FileName(clientId, scope, audience, storagePartition));
        }

        private string FileName(string clientId, string scope, string audience, string storagePartition)
        {
            using (var sha = SHA1.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(string.Join("|", clientId, scope, audience, storagePartition)));
                return Path.Combine(this.storageLocation, BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant() + ".refresh_token");
            }
        }
    }
}
