/*
 * Signals that a blob lease could not be obtained, separately from other repository errors.
 */
using CalneLia.Exceptions;

namespace CalneLia.SharedAccounting.Storage.Blob
{
    public class CloudBlobFileRepositoryLockException : CloudBlobFileRepositoryException
    {
        public CloudBlobFileRepositoryLockException(string message):base(message) { }
    }
}
