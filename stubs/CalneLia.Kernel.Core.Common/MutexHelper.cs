// Stand-in for the maker's CalneLia.Kernel framework: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Threading;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>Named locks of the process, and one process-wide lock around accounting changes.</summary>
    public static class MutexHelper
    {
        private static readonly Dictionary<string, object> locks = new Dictionary<string, object>();
        private static readonly object Sync = new object();

        private static object Get(string name)
        {
            lock (locks)
            {
                object o;
                if (!locks.TryGetValue(name, out o)) locks[name] = o = new object();
                return o;
            }
        }

        public static void Lock(string name) { Monitor.Enter(Get(name)); }
        public static void Unlock(string name) { Monitor.Exit(Get(name)); }

        /// <summary>Takes the lock; disposing the result releases it. The data describes the caller (unused here).</summary>
        public static MutexReleaser LockExt(Func<object> caller)
        {
            Monitor.Enter(Sync);
            return new MutexReleaser();
        }

        /// <summary>Leaves the lock when disposed.</summary>
        public sealed class MutexReleaser : IDisposable
        {
            private bool released;

            public void Dispose()
            {
                if (released) return;
                released = true;
                Monitor.Exit(Sync);
            }
        }
    }
}
