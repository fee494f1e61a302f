// Stand-in for the maker's CalneLia.Exceptions library: only the members this project calls.
using System;
namespace CalneLia.Exceptions
{
    public class BadFormatException : AbstractCoalaBaseException
    {
        public BadFormatException(string message) : base(message) { }
        public BadFormatException(string message, Exception innerException) : base(message, innerException) { }
    }
}
