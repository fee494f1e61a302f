// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Collections.Generic;
using System.Threading;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>Named locks of the process.</summary>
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
    }
}
