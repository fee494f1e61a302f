using System;

namespace CalneLia.SfaConnector.Exceptions
{
    /// <summary>The parameters given for a cloud user do not match the user the cloud holds.</summary>
    public class SfaInconsistencyParameterException : Exception
    {
        public SfaInconsistencyParameterException(string message) : base(message)
        {
        }
    }
}
