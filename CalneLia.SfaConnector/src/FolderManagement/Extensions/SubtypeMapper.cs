using System.Collections.Generic;

namespace CalneLia.SfaConnector.FolderManagement.Extensions
{
    /// <summary>
    /// The cloud client sub-type of a legal form. The sources hold no table of legal forms, so
    /// none is mapped and every legal person takes the default sub-type.
    /// </summary>
    internal static class SubtypeMapper
    {
        public static readonly Dictionary<string, string> TranslationKeys = new Dictionary<string, string>();
    }
}
