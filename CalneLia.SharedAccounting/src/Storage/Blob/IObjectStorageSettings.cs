/*
 * Exposes a storage container's name and address as read-only settings.
 */
using System;

namespace CalneLia.SharedAccounting.Storage.Blob
{
    public interface IObjectStorageSettings
    {
        string ContainerName { get; }
        Uri ContainerAdress { get; }
    }
}
