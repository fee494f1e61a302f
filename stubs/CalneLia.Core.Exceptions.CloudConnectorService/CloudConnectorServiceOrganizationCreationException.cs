// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.Exceptions.CloudConnectorService
{
    public class CloudConnectorServiceOrganizationCreationException : Exception
    {
        public CloudConnectorServiceOrganizationCreationException(string message) : base(message) { }
    }
}
