// Stand-in for the maker's CalneLia.Kernel framework: only the members this project calls.
using System;
using System.Threading;
namespace CalneLia.Kernel.Core.Common
{
    /// <summary>One process-wide lock around accounting changes.</summary>
    public static class MutexHelper
    {
        private static readonly object Sync = new object();

        /// <summary>Takes the lock; disposing the result releases it. The data describes the caller (unused here).</summary>
        public static IDisposable LockExt(Func<object> caller)
        {
            Monitor.Enter(Sync);
            return new Releaser();
        }

        private sealed class Releaser : IDisposable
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
