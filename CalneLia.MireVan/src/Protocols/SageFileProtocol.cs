/*
 * Serves the page's files under the "sagefile:" scheme through the base class's
 * folder-then-embedded-resource lookup.
 */
using System.Reflection;

namespace CalneLia.MireVan.Protocols
{
    /// <summary>The page's files (scheme "sagefile").</summary>
    public class SageFileProtocol : SageProtocol
    {
        public SageFileProtocol(Assembly assembly, string namespaceName) : base("sagefile", assembly, namespaceName)
        {
        }
    }
}
