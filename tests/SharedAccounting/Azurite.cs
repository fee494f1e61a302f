using System;
using Azure.Storage.Blobs;
using Azure.Storage.Sas;

namespace Tests.SharedAccounting
{
    /// <summary>
    /// A fresh container on the Azurite blob service at 127.0.0.1 (port AZURITE_BLOB_PORT, default
    /// 10000), with its published development account, and a SAS on it as the link-up service hands out.
    /// </summary>
    internal static class Azurite
    {
        private const string DevelopmentKey = "Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==";

        public static BlobContainerClient NewContainer()
        {
            var port = Environment.GetEnvironmentVariable("AZURITE_BLOB_PORT") ?? "10000";
            var connection = $"DefaultEndpointsProtocol=http;AccountName=devstoreaccount1;AccountKey={DevelopmentKey};BlobEndpoint=http://127.0.0.1:{port}/devstoreaccount1;";
            var container = new BlobContainerClient(connection, "c" + Guid.NewGuid().ToString("N"));
            container.Create();
            return container;
        }

        public static string Sas(BlobContainerClient container) =>
            container.GenerateSasUri(BlobContainerSasPermissions.All, DateTimeOffset.UtcNow.AddHours(1)).ToString();

        public static string Text(BlobContainerClient container, string name) =>
            container.GetBlobClient(name).DownloadContent().Value.Content.ToString();
    }
}
