// Stand-in for the maker's LanvaFen.Tools library: only the members this project calls.
using System;
using System.Threading;

namespace LanvaFen.Tools
{
    /// <summary>Holds the upgradeable read side of a reader/writer lock until disposed.</summary>
    public sealed class CoalaUpgradeableReadLock : IDisposable
    {
        private readonly ReaderWriterLockSlim rwLock;

        public CoalaUpgradeableReadLock(ReaderWriterLockSlim rwLock)
        {
            this.rwLock = rwLock;
            rwLock.EnterUpgradeableReadLock();
        }

        public void Dispose()
        {
            rwLock.ExitUpgradeableReadLock();
        }
    }
}
