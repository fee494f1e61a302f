/*
 * Declares the shared accounting operations on an accounting period, along with events that report
 * their stages and failures to callers.
 */
using System;
using CalneLia.Core.Model.Accounting;

namespace CalneLia.SharedAccounting.Services
{
    /// <summary>
    /// Shared accounting of a period with the remote side, through the company's blob container.
    /// </summary>
    public interface ISharedAccountingService
    {
        /// <summary>
        /// Each event's arguments carry the company code and period code; Error's arguments also
        /// carry a SharedAccountingServiceErrorCode.
        /// </summary>
        event EventHandler<SharedAccountingServiceEventArgs> Synchronizing;
        event EventHandler<SharedAccountingServiceEventArgs> Synchronized;
        event EventHandler<SharedAccountingServiceEventArgs> Publishing;
        event EventHandler<SharedAccountingServiceEventArgs> Published;
        event EventHandler<SharedAccountingServiceEventArgs> Downloaded;
        event EventHandler<SharedAccountingServiceErrorEventArgs> Error;

        void Synchronize(IAccountingPeriod period, bool showLogFile);

        void Publish(IAccountingPeriod period);

        bool IsServiceEnabled(IAccountingPeriod period);

        /// <summary>
        /// The options list the periods to fetch into outputFile, each by its code and attachments
        /// uuid, and say whether archives and attachments come too.
        /// </summary>
        void DownloadContainer(IAccountingPeriod period, string outputFile, SharedAccountingDownloaderOptions options);

        string DownloadReference(IAccountingPeriod period, string reference, string outputFile);
    }
}
