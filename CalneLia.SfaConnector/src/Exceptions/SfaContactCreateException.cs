using System;

namespace CalneLia.SfaConnector.Exceptions
{
    /// <summary>A staff record could not be created for a cloud user.</summary>
    public class SfaContactCreateException : Exception
    {
        public SfaContactCreateException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
