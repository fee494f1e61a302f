// Stand-in for the maker's CalneLia.Service.Core library: only the members this project calls.
using System.Threading;
using LanvaFen.Tools;
using MongoDB.Driver;

namespace CalneLia.Service.Core.Mongo
{
    /// <summary>Hands out the MongoDB clients of the server's configuration, while the caller holds the matching lock.</summary>
    public class MongoDbConnector
    {
        public static readonly ReaderWriterLockSlim RegularLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        public static readonly ReaderWriterLockSlim AdminLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        private readonly MongoDbConfig config;
        private MongoClient regularClient;
        private MongoClient adminClient;

        public MongoDbConnector(MongoDbConfig config)
        {
            this.config = config;
        }

        public MongoClient GetRegularClient(CoalaUpgradeableReadLock held)
        {
            lock (this)
            {
                if (regularClient == null)
                {
                    var url = new MongoUrlBuilder(config.ConnectionString);
                    if (config.MongoAuthEnabled) { url.Username = config.UserName; url.Password = config.UserPassword; url.AuthenticationSource = "admin"; }
                    regularClient = new MongoClient(url.ToMongoUrl());
                }
                return regularClient;
            }
        }

        public MongoClient GetAdminClient(CoalaUpgradeableReadLock held)
        {
            lock (this)
            {
                if (adminClient == null)
                {
                    var url = new MongoUrlBuilder(config.ConnectionString);
                    if (config.MongoAuthEnabled) { url.Username = config.AdminName; url.Password = config.AdminPassword; url.AuthenticationSource = "admin"; }
                    adminClient = new MongoClient(url.ToMongoUrl());
                }
                return adminClient;
            }
        }

        /// <summary>Drops the cached clients, so that the next ones take the current credentials.</summary>
        public void ResetClients()
        {
            lock (this) { regularClient = null; adminClient = null; }
        }
    }
}
