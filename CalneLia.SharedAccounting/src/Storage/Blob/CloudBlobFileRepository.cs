/*
 * Stores, reads, moves, deletes and lists blobs in one Azure Blob Storage container whose address
 * comes from the settings. Every single-blob operation runs inside DoWithLease. DoWithLease takes
 * a 60-second lease on the blob and renews it on a timer while the operation runs. It passes the
 * lease ID to the operation as a request condition and releases the lease afterwards. When the
 * blob does not exist yet, the lease step yields null and the operation runs without a condition,
 * which is how new blobs get created. The synchronous methods block on their async counterparts
 * through Task.Run.
 */
using CalneLia.Exceptions;
using CalneLia.SharedAccounting.Storage.Blob;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Timer = System.Timers.Timer;

using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Azure.Storage.Blobs.Specialized;
using Azure;

namespace CalneLia.SharedAccounting.Storage.Blob
{
	/// <summary>
	/// Base type for errors raised by the blob file repository.
	/// </summary>
	public class CloudBlobFileRepositoryException : AbstractCoalaBaseException
    {
		public CloudBlobFileRepositoryException(string message) : base(message) { }
	}

	public class CloudBlobFileRepository : IFileRepository
	{
		/// <summary>
		/// ContainerAdress is handed to the container client as its only input, so any access
		/// credential must travel inside that URI.
		/// </summary>
		IObjectStorageSettings StorageSettings { get; }
		public CloudBlobFileRepository(IObjectStorageSettings storageSettings)
		{
			this.StorageSettings = storageSettings;
		}

		/// <summary>
		/// A new container client is built on every call; nothing is cached between operations.
		/// </summary>
		private BlobContainerClient GetContainer()
		{
			return new BlobContainerClient(this.StorageSettings.ContainerAdress);
		}

		/// <summary>
		/// GetBlobClient only builds a reference and sends no request, so the blob does not need to
		/// exist.
		/// </summary>
		private BlobClient Find(string fileName)
		{
			return this.GetContainer().GetBlobClient(fileName); 
		}

		public string UploadFile(FileInfo file, string fileName)
		{
			// Blocks the calling thread until the upload ends; a failure surfaces through Result
			// wrapped in an AggregateException.
			return Task.Run(async () => await UploadFileAsync(file, fileName)).Result;
		}

		public async Task<string> UploadFileAsync(FileInfo file, string fileName)
		{
			var blobClient = Find(fileName);

			// The file stream stays open for the whole leased upload and is disposed only after
			// the lease has been released.
			using (FileStream fileStream = file.OpenRead())
			{
				await DoWithLease(blobClient, async (BlobRequestConditions accessCondition, CancellationToken cancellationToken) =>
				{
					await blobClient.UploadAsync(fileStream, new BlobUploadOptions() { Conditions = accessCondition }, cancellationToken);
				}).ConfigureAwait(false);
			}

			return blobClient.Uri.AbsoluteUri; 
		}

		public async Task UploadTextAsync(string blobName, string content)
		{
			BlobClient blobClient = Find(blobName);

			await DoWithLease(blobClient, async (BlobRequestConditions accessCondition, CancellationToken cancellationToken) =>
			{
				// The string is stored as UTF-8 bytes and tagged text/plain, so DownloadTextAsync
				// can decode it back with the same encoding.
				await blobClient.UploadAsync(new MemoryStream(Encoding.UTF8.GetBytes(content)), new BlobUploadOptions() { Conditions = accessCondition, HttpHeaders = new BlobHttpHeaders() { ContentType = "text/plain" } }, cancellationToken).ConfigureAwait(false);
			}).ConfigureAwait(false);
		}

		public async Task UploadStreamAsync(string blobName, Stream content)
		{
			BlobClient blobClient = Find(blobName);

			await DoWithLease(blobClient, async (BlobRequestConditions accessCondition, CancellationToken cancellationToken) =>
			{
				// Rewinds the stream so that a caller who left the position at the end still
				// uploads the whole content; this requires a seekable stream.
				content.Seek(0, SeekOrigin.Begin);

				await blobClient.UploadAsync(content, new BlobUploadOptions() { Conditions = accessCondition }, cancellationToken).ConfigureAwait(false);
			}).ConfigureAwait(false);
		}

