/*
 * Synchronizes and publishes one accounting period through a per-company blob container. Each
 * operation first obtains a container SAS URL from the link-up service by the company siren, then
 * reads or writes blobs through a repository built from it. Synchronize moves the pending updates
 * blob into an archive folder and applies its events to the period. It then uploads the
 * integration report, zips the converted feeds in the background and merges financialPeriods.json.
 * Publish skips the update step. The sas, BlobRepository and blob-name fields are set per call and
 * read by the private helpers, and outcomes are reported through events.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using CalneLia.Core.Log;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.Accounting.Injector;
using CalneLia.Core.Services;
using CalneLia.Exceptions;
using CalneLia.SharedAccounting.Storage.Blob;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace CalneLia.SharedAccounting.Services
{
	/// <summary>
	/// Implémente le service de Comptabilité Collaborative
	/// </summary>
	public class SharedAccountingService : ISharedAccountingService
	{
		/// <summary>
		/// Container SAS URL from the latest operation; every public operation except
		/// IsServiceEnabled overwrites it, even when acquisition fails.
		/// </summary>
		private string sas;
		/// <summary>
		/// Archive folder blob prefix for the current synchronization, built with a backslash, e.g.
		/// "archives\P1" for period code P1.
		/// </summary>
		private string synchroFolder;
		/// <summary>
		/// Blob name the pending updates are moved to, stamped to the minute so each
		/// synchronization archives under a new name.
		/// </summary>
		private string synchroFile;
		/// <summary>
		/// Root blob holding the period's pending update events; a synchronization moves it away,
		/// so each batch is read once.
		/// </summary>
		private string updatesFile;
		/// <summary>
		/// Derived from synchroFile by replacing ".log", e.g. "synchroP1-&lt;stamp&gt;.log" becomes
		/// "synchroP1-&lt;stamp&gt;-report.log".
		/// </summary>
		private string synchroReportFile;

		/// <summary>
		/// Constructeur de <see cref="SharedAccountingService"/>.
		/// </summary>
		/// <param name="logger">Le logger à utiliser</param>
		public SharedAccountingService(ILogger logger, ILocalLinkUpService linkUpService, ICoalaService coalaService)
		{
			// Only the injected services are kept here; the blob repository cannot exist until a
			// SAS has been acquired for a given company.
			Logger = logger;
			CoalaService = coalaService;
			LinkUpService = linkUpService;
		}

		private ILogger Logger { get; }
		private ILocalLinkUpService LinkUpService { get; }
		/// <summary>
		/// Null until Synchronize or Publish reaches the point of creating it, so the private blob
		/// helpers must only run after that.
		/// </summary>
		private IFileRepository BlobRepository { get; set; }
		private ICoalaService CoalaService { get; }



		/// <inheritdoc />
		public event EventHandler<SharedAccountingServiceEventArgs> Synchronizing;

		/// <inheritdoc />
		public event EventHandler<SharedAccountingServiceEventArgs> Synchronized;

		/// <inheritdoc />
		public event EventHandler<SharedAccountingServiceEventArgs> Publishing;

		/// <inheritdoc />
		public event EventHandler<SharedAccountingServiceEventArgs> Published;

		/// <inheritdoc />
		public event EventHandler<SharedAccountingServiceEventArgs> Downloaded;

		/// <inheritdoc />
		public event EventHandler<SharedAccountingServiceErrorEventArgs> Error;

		/// <summary>
		/// Synchronise un dossier
		/// </summary>
		/// <param name="period">La période comptable à synchroniser</param>
      /// <param name="showLogFile">Montre le compte-rendu</param>
		public void Synchronize(IAccountingPeriod period, bool showLogFile)
		{
			//Verification wifi
			if (CoalaService.IsDisconnected())
			{
				// A disconnected check returns before any event, so callers get neither
				// Synchronizing nor Synchronized.
				return;
			}

			Logger.Debug("Synchronizing...");

			var eventArgs = new SharedAccountingServiceEventArgs(period.CompanyCode, period.PeriodCode);
			// Raised before the try so that every later exit, including the early returns below,
			// passes through the finally and raises Synchronized.
			OnSynchronizing(eventArgs);
			try
			{
				if (!period.SharedAccountingEnabled)
				{
					OnError(new SharedAccountingServiceErrorEventArgs(eventArgs.Code, eventArgs.PeriodCode, SharedAccountingServiceErrorCode.RemoteNotEnabled));
					return;
				}

				var siren = period.CompanySiren;
				Logger.Debug("Siren : " + siren);
				Logger.Debug($"EndDate : {period.EndDate}");

				if (string.IsNullOrEmpty(siren))
				{
					Logger.Error("Can not acquire sas because siren is null or empty");
					OnError(new SharedAccountingServiceErrorEventArgs(eventArgs.Code, eventArgs.PeriodCode, SharedAccountingServiceErrorCode.BadCredential));
					return;
				}

				// Both a failed and a successful acquisition overwrite the field;
				// GetSasAuthorization turns an invalid value into null.
				sas = GetSasAuthorization(siren);
				if (string.IsNullOrEmpty(sas))
				{
					Logger.Error("Can not acquire sas");
					OnError(new SharedAccountingServiceErrorEventArgs(eventArgs.Code, eventArgs.PeriodCode, SharedAccountingServiceErrorCode.BadCredential));
					return;
				}

				var settings = new ObjectStorageSettings(sas);
				BlobRepository = new CloudBlobFileRepository(settings);

				if (!period.IsLocked)
				{
					// Only logs when the two latest periods share a uuid; synchronization
					// continues either way.
					CheckFinancialPeriods(period);
				}

				var periodCode = period.PeriodCode;
				synchroFolder = "archives\\" + periodCode;
				synchroFile = $"synchro{periodCode}-{DateTime.Now:yyyMMddHHmm}.log";
				updatesFile = "updates" + periodCode + ".log";
				synchroReportFile = synchroFile.Replace(".log", "-report.log");
				// This snapshot serves the locked branch; the unlocked branch converts again after
				// applying updates so published data includes them.
				var sharedAccountingPeriod = new SharedAccountingPeriodConverter().Convert(period);

				if (!period.IsLocked)
				{
					// These display flags are set before the updates are applied and reset only
					// after a successful upload below; an exception in between leaves them set.
					period.ManageDisplayMsgUnrevisedAccountSharedAccounting = true;
					period.IsDisplayedMsgUnrevisedAccountSharedAccounting = false;
					period.SetFileTxtDisplayMsgUnrevisedAccountSharedAccounting();



					// A lock on the updates blob yields an empty report here, so synchronization
					// still goes on to publish.
					var report = DownloadAndExecuteSharedAccountingUpdates(period);
					sharedAccountingPeriod = new SharedAccountingPeriodConverter().Convert(period);

					// The report is uploaded and shown before the archive upload starts.
					PublishIntegrationReport(report, showLogFile);
					// Publish immediately to allow sender to release its update events
					SerializeZipAndPost(period, sharedAccountingPeriod);

					period.ManageDisplayMsgUnrevisedAccountSharedAccounting = false;
					period.IsDisplayedMsgUnrevisedAccountSharedAccounting = false;
					period.FileTxtDisplayMsgUnrevisedAccountSharedAccounting();
					period.SetFileTxtDisplayMsgUnrevisedAccountSharedAccountingToNull();
				}
				else
				{
					OnError(new SharedAccountingServiceErrorEventArgs(eventArgs.Code, eventArgs.PeriodCode, SharedAccountingServiceErrorCode.PeriodLocked));

					try
					{
						// For a locked period, the pending updates are moved to a root blob
						// suffixed "-ko-period-locked" instead of being applied, so a later
						// synchronization no longer finds them; a lock conflict is ignored.
						BlobRepository.MoveAndGetContentAsync(updatesFile, synchroFile + "-ko-period-locked").ConfigureAwait(false).GetAwaiter().GetResult();
					}
					catch (CloudBlobFileRepositoryLockException)
					{
					}
				}

				// Runs for locked and unlocked periods alike; for a locked one only earlier
				// published periods are kept.
				PublishFinancialPeriods(period, sharedAccountingPeriod);

				return;
			}
			catch (Exception exception)
			{
				Logger.Error("Synchronize failed", exception);
				// Every exception not caught deeper, including unparsable JSON or injector
				// failures, is reported under the Timeout code.
				OnError(new SharedAccountingServiceErrorEventArgs(eventArgs.Code, eventArgs.PeriodCode, SharedAccountingServiceErrorCode.Timeout));
			}
			finally
			{
				OnSynchronized(eventArgs);
			}
		}

		/// <summary>
		/// Publie un dossier
		/// </summary>
		/// <param name="period">La période à publier</param>
		public void Publish(IAccountingPeriod period)
		{
			//Verification wifi
			if (CoalaService.IsDisconnected())
			{
				return;
			}

			Logger.Debug("Publishing...");

			var eventArgs = new SharedAccountingServiceEventArgs(period.CompanyCode, period.PeriodCode);
			// Publishing is paired with Published in the finally, but unlike Synchronize there is
			// no catch, so exceptions reach the caller after Published is raised.
			OnPublishing(eventArgs);
			try
			{
				if (!period.SharedAccountingEnabled)
				{
					OnError(new SharedAccountingServiceErrorEventArgs(eventArgs.Code, eventArgs.PeriodCode, SharedAccountingServiceErrorCode.RemoteNotEnabled));
					return;
				}

				var siren = period.CompanySiren;
				Logger.Debug("Siren : " + siren);
				Logger.Debug($"EndDate : {period.EndDate}");

				if (string.IsNullOrEmpty(siren))
				{
					Logger.Error("Can not acquire sas because siren is null or empty");
					OnError(new SharedAccountingServiceErrorEventArgs(eventArgs.Code, eventArgs.PeriodCode, SharedAccountingServiceErrorCode.BadCredential));
					return;
				}

				sas = GetSasAuthorization(siren);
				if (string.IsNullOrEmpty(sas))
				{
					Logger.Error("Can not acquire sas");
					OnError(new SharedAccountingServiceErrorEventArgs(eventArgs.Code, eventArgs.PeriodCode, SharedAccountingServiceErrorCode.BadCredential));
					return;
				}

				var settings = new ObjectStorageSettings(sas);
				BlobRepository = new CloudBlobFileRepository(settings);
				var sharedAccountingPeriod = new SharedAccountingPeriodConverter().Convert(period);

				// Publish writes financialPeriods.json before starting the archive upload, the
				// reverse of Synchronize's order.
				PublishFinancialPeriods(period, sharedAccountingPeriod);
				// Does nothing for a locked period; otherwise returns before the upload completes.
				SerializeZipAndPost(period, sharedAccountingPeriod);
			}
			finally
			{
				OnPublished(eventArgs);
			}
		}

		/// <summary>
		/// Renvoi si la collaboration synchro est activé ou non sur la période comptable
		/// </summary>
		/// <param name="period">La période </param>
		public bool IsServiceEnabled(IAccountingPeriod period)
		{
			return period.SharedAccountingEnabled;
		}

		/// <summary>
		/// Unlike Synchronize, there is no connectivity or siren check and no paired start/end
		/// events: only Downloaded on success or Error.
		/// </summary>
		public void DownloadContainer(IAccountingPeriod period, string outputFile, SharedAccountingDownloaderOptions options)
		{
			sas = GetSasAuthorization(period.CompanySiren);
			if (string.IsNullOrEmpty(sas))
			{
				OnError(new SharedAccountingServiceErrorEventArgs(period.CompanyCode, period.PeriodCode, SharedAccountingServiceErrorCode.BadCredential));
				return;
			}

			try
			{
				// A fresh GUID folder under the temp path keeps concurrent downloads from sharing
				// files.
				var tempFolder = Path.Combine(Path.GetTempPath(), "SharedAccounting", Guid.NewGuid().ToString());
				var downloader = new SharedAccountingDownloader(sas);
				downloader.DownloadThenCompress(tempFolder, outputFile, options);

				OnDownloaded(new SharedAccountingServiceEventArgs(period.CompanyCode, period.PeriodCode));
			}
			catch (SharedAccountingDataNotFoundException)
			{
				// A missing remote container maps to RemoteNotSynchronized; any other failure
				// below maps to InvalidContent.
				OnError(new SharedAccountingServiceErrorEventArgs(period.CompanyCode, period.PeriodCode, SharedAccountingServiceErrorCode.RemoteNotSynchronized));
			}
			catch
			{
				OnError(new SharedAccountingServiceErrorEventArgs(period.CompanyCode, period.PeriodCode, SharedAccountingServiceErrorCode.InvalidContent));
			}
		}

		/// <summary>
		/// Returns what the downloader returns for the reference, or an empty string after raising
		/// Error on any failure.
		/// </summary>
		public string DownloadReference(IAccountingPeriod period, string reference, string outputFile)
		{
			sas = GetSasAuthorization(period.CompanySiren);
			if (string.IsNullOrEmpty(sas))
			{
				OnError(new SharedAccountingServiceErrorEventArgs(period.CompanyCode, period.PeriodCode, SharedAccountingServiceErrorCode.BadCredential));
				return string.Empty;
			}

			try
			{
				var tempFolder = Path.Combine(Path.GetTempPath(), "SharedAccounting", Guid.NewGuid().ToString());
				var downloader = new SharedAccountingDownloader(sas);
				return downloader.DownloadReference(tempFolder, outputFile, reference);
			}
			catch (SharedAccountingDataNotFoundException)
			{
				OnError(new SharedAccountingServiceErrorEventArgs(period.CompanyCode, period.PeriodCode, SharedAccountingServiceErrorCode.RemoteNotSynchronized));
				return string.Empty;
			}
			catch
			{
				OnError(new SharedAccountingServiceErrorEventArgs(period.CompanyCode, period.PeriodCode, SharedAccountingServiceErrorCode.InvalidContent));
				return string.Empty;
			}
		}

		/// <summary>
		/// Accepts the link-up answer only when it starts with "http"; null or any other text is
		/// logged and becomes null, which callers test with IsNullOrEmpty.
		/// </summary>
		private string GetSasAuthorization(string companySiren)
		{
			var sas = LinkUpService.GetCompanyContainerSas(companySiren);
			if (sas == null || !sas.StartsWith("http"))
			{
				Logger.Error("Invalid sas" + (sas == null ? " : null" : string.Empty));
				return null;
			}
			return sas;
		}

		private void PublishIntegrationReport(AccountingBusinessIntegrationReport accountingBusinessIntegrationReport, bool showLogFile)
		{
         if (showLogFile)
         {
            // A new GUID-named text file per call; it is written even for an empty report but only
            // started as a process when the report has content.
            var logFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".txt");
            File.AppendAllText(logFile, accountingBusinessIntegrationReport.ToString(false, "Compta Collaborative", Logger));
            if (!accountingBusinessIntegrationReport.IsEmpty())
            {
               Process.Start(logFile);
            }
         }

			// An empty report is never uploaded, so the archive folder only gets a report blob
			// when updates produced results.
			if (accountingBusinessIntegrationReport.IsEmpty())
			{
				return;
			}

			try
			{
				// The uploaded text uses ToString(true, ...) while the local file uses
				// ToString(false, ...); a lock conflict drops the upload without raising Error.
				BlobRepository.UploadTextAsync(Path.Combine(synchroFolder, synchroReportFile), accountingBusinessIntegrationReport.ToString(true, "Compta Collaborative", Logger)).ConfigureAwait(false).GetAwaiter().GetResult();
			}
			catch (CloudBlobFileRepositoryLockException)
			{
				return;
			}

		}

		private void SerializeZipAndPost(IAccountingPeriod period, SharedAccountingPeriod sharedAccountingPeriod)
		{
			// Locked periods never get their archive uploaded, whether called from Synchronize or
			// Publish.
			if (period.IsLocked)
			{
				return;
			}

			// The archive upload runs on a worker thread, so Synchronize and Publish return, and
			// raise Synchronized or Published, before the upload finishes. An upload lock error is
			// raised through Error from that worker thread, any other failure when it ends. The
			// worker keeps the repository of this call, as a later call replaces BlobRepository.
			var repository = BlobRepository;
			var worker = new BackgroundWorker();
			worker.DoWork += (sender, e) => { BackgroundCopyZipToAzure(period, sharedAccountingPeriod, repository); };
			worker.RunWorkerCompleted += (sender, e) =>
			{
				// Any exception thrown by the worker surfaces here and is reported with the same
				// code as a lock conflict.
				if (e.Error != null)
				{
					Logger.Error("Zip upload failed", e.Error);
					OnError(new SharedAccountingServiceErrorEventArgs(period.CompanyCode, period.PeriodCode, SharedAccountingServiceErrorCode.NotPublishedFinancialPeriod));
				}
			};
			worker.RunWorkerAsync();
		}

		/// <summary>
		/// Read-modify-write of financialPeriods.json: a missing or empty blob starts from an empty
		/// feed of kind "financialPeriod". A lock conflict raises NotPublishedFinancialPeriod;
		/// other exceptions propagate to the caller.
		/// </summary>
		private void PublishFinancialPeriods(IAccountingPeriod period, SharedAccountingPeriod sharedAccountingPeriod)
		{
			try
			{
				var alreadyPublishedAsString = BlobRepository.DownloadTextAsync("financialPeriods.json").ConfigureAwait(false).GetAwaiter().GetResult();
				var alreadyPublishedPeriods = new FinancialPeriodFeed("financialPeriod", DateTime.UtcNow, new List<FinancialPeriod>());

				if (!string.IsNullOrEmpty(alreadyPublishedAsString))
				{
					alreadyPublishedPeriods = Newtonsoft.Json.JsonConvert.DeserializeObject<FinancialPeriodFeed>(alreadyPublishedAsString);
				}

				var periodsToPublishAsString = GetFinancialPeriodsToPublish(period, alreadyPublishedPeriods, sharedAccountingPeriod);
				BlobRepository.UploadTextAsync("financialPeriods.json", periodsToPublishAsString).ConfigureAwait(false).GetAwaiter().GetResult();
			}
			catch (CloudBlobFileRepositoryLockException)
			{
				OnError(new SharedAccountingServiceErrorEventArgs(period.CompanyCode, period.PeriodCode, SharedAccountingServiceErrorCode.NotPublishedFinancialPeriod));
			}
		}

		/// <summary>
		/// The list is filled after the feed is built: the current period first, then matching
		/// earlier ones. Entries of the old feed not matched are left out of the result.
		/// </summary>
		private string GetFinancialPeriodsToPublish(IAccountingPeriod currentPeriod, FinancialPeriodFeed alreadyPublishedPeriods, SharedAccountingPeriod sharedAccountingPeriod)
		{
			var periodsToPublish = new List<FinancialPeriod>();

			// The resource kind is carried over from the existing feed, so a deserialized feed
			// keeps its own value.
			var periodResult = new FinancialPeriodFeed(alreadyPublishedPeriods.ResourceKind, DateTime.UtcNow, periodsToPublish);

			AddCurrentIfNeeded(currentPeriod, periodsToPublish, sharedAccountingPeriod);

			AddOtherIfNeeded(alreadyPublishedPeriods, currentPeriod, periodsToPublish);

			// Nulls are omitted and dates are written as yyyy-MM-dd, the same settings AddInZip
			// uses for the archive entries.
			return Newtonsoft.Json.JsonConvert.SerializeObject(periodResult, new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, DateFormatString = "yyyy-MM-dd", MaxDepth = 256 });
		}

		private void AddCurrentIfNeeded(IAccountingPeriod currentPeriod, List<FinancialPeriod> periodsToPublish, SharedAccountingPeriod sharedAccountingPeriod)
		{
			if (currentPeriod.IsLocked)
			{
				return;
			}

			// Needs the converted feed to hold at least one resource; its first one is taken as
			// the current period.
			periodsToPublish.Add((FinancialPeriod)sharedAccountingPeriod.FinancialPeriodFeed.Resources[0]);
		}

		private void AddOtherIfNeeded(FinancialPeriodFeed alreadyPublishedPeriods, IAccountingPeriod currentPeriod, List<FinancialPeriod> periodsToPublish)
		{
			// Example: the two end dates are D1 and D2, and the old feed holds D0, D1 and D2. The
			// result is current, D1, D2 with D0 dropped; if the current period also ends on D1,
			// the old D1 entry is skipped.
			var periodsToCheck = currentPeriod.GetLastPeriodsEndDate(2);
			foreach (var endDate in periodsToCheck)
			{
				var found = alreadyPublishedPeriods.Resources.Find(p => p.EndDate == endDate);
				// Matching is by EndDate only, so an old entry with the current period's end date
				// is not added a second time.
				if (found != null && periodsToPublish.Find(p => p.EndDate == found.EndDate) == null)
				{
					periodsToPublish.Add(found);
				}
			}
		}

		private void CheckFinancialPeriods(IAccountingPeriod period)
		{
			// Fewer than two periods leaves nothing to compare; only the first two returned are
			// checked.
			var lastPeriods = period.GetLastPeriods(2);
			if (lastPeriods.Count <= 1)
			{
				return;
			}

			var first = lastPeriods[0];
			var second = lastPeriods[1];

			if (first.PeriodUuid != second.PeriodUuid)
			{
				return;
			}

			Logger.Error($"Invalid accounting periods with same uuid : {first.PeriodUuid} -> {first.PeriodCode} - {second.PeriodCode}");
		}

		/// <summary>
		/// Runs on the BackgroundWorker thread with the repository captured when the upload was
		/// started.
		/// </summary>
		private void BackgroundCopyZipToAzure(IAccountingPeriod period, SharedAccountingPeriod sharedAccountingPeriod, IFileRepository repository)
		{
			using (var memoryStream = new MemoryStream())
			{
				// leaveOpen keeps memoryStream usable after the archive is disposed, and disposing
				// the archive writes the zip's closing records, so the upload must follow this
				// block.
				using (var archive = new ZipArchive(memoryStream, ZipArchiveMode.Create, true))
				{
					AddInZip(sharedAccountingPeriod.FinancialPeriodFeed, "financialPeriod.json", archive);
					AddInZip(sharedAccountingPeriod.OperatingCompanyFeed, "operatingCompany.json", archive);
					AddInZip(sharedAccountingPeriod.FinancialAccountJournalFeed, "financialAccountJournal.json", archive);
					AddInZip(sharedAccountingPeriod.FinancialAccountFeed, "financialAccount.json", archive);
					AddInZip(sharedAccountingPeriod.TradingAccountFeed, "tradingAccount.json", archive);
					AddInZip(sharedAccountingPeriod.FinancialAccountJournalLineFeed, "financialAccountJournalLine.json", archive);
				}

				try
				{
					// Uploaded as "<period code>.zip" at the container root, replacing the
					// previous archive of that period under the same name.
					repository.UploadStreamAsync(period.PeriodCode + ".zip", memoryStream).ConfigureAwait(false).GetAwaiter().GetResult();
				}
				catch (CloudBlobFileRepositoryLockException)
				{
					// Raised from the worker thread, so Error handlers run off the caller's thread
					// here.
					OnError(new SharedAccountingServiceErrorEventArgs(period.CompanyCode, period.PeriodCode, SharedAccountingServiceErrorCode.NotPublishedFinancialPeriod));
					return;
				}
			}
		}

		/// <summary>
		/// Each feed becomes one UTF-8 JSON entry, serialized with the same settings as
		/// financialPeriods.json.
		/// </summary>
		private void AddInZip(AccountingFeed feed, string name, ZipArchive archive)
		{
			var zipEntry = archive.CreateEntry(name);
			var bytes = Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(feed, new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, DateFormatString = "yyyy-MM-dd", MaxDepth = 256 }));
			using (var writer = zipEntry.Open())
			{
				writer.Write(bytes, 0, bytes.Length);
			}
		}

		private AccountingBusinessIntegrationReport ExecuteSharedAccountingUpdates(IAccountingPeriod period, List<IAccountingUpdateEvent<IAccountingPayload>> updates)
		{
			// Account creation is enabled, so update events may create accounts in the period that
			// do not exist yet.
			var injectorContext = new SharedAccountingInjectorContext(period)
			{
				WithAccountCreation = true
			};
			var injector = new SharedAccountingInjector();
			return injector.Process(injectorContext, updates);
		}

		private AccountingBusinessIntegrationReport DownloadAndExecuteSharedAccountingUpdates(IAccountingPeriod period)
		{
			try
			{
				var updates = DownloadSharedAccountingUpdates(period);
				return ExecuteSharedAccountingUpdates(period, updates);
			}
			catch (CloudBlobFileRepositoryLockException)
			{
				// A lock on the updates blob is reported as EmptyUpdates, and an empty report lets
				// Synchronize continue.
				OnError(new SharedAccountingServiceErrorEventArgs(period.CompanyCode, period.PeriodCode, SharedAccountingServiceErrorCode.EmptyUpdates));
				return new AccountingBusinessIntegrationReport();
			}
		}

		private List<IAccountingUpdateEvent<IAccountingPayload>> DownloadSharedAccountingUpdates(IAccountingPeriod period)
		{
			// Moves the updates blob into the archive folder under synchroFile and returns its
			// text; empty or missing content yields an empty list.
			var updates = BlobRepository.MoveAndGetContentAsync(updatesFile, Path.Combine(synchroFolder, synchroFile)).ConfigureAwait(false).GetAwaiter().GetResult();
			if (!string.IsNullOrEmpty(updates))
			{
				try
				{
					var parser = new SharedAccountingUpdateParser();
					// A null parse result gives null rather than an empty list; a format error
					// raises InvalidContent and falls through to the empty list.
					return parser.Parse(updates)?.Cast<IAccountingUpdateEvent<IAccountingPayload>>().ToList();
				}
				catch (BadFormatException)
				{
					OnError(new SharedAccountingServiceErrorEventArgs(period.CompanyCode, period.PeriodCode, SharedAccountingServiceErrorCode.InvalidContent));
				}
			}

			return new List<IAccountingUpdateEvent<IAccountingPayload>>();
		}

		/// <inheritdoc />
		protected virtual void OnSynchronizing(SharedAccountingServiceEventArgs eventArgs)
		{
			Synchronizing?.Invoke(this, eventArgs);
		}

		/// <inheritdoc />
		protected virtual void OnSynchronized(SharedAccountingServiceEventArgs eventArgs)
		{
			Synchronized?.Invoke(this, eventArgs);
		}

		/// <inheritdoc />
		protected virtual void OnPublishing(SharedAccountingServiceEventArgs eventArgs)
		{
			Publishing?.Invoke(this, eventArgs);
		}

		/// <inheritdoc />
		protected virtual void OnPublished(SharedAccountingServiceEventArgs eventArgs)
		{
			Published?.Invoke(this, eventArgs);
		}

		/// <inheritdoc />
		protected virtual void OnDownloaded(SharedAccountingServiceEventArgs eventArgs)
		{
			Downloaded?.Invoke(this, eventArgs);
		}

		/// <inheritdoc />
		protected virtual void OnError(SharedAccountingServiceErrorEventArgs eventArgs)
		{
			// Handlers run synchronously on whichever thread raises the event, including the
			// archive upload worker.
			Error?.Invoke(this, eventArgs);
		}
	}
}
