// Stand-in for the maker's CalneLia.Exceptions library: only the members this project calls.
using System;
namespace CalneLia.Exceptions
{
    public abstract class AbstractCoalaBaseException : Exception
    {
        protected AbstractCoalaBaseException(string message) : base(message) { }
        protected AbstractCoalaBaseException(string message, Exception innerException) : base(message, innerException) { }
    }
}
