// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.Exceptions.CloudConnectorService
{
    public class CloudConnectorServiceAdministratorCreationException : Exception
    {
        public CloudConnectorServiceAdministratorCreationException(string message) : base(message) { }
    }
}