		public async Task<bool> RemoveFileAsync(string fileName)
		{
			BlobClient blobClient = Find(fileName);
			// Captured by the lambda. It stays false when there was no blob to delete: the lease
			// step returns null and DeleteIfExistsAsync reports nothing removed.
			bool deleted = false;
			await DoWithLease(blobClient, async (BlobRequestConditions accessCondition, CancellationToken cancellationToken) =>
			{
				 deleted = await blobClient.DeleteIfExistsAsync(DeleteSnapshotsOption.None, accessCondition, cancellationToken).ConfigureAwait(false);
			}).ConfigureAwait(false);

			return deleted;
		}

		public async Task<string> MoveAndGetContentAsync(string currentPath, string newPath)
		{
			string content = string.Empty;

			BlobClient blobClient = Find(currentPath);

			// When the source is missing, nothing is moved and the method returns an empty string.
			if (blobClient.Exists())
			{
				await DoWithLease(blobClient, async (BlobRequestConditions accessCondition, CancellationToken cancellationToken) =>
				{
					content = await DownloadTextAsync(blobClient, accessCondition, cancellationToken).ConfigureAwait(false);

					// UploadTextAsync takes its own lease on newPath. The source is deleted only
					// after this copy has completed, so a failed upload leaves the original in
					// place.
					await this.UploadTextAsync(newPath, content);

					// Deleting succeeds because the request carries the matching lease ID; the
					// release that follows in DoWithLease then meets BlobNotFound, which it
					// ignores.
					await blobClient.DeleteAsync(DeleteSnapshotsOption.None, accessCondition, cancellationToken);
				}).ConfigureAwait(false);
			}
		
			return content;
		}

		/// <summary>
		/// For a missing blob this returns null rather than empty. The lease attempt returns null,
		/// the read runs with no condition, and the private overload catches BlobNotFound.
		/// </summary>
		public async Task<string> DownloadTextAsync(string fileName)
		{
			var blobClient = Find(fileName);
			var content = string.Empty;

			await DoWithLease(blobClient, async (accessCondition, cancellationToken) =>
			{
				content = await DownloadTextAsync(blobClient, accessCondition, cancellationToken).ConfigureAwait(false);
			}).ConfigureAwait(false);

			return content;
		}

		private async Task<string> DownloadTextAsync(BlobClient blobClient, BlobRequestConditions accessCondition, CancellationToken cancellationToken)
		{
			using (var memoryStream = new MemoryStream())
			{
				try
				{
					await blobClient.DownloadToAsync(memoryStream, accessCondition, default, cancellationToken);

					// GetBuffer exposes the underlying array, which may be longer than the data
					// written, so decoding is limited to Length bytes.
					var buffer = memoryStream.GetBuffer();

					return Encoding.UTF8.GetString(buffer, 0, (int)memoryStream.Length);
				}
				catch (RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.BlobNotFound)
				{
					return null;
				}
			}
		}

		public string DownloadFile(string fileName, FileInfo file)
		{
			return Task.Run(async () => await DownloadFileAsync(fileName, file)).Result;
		}

		public async Task<string> DownloadFileAsync(string fileName, FileInfo file)
		{
			BlobClient blobClient;

			using (var fileStream = file.OpenWrite())
			{
				// OpenWrite does not truncate an existing file; without this, bytes from a longer
				// earlier file would remain after the new content.
				fileStream.SetLength(0);

				try
				{
					blobClient = Find(fileName);

					await DoWithLease(blobClient, async (accessCondition, cancellationToken) =>
					{
						// Passing false forbids modifications during the read, so a blob changed
						// mid-download makes the read fail instead of mixing versions.
						using var stream = await blobClient.OpenReadAsync(new BlobOpenReadOptions(false) { Conditions = accessCondition }, cancellationToken).ConfigureAwait(false); 
						await stream.CopyToAsync(fileStream).ConfigureAwait(false);
					}).ConfigureAwait(false);
				}
				catch (RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.BlobNotFound)
				{
					// The local file has already been truncated, so a missing blob leaves it
					// empty.
					return null;
				}
			}

			return file.FullName;

		}

		public List<string> ListFiles()
		{
			return Task.Run(async () => await ListFilesAsync()).Result;
		}

		public async Task<List<string>> ListFilesAsync()
		{
			// AsPages lets the loop walk every result page, so the list holds every blob name in
			// the container, not just the first page.
			var data = this.GetContainer().GetBlobsAsync().AsPages();

			var lst = new List<string>();

			await foreach (var page in data)
			{
				foreach (var blob in page.Values)
				{
					lst.Add(blob.Name);
				}
			}

			return lst;
		}

