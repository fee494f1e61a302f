// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.Exceptions.CloudConnectorService
{
    public class CloudConnectorServiceOrganizationAlreadyActiveException : Exception
    {
        public CloudConnectorServiceOrganizationAlreadyActiveException(string message) : base(message) { }
    }
}
