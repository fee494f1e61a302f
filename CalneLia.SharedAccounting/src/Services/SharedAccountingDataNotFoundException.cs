/*
 * Thrown by SharedAccountingDownloader when no remote file passes its filter for the requested
 * options.
 */
using System;

namespace CalneLia.SharedAccounting.Services
{
    public class SharedAccountingDataNotFoundException : Exception
    {
    public SharedAccountingDataNotFoundException()
        {
        }

        public SharedAccountingDataNotFoundException(string message) : base(message)
        {
        }
    }
}
