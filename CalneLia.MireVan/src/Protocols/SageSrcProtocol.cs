/*
 * Uses the same lookup as SageFileProtocol but answers the "sagersrc:" scheme; only the scheme
 * differs.
 */
using System.Reflection;

namespace CalneLia.MireVan.Protocols
{
    /// <summary>The page's sources (scheme "sagersrc").</summary>
    public class SageSrcProtocol : SageProtocol
    {
        public SageSrcProtocol(Assembly assembly, string namespaceName) : base("sagersrc", assembly, namespaceName)
        {
        }
    }
}
