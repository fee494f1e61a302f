/*
 * Keeps one JSON file per company code under RootDirectory/local/connecteurs/notification, holding
 * a list of CloudConnectorImportNotification entries, and uses it to tell whether new import
 * batches have arrived since the user was last notified. UpdateNotifyInject records a batch for an
 * application, creating the file or the entry as needed. NotifyUser later reads the same file,
 * marks each entry's last batch as notified and reports whether any changed. Both methods log
 * exceptions through the optional Logger and swallow them.
 */
using Newtonsoft.Json;
using CalneLia.CloudConnector.Model;
using CalneLia.Core.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CalneLia.Core.CloudConnector
{
    public class CloudConnectorNotificationManager
    {
        public string RootDirectory { get; set; }

        private string NotifyDirectory { get; set; }

        public ILogger Logger { get; set; }

        /// <summary>
        /// The notification directory is created up front, so later reads and writes only have to
        /// handle a missing file, not a missing folder.
        /// </summary>
        public CloudConnectorNotificationManager(string rootDirectory)
        {
            RootDirectory = rootDirectory;
            NotifyDirectory = Path.Combine(RootDirectory, "local", "connecteurs", "notification");
            if (!Directory.Exists(NotifyDirectory))
                Directory.CreateDirectory(NotifyDirectory);
        }

        /// <summary>
        /// Example: company code ABC gives NotifyDirectory/ABC_notif.json; the code is put into the
        /// file name as given.
        /// </summary>
        private string GetPathFileNameNotification(string companyCode)
        {
            return Path.Combine(NotifyDirectory, $"{companyCode}_notif.json");
        }

        /// <summary>
        /// Returns true when at least one entry's last batch differs from the one recorded in
        /// LastBatchNotif, and saves that batch as the new marker, so a second call with no new
        /// batches returns false. A missing file or content that deserializes to null returns
        /// false. Any exception, including Last on an empty Batches list, is logged and also
        /// returns false.
        /// </summary>
        public bool NotifyUser(string companyCode)
        {
            try
            {
                var pathFileName = GetPathFileNameNotification(companyCode);

                if (!File.Exists(pathFileName))
                {
                    return false;
                }
                var lstNotif = JsonConvert.DeserializeObject<List<CloudConnectorImportNotification>>(File.ReadAllText(pathFileName));

                if (lstNotif == null)
                {
                    return false;
                }

                var result = false;

                foreach (var notif in lstNotif)
                {
                    if (notif?.Batches == null)
                        continue;

                    var lastBatch = notif?.Batches?.Last();

                    if (notif.LastBatchNotif != lastBatch)
                    {
                        notif.LastBatchNotif = notif?.Batches?.Last();

                        // The whole list is rewritten each time an entry changes, so entries
                        // updated before a later exception keep their new marker on disk.
                        File.WriteAllText(pathFileName, JsonConvert.SerializeObject(lstNotif, Formatting.Indented));

                        result = true;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                Logger?.Error($"File json notification import batch not complete {companyCode}", ex);
                return false;
            }
        }

        /// <summary>
        /// When no file exists, an empty one is created; Newtonsoft returns null for that empty
        /// text, and the null is replaced by an empty list. Every entry whose ApplicationName
        /// equals applicationName (case-sensitive) gets UpdateNotification(batchId), and a new
        /// entry is appended only when none matched. The list is then written back indented.
        /// </summary>
        public void UpdateNotifyInject(string applicationName, string companyCode, string batchId)
        {
            try
            {
                var pathFileName = GetPathFileNameNotification(companyCode);

                if (!File.Exists(pathFileName))
                {
                    File.Create(pathFileName).Close();
                }

                var lstNotif = JsonConvert.DeserializeObject<List<CloudConnectorImportNotification>>(File.ReadAllText(pathFileName));

                if (lstNotif == null)
                {
                    lstNotif = new List<CloudConnectorImportNotification>();
                }

                var isNewApplication = true;

                if (lstNotif.Count() > 0)
                {
                    foreach (var notif in lstNotif)
                    {
                        if (notif != null && notif.ApplicationName == applicationName)
                        {
                            notif.UpdateNotification(batchId);
                            isNewApplication = false;
                        }
                    }
                }

                if (isNewApplication)
                {
                    CloudConnectorImportNotification newApplicationToNotify = new CloudConnectorImportNotification(applicationName, batchId);
                    lstNotif.Add(newApplicationToNotify);
                }

                File.WriteAllText(pathFileName, JsonConvert.SerializeObject(lstNotif, Formatting.Indented));
            }
            catch (Exception ex)
            {
                Logger?.Error($"File json notification import batch not complete {applicationName}/{companyCode}", ex);
            }
        }

    }
}
