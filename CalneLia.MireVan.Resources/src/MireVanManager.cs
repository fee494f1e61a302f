/*
 * Hands out one lazily created shared instance whose method returns the assembly containing this
 * code.
 */
using System;
using System.Reflection;
using System.Resources;


namespace CalneLia.MireVan.Resources
{
    public class MireVanManager
    {
        private MireVanManager()
        {

        }

        public Assembly GetResourcesAssembly()
        {
            // Returns this code's own assembly, not the caller's.
            return System.Reflection.Assembly.GetExecutingAssembly();
        }

        /// <summary>
        /// Default Lazy mode is thread-safe, so concurrent first reads create one instance.
        /// </summary>
        private static Lazy<MireVanManager> lazy = new Lazy<MireVanManager>(() => { return new MireVanManager(); });

        public static MireVanManager Instance
        {
            get { return lazy.Value; }
        }
    }
}
