using System;

namespace CalneLia.Core.Exceptions.SessionService
{
    /// <summary>
    /// Exception for handling session web service exceptions
    /// </summary>
    [Serializable]
    public class SessionServiceException : Exception
    {
        /// <summary>
        /// Constructor to create SessionServiceException Exception
        /// </summary>
        /// <param name="message">The error message</param>
        public SessionServiceException(string message) : base(message)
        {
        }

        /// <summary>
        /// Constructor to create SessionServiceException Exception, with an inner exception
        /// </summary>
        /// <param name="message">The error message</param>
        /// <param name="innerException">The inner exception</param>
        public SessionServiceException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