		/// <summary>
		/// Returns the lease ID, or null if the blob does not exist. LeaseAlreadyPresent is retried
		/// after a 500 ms pause, and any other request failure becomes a lock exception. With 10
		/// attempts all refused, there are 9 pauses (about 4.5 s) and then a throw.
		/// </summary>
		private async Task<string> TryAcquireLeaseAsync(BlobLeaseClient blob, TimeSpan leaseDuration, int maxLeaseAttempts = 1, CancellationToken cancellationToken = default)
		{
			if (blob == null)
			{
				throw new ArgumentNullException(nameof(blob));
			}

			if (maxLeaseAttempts < 1 || maxLeaseAttempts > 10)
			{
				throw new ArgumentOutOfRangeException(nameof(maxLeaseAttempts) + " must be between 1 and 10");
			}

			string leaseId = null;

			int attempts = 0;
			while (attempts < maxLeaseAttempts)
			{
				int wait = 0;
				try
				{
					var response = await blob.AcquireAsync(leaseDuration, cancellationToken: cancellationToken).ConfigureAwait(false);
					// An empty ID leaves wait at 0, so the next attempt follows immediately.
					leaseId = response?.Value?.LeaseId;

					if (!string.IsNullOrEmpty(leaseId))
					{
						break;
					}
				}
				catch (RequestFailedException halfLeaseEx) when (halfLeaseEx.ErrorCode == BlobErrorCode.BlobNotFound)
				{
					return null;

				}
				catch (RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.LeaseAlreadyPresent)
				{
					wait = 1;
				}
				catch (RequestFailedException)
				{
					throw new CloudBlobFileRepositoryLockException("Can not acquire lease");
				}

				// No pause after the last attempt, since no retry follows it.
				if (wait == 1 && attempts < maxLeaseAttempts - 1)
				{
					await Task.Delay(500).ConfigureAwait(false);
				}

				attempts++;
			}

			return leaseId ?? throw new CloudBlobFileRepositoryLockException("Can not acquire lease");
		}

		private async Task DoWithLease(BlobClient blob, Func<BlobRequestConditions, CancellationToken, Task> action)
		{
			var blobLeaseClient = blob.GetBlobLeaseClient();

			var leaseDuration = TimeSpan.FromSeconds(60);

			// Ten attempts is the maximum TryAcquireLeaseAsync accepts.
			var leaseId = await this.TryAcquireLeaseAsync(blobLeaseClient, leaseDuration, 10, CancellationToken.None).ConfigureAwait(false);

			var cancellationToken = CancellationToken.None;
			
			// A null condition means the blob was missing; the action then runs without any lease.
			var condition = (leaseId == null) ? null : new BlobRequestConditions() { LeaseId = leaseId };

			Timer timer = null;

			if (condition != null)
			{
				// Interval is 30000 ms, half the lease, and the timer repeats, so each renewal
				// lands well before the lease would lapse.
				timer = new Timer((leaseDuration.TotalMilliseconds / 2.0));

				timer.Elapsed += async (object sender, ElapsedEventArgs args) =>
				{
					// Renewal runs on a timer thread in an async void handler, so every failure is
					// caught below: one escaping here would end the process.
					if (condition != null)
					{
						try
						{
							await blobLeaseClient.RenewAsync(condition, cancellationToken).ConfigureAwait(false);
						}
						catch (RequestFailedException requestFailedException) when (requestFailedException.ErrorCode == BlobErrorCode.LeaseIdMismatchWithBlobOperation && requestFailedException.Status == 409)
						{
							//The lease could not be renewed because it has already been acquired by another client. This can be caused if the initial 60s lease acquisition request timed out and the server-side operation was actually a success.
						}
						catch (RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.BlobNotFound)
						{
							//Ignore No further Lease to do
						}
						catch (Exception)
						{
							//Other renewal failures surface through the leased requests themselves.
						}
					}
				};
			}

			try
			{
				timer?.Start();

				await action.Invoke(condition, cancellationToken).ConfigureAwait(false);
			}
			finally
			{
				try
				{
					// Stops scheduling renewals before the lease is given up.
					timer?.Stop();

					if (condition != null)
					{
						await blobLeaseClient.ReleaseAsync(condition, cancellationToken).ConfigureAwait(false);
					}
				}
				catch (RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.BlobNotFound)
				{
					//Ignore No further Lease to do
				}
			}
		}
	}
}
