// Stand-in for the maker's CalneLia.Core.CloudId library: only the members this project calls.
using System;

namespace CalneLia.Core.CloudId
{
    /// <summary>A sign-in client call failed.</summary>
    public class CloudIdClientException : Exception
    {
        public CloudIdClientException(string message)
            : base(message)
        {
        }

        public CloudIdClientException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
