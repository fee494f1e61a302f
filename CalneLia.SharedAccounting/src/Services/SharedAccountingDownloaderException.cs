/*
 * Defines an exception type that carries an optional message, with constructors that pass the
 * message to the base Exception.
 */
namespace CalneLia.SharedAccounting.Services
{
    using System;

    public class SharedAccountingDownloaderException : Exception
    {
        public SharedAccountingDownloaderException()
        {
        }

        public SharedAccountingDownloaderException(string message) : base(message)
        {
        }
    }
}
