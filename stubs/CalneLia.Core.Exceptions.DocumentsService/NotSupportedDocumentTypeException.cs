// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;

namespace CalneLia.Core.Exceptions.DocumentsService
{
    /// <summary>The documents service can't open or convert documents of that type.</summary>
    public class NotSupportedDocumentTypeException : Exception
    {
        public NotSupportedDocumentTypeException(string message) : base(message)
        {
        }
    }
}
