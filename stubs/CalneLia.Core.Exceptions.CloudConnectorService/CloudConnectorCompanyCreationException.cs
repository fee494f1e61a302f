// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.Exceptions.CloudConnectorService
{
    public class CloudConnectorCompanyCreationException : Exception
    {
        public CloudConnectorCompanyCreationException(string message, Exception innerException) : base(message, innerException) { }
    }
}
