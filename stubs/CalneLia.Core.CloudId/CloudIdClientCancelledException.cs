// Stand-in for the maker's CalneLia.Core.CloudId library: only the members this project calls.
using System;

namespace CalneLia.Core.CloudId
{
    /// <summary>The user cancelled the sign-in.</summary>
    public class CloudIdClientCancelledException : CloudIdClientException
    {
        public CloudIdClientCancelledException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
