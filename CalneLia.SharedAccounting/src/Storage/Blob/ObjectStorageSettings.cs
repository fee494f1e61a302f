/*
 * Splits one container URI into its address, its query string (with leading "?") as SAS token, and
 * its container name.
 */
using System;

namespace CalneLia.SharedAccounting.Storage.Blob
{
    public class ObjectStorageSettings : IObjectStorageSettings
    {
        public ObjectStorageSettings(string resourceUri)
        {
            this.ContainerAdress = new Uri(resourceUri);
            this.SasToken = this.ContainerAdress.Query;
            // For a path "/docs" the segments are "/" and "docs", so the name is "docs"; a
            // trailing slash would stay in the name.
            this.ContainerName = this.ContainerAdress.Segments[1];
        }

        public Uri ContainerAdress { get; }

        public string ContainerName { get; }

        public string SasToken { get; }
    }
}
