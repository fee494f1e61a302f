// Stand-in for the maker's CalneLia.Core.CloudId library: only the members this project calls.
using System;

namespace CalneLia.Core.CloudId
{
    /// <summary>The sign-in needed the user but user interaction was suppressed.</summary>
    public class CloudIdClientUserInteractionSuppressedException : CloudIdClientException
    {
        public CloudIdClientUserInteractionSuppressedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
