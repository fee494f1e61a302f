// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Threading;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>
    /// Exclusive sections named by an object (its text): LockExt waits for the section and the
    /// releaser it returns leaves it when disposed.
    /// </summary>
    public static class MutexHelper
    {
        private static readonly Dictionary<string, object> locks = new Dictionary<string, object>();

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

        public static MutexReleaser LockExt(Func<object> name)
        {
            var key = name()?.ToString() ?? "";
            object gate;
            lock (locks)
            {
                if (!locks.TryGetValue(key, out gate))
                {
                    locks[key] = gate = new object();
                }
            }
            Monitor.Enter(gate);
            return new MutexReleaser(gate);
        }

        /// <summary>Leaves the section when disposed.</summary>
        public sealed class MutexReleaser : IDisposable
        {
            private object gate;

            internal MutexReleaser(object gate)
            {
                this.gate = gate;
            }

            public void Dispose()
            {
                var g = Interlocked.Exchange(ref gate, null);
                if (g != null)
                {
                    Monitor.Exit(g);
                }
            }
        }
    }
}
