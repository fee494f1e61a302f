// Stand-in for the maker's CalneLia.Exceptions library: only the members this project calls.
using System;

namespace CalneLia.Exceptions
{
    public class CoalaMongoDBException : Exception
    {
        public CoalaMongoDBException(string message) : base(message) { }
    }
}
