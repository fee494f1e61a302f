/*
 * Checks the blob file repository against a fresh Azurite container reached only through its SAS.
 * A move returns the blob's text, removes the source and writes the target, and moving a missing
 * blob returns an empty string. Uploading over a blob leased elsewhere throws the repository's
 * lock exception.
 */
using System;
using System.Threading.Tasks;
using Azure.Storage.Blobs.Specialized;
using CalneLia.SharedAccounting.Storage.Blob;
using Xunit;

namespace Tests.SharedAccounting
{
    public class CloudBlobFileRepositoryTests
    {
        [Fact]
        public async Task MovesABlobUnderItsLeaseAndRefusesABlobLeasedByAnother()
        {
            var container = Azurite.NewContainer();
            var repository = new CloudBlobFileRepository(new ObjectStorageSettings(Azurite.Sas(container)));
            await repository.UploadTextAsync("updates20231231.log", "{\"a\":1},");

            Assert.Equal("{\"a\":1},", await repository.MoveAndGetContentAsync("updates20231231.log", "archives/20231231/synchro.log"));
            Assert.False(container.GetBlobClient("updates20231231.log").Exists().Value);
            Assert.Equal("{\"a\":1},", Azurite.Text(container, "archives/20231231/synchro.log"));
            // The source is already gone, so the move yields string.Empty rather than throwing.
            Assert.Equal(string.Empty, await repository.MoveAndGetContentAsync("updates20231231.log", "elsewhere.log"));

            // The lease is taken through the container's own client, so the repository does not
            // hold its id.
            container.GetBlobClient("archives/20231231/synchro.log").GetBlobLeaseClient().Acquire(TimeSpan.FromSeconds(60));
            await Assert.ThrowsAsync<CloudBlobFileRepositoryLockException>(() => repository.UploadTextAsync("archives/20231231/synchro.log", "x"));
        }
    }
}
