/*
 * Runs the shared accounting service against a new blob container per test. The container is
 * reached through a stub link-up service that hands out its SAS for one siren only, and a stub
 * that always reports a connection. Tests seed the container with update logs, period files and
 * attachments, then call Synchronize, Publish, DownloadContainer or DownloadReference with an
 * in-memory fake period. They check the period's accounts, journals, lines and commits, as well as
 * the blobs the service wrote. Failures surface through the Error event, which NewService records
 * in a list so tests can assert on error codes in order, and written blobs are awaited with
 * WaitFor rather than read at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using Azure.Storage.Blobs;
using CalneLia.Core.Log;
using CalneLia.Core.Services;
using CalneLia.SharedAccounting.Services;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.SharedAccounting
{
    public class SharedAccountingServiceTests
    {
        /// <summary>
        /// Returns the container's SAS from GetCompanyContainerSas only for siren 123456789 and
        /// null for any other siren, which is how the BadCredential case is produced.
        /// </summary>
        private class LinkUp : ILocalLinkUpService
        {
            public string Sas;
            public Guid GetCompanyIdBySiren(string siren) => Guid.Empty;
            public IEnumerable<JToken> GetCountries() => new JArray();
            public string GetCompanyContainerSas(string siren) => siren == "123456789" ? Sas : null;
        }

        /// <summary>
        /// Always reports a connection.
        /// </summary>
        private class Online : ICoalaService
        {
            public bool IsDisconnected() => false;
        }

        private static SharedAccountingService NewService(BlobContainerClient container, List<SharedAccountingServiceErrorEventArgs> errors)
        {
            // Each service logs to its own new temporary file and gets a SAS for the given
            // container only.
            var service = new SharedAccountingService(new Log4NetLogger("FileLogger", Path.GetTempFileName()), new LinkUp { Sas = Azurite.Sas(container) }, new Online());
            service.Error += (s, e) => errors.Add(e);
            return service;
        }

        /// <summary>
        /// Polls the container listing up to 100 times, 100 ms apart (about ten seconds in all),
        /// and returns the first blob name the predicate accepts. On timeout it fails with the
        /// names that do exist, to show what was written instead.
        /// </summary>
        private static string WaitFor(BlobContainerClient container, Func<string, bool> name)
        {
            for (int i = 0; i < 100; i++)
            {
                var found = container.GetBlobs().Select(b => b.Name).FirstOrDefault(name);
                if (found != null) return found;
                Thread.Sleep(100);
            }
            throw new Xunit.Sdk.XunitException("blob not written; there are: " + string.Join(", ", container.GetBlobs().Select(b => b.Name)));
        }

        /// <summary>
        /// Builds one update record with a fresh Uuid, a fixed date and author, and the payload as
        /// JSON, then appends a comma. Concatenated records form an update log body that ends in a
        /// trailing comma.
        /// </summary>
        private static string Event(string type, object payload, string action = "ADD") =>
            new JObject { ["ObjectType"] = type, ["Action"] = action, ["Uuid"] = Guid.NewGuid(), ["Date"] = "2023-06-30T10:00:00", ["Author"] = "remote", ["Payload"] = JObject.FromObject(payload) }.ToString() + ",";

        [Fact]
        public void SynchronizeInjectsTheRemoteUpdatesAndPublishesThePeriod()
        {
            var container = Azurite.NewContainer();
            var period = new FakePeriod();
            // The line ids are chosen up front so the Lettering event can name the supplier's
            // credit in the first entry and its debit in the second.
            Guid l1 = Guid.NewGuid(), l2 = Guid.NewGuid(), l3 = Guid.NewGuid(), l4 = Guid.NewGuid();
            var updates =
                Event("Account", new { ShortName = "606000", Name = "Achats" }) +
                Event("Journal", new { Code = "HA", Name = "Achats", Type = (int)'A' }) +
                Event("TradingAccount", new { ShortName = "FOUR1", Name = "Fournisseur un", LettrableAccount = 1 }) +
                Event("Entry", new { EntryLines = new[] {
                    new { Uuid = l1, Date = "2023-03-01", Debit = 100m, Credit = 0m, FinancialAccountJournalReference = "HA", FinancialAccountReference = "606000", Description = "Facture 1" },
                    new { Uuid = l2, Date = "2023-03-01", Debit = 0m, Credit = 100m, FinancialAccountJournalReference = "HA", FinancialAccountReference = "FOUR1", Description = "Facture 1" } } }) +
                Event("Entry", new { EntryLines = new[] {
                    new { Uuid = l3, Date = "2023-04-01", Debit = 100m, Credit = 0m, FinancialAccountJournalReference = "HA", FinancialAccountReference = "FOUR1", Description = "Réglement" },
                    new { Uuid = l4, Date = "2023-04-01", Debit = 0m, Credit = 100m, FinancialAccountJournalReference = "HA", FinancialAccountReference = "512000", Description = "Réglement" } } }) +
                Event("Lettering", new { Letter = "AA", UuidLines = new[] { l2, l3 } });
            // The update log is named after the fake period's code, the same code that the
            // published periods file and zip carry below.
            container.UploadBlob("updates20231231.log", BinaryData.FromString(updates));
            var errors = new List<SharedAccountingServiceErrorEventArgs>();

            NewService(container, errors).Synchronize(period, false);

            Assert.Empty(errors);
            // Accounts appear in order of first mention. Two come from the Account and
            // TradingAccount events, and 512000 is created only because the second entry posts to
            // it.
            Assert.Equal(new[] { "606000", "FOUR1", "512000" }, period.AccountList.Select(a => a.Code));
            // The trading account is lettrable because its event set LettrableAccount to 1.
            Assert.True(period.AccountList[1].Lettrable);
            var journal = Assert.Single(period.JournalList);
            // All four lines from both entries land in the one journal, in the order of the
            // events.
            Assert.Equal(new[] { l1, l2, l3, l4 }.Select(g => g.ToString()), journal.LineList.Select(l => l.Uuid));
            // Only the two lines named by the Lettering event carry its letter.
            Assert.Equal(new[] { null, "AA", "AA", null }, journal.LineList.Select(l => l.LetteringReference));
            // The whole log is applied with a single commit on the period.
            Assert.Equal(1, period.Commits);
            // Once applied, the update log is removed and its text is archived unchanged under an
            // archives folder for the period. Beside it sits a report blob whose text starts with
            // the shared accounting header.
            Assert.False(container.GetBlobClient("updates20231231.log").Exists().Value);
            Assert.Equal(updates, Azurite.Text(container, WaitFor(container, n => n.StartsWith("archives/20231231/synchro20231231-") && !n.EndsWith("-report.log"))));
            Assert.StartsWith("Compta Collaborative", Azurite.Text(container, WaitFor(container, n => n.EndsWith("-report.log"))));
            // Synchronizing also publishes: the periods file lists this period first, and its zip
            // holds the four journal lines.
            var periods = JObject.Parse(Azurite.Text(container, WaitFor(container, n => n == "financialPeriods.json")));
            Assert.Equal("20231231", (string)periods["Resources"][0]["Code"]);
            WaitFor(container, n => n == "20231231.zip");
            using (var zip = new ZipArchive(container.GetBlobClient("20231231.zip").OpenRead()))
            {
                var lines = JObject.Parse(new StreamReader(zip.GetEntry("financialAccountJournalLine.json").Open()).ReadToEnd());
                Assert.Equal(4, ((JArray)lines["Resources"]).Count);
            }
        }
    

        [Fact]
        public void SynchronizeRemovesADeletedEntryFromItsJournalAndItsAccounts()
        {
            var container = Azurite.NewContainer();
            var period = new FakePeriod();
            // The same two lines are sent in both the ADD and the DELETE event, so the delete
            // matches the lines that were added by their Uuids.
            var lines = new[] {
                new { Uuid = Guid.NewGuid(), Date = "2023-03-01", Debit = 100m, Credit = 0m, FinancialAccountJournalReference = "HA", FinancialAccountReference = "606000", Description = "Facture 1" },
                new { Uuid = Guid.NewGuid(), Date = "2023-03-01", Debit = 0m, Credit = 100m, FinancialAccountJournalReference = "HA", FinancialAccountReference = "401000", Description = "Facture 1" } };
            container.UploadBlob("updates20231231.log", BinaryData.FromString(
                Event("Journal", new { Code = "HA", Name = "Achats", Type = (int)'A' }) +
                Event("Entry", new { EntryLines = lines }) +
                Event("Entry", new { EntryLines = lines }, "DELETE")));
            var errors = new List<SharedAccountingServiceErrorEventArgs>();

            NewService(container, errors).Synchronize(period, false);

            Assert.Empty(errors);
            Assert.Empty(Assert.Single(period.JournalList).LineList);
            // Both accounts created by the entry remain after the delete, each with no lines.
            Assert.Equal(new[] { 0, 0 }, period.AccountList.Select(a => a.LineList.Count));
            Assert.Equal(1, period.Commits);
        }

        [Fact]
        public void PublishKeepsOnlyTheLastPeriodsInTheFinancialPeriodsFile()
        {
            var container = Azurite.NewContainer();
            var period = new FakePeriod();
            // A journal of type 'V' is expected to be exported with the normalized type sales.
            period.CreateJournal("VT", "Ventes", 'V', Guid.Empty);
            // The existing periods file holds three entries: one coded differently but ending on
            // the same day as the published period, and two older ones.
            container.UploadBlob("financialPeriods.json", BinaryData.FromString(
                "{\"ResourceKind\":\"financialPeriod\",\"Updated\":\"2023-01-01\",\"Resources\":[" +
                "{\"Code\":\"20221231\",\"EndDate\":\"2022-12-31\"},{\"Code\":\"20191231\",\"EndDate\":\"2019-12-31\"},{\"Code\":\"old20231231\",\"EndDate\":\"2023-12-31\"}]}"));
            var published = new List<string>();
            var service = NewService(container, new List<SharedAccountingServiceErrorEventArgs>());
            // Records each Published event as the company code and the period code, so the test
            // can check that exactly one was raised.
            service.Published += (s, e) => published.Add(e.Code + "/" + e.PeriodCode);

            service.Publish(period);

            Assert.Equal(new[] { "DOS1/20231231" }, published);
            WaitFor(container, n => n == "20231231.zip");
            // The zip can be present before the periods file is rewritten, so this loop waits up
            // to five seconds for the oldest entry to leave it.
            for (int i = 0; i < 50 && Azurite.Text(container, "financialPeriods.json").Contains("20191231"); i++) Thread.Sleep(100);
            var periods = JObject.Parse(Azurite.Text(container, "financialPeriods.json"));
            // The entry with the same end date is replaced by the published period and the oldest
            // entry is dropped, leaving the new period and the previous one, newest first.
            Assert.Equal(new[] { "20231231", "20221231" }, periods["Resources"].Select(r => (string)r["Code"]));
            using (var zip = new ZipArchive(container.GetBlobClient("20231231.zip").OpenRead()))
            {
                var journals = JObject.Parse(new StreamReader(zip.GetEntry("financialAccountJournal.json").Open()).ReadToEnd());
                Assert.Equal("sales", (string)journals["Resources"][0]["NormalizedJournalType"]);
            }
        }

        [Fact]
        public void PublishLeavesAnUnbalancedTailOfLinesNotOwnedByGEUnlocked()
        {
            var container = Azurite.NewContainer();
            var period = new FakePeriod();
            var journal = (FakeJournal)period.CreateJournal("OD");
            // Amounts 100, -100 and 50 become a debit of 100, a credit of 100 and a debit of 50.
            // The first two balance, and the last is a tail left unbalanced.
            foreach (var amount in new[] { 100, -100, 50 })
                journal.LineList.Add(new FakeLine { Uuid = Guid.NewGuid().ToString(), JournalCode = "OD", AccountCode = "471000", DateTime = new DateTime(2023, 5, 2),
                    DebitAmount = Math.Max(amount, 0), CreditAmount = Math.Max(-amount, 0), IsOwnedByGE = false });

            NewService(container, new List<SharedAccountingServiceErrorEventArgs>()).Publish(period);

            // The unbalanced tail still has IsOwnedByGE false after publishing.
            Assert.False(journal.LineList[2].IsOwnedByGE);
            WaitFor(container, n => n == "20231231.zip");
            using (var zip = new ZipArchive(container.GetBlobClient("20231231.zip").OpenRead()))
            {
                var lines = JObject.Parse(new StreamReader(zip.GetEntry("financialAccountJournalLine.json").Open()).ReadToEnd());
                // All three lines, balanced or not, are exported with Status 0.
                Assert.Equal(new[] { 0, 0, 0 }, lines["Resources"].Select(r => (int)r["Status"]));
            }
        }

        [Fact]
        public void DownloadsTheContainerFilesOfTheChosenPeriodsAndAReference()
        {
            var container = Azurite.NewContainer();
            var period = new FakePeriod();
            var attachments = Guid.NewGuid().ToString();
            // Seeds the periods file, the zips of two periods, an update log, an archived
            // synchronization log, and a PDF under a folder named by the attachments id.
            foreach (var name in new[] { "financialPeriods.json", "20231231.zip", "20221231.zip", "updates20231231.log",
                "archives/20231231/synchro20231231-202401021030.log", attachments + "/" + Guid.NewGuid() + "/facture-42.pdf" })
            {
                container.UploadBlob(name, BinaryData.FromString("content of " + name));
            }
            var output = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
            var errors = new List<SharedAccountingServiceErrorEventArgs>();
            var service = NewService(container, errors);

            // Only the period paired with the attachments folder is requested, with archives
            // included.
            service.DownloadContainer(period, output, new SharedAccountingDownloaderOptions
            {
                Periods = { Tuple.Create("20231231", attachments) },
                IncludeArchives = true
            });
            // Looks the reference up by name and saves it under the given relative path; the
            // returned path is checked to end in .pdf.
            var reference = service.DownloadReference(period, "facture-42", Path.Combine("pj", "facture"));

            Assert.Empty(errors);
            using (var zip = ZipFile.OpenRead(output))
            {
                // The zip holds the requested period's zip, the update log, the periods file and,
                // through IncludeArchives, the archive log; the other period's zip and the
                // attachment PDF are left out. Names are compared with forward slashes and sorted
                // ordinally.
                Assert.Equal(new[] { "20231231.zip", "archives/20231231/synchro20231231-202401021030.log", "financialPeriods.json", "updates20231231.log" },
                    zip.Entries.Select(e => e.FullName.Replace('\\', '/')).OrderBy(n => n, StringComparer.Ordinal));
            }
            Assert.EndsWith(".pdf", reference);
            // The file starts with the 11 characters of "content of " followed by the attachments
            // id, which shows it came from the blob in that folder.
            Assert.Equal("content of " + attachments, File.ReadAllText(reference).Substring(0, 11 + attachments.Length));
        }
    

        [Fact]
        public void SynchronizeReportsWhyItCanNotRun()
        {
            var container = Azurite.NewContainer();
            var errors = new List<SharedAccountingServiceErrorEventArgs>();
            var synchronized = 0;
            var service = NewService(container, errors);
            service.Synchronized += (s, e) => synchronized++;

            // Four runs, each expected to fail for a different reason: sharing disabled, a siren
            // the link-up service does not know, a locked period, and an update log that is not
            // JSON.
            service.Synchronize(new FakePeriod { SharedAccountingEnabled = false }, false);
            service.Synchronize(new FakePeriod { CompanySiren = "999999999" }, false);
            var locked = new FakePeriod { IsLocked = true };
            // The Journal event is uploaded before the locked run, to show that the run removes
            // the log without applying it.
            container.UploadBlob("updates20231231.log", BinaryData.FromString(Event("Journal", new { Code = "HA", Name = "Achats" })));
            service.Synchronize(locked, false);
            Assert.False(container.GetBlobClient("updates20231231.log").Exists().Value);
            var malformed = new FakePeriod();
            // Passing true to Upload overwrites the blob so the malformed run finds its text.
            container.GetBlobClient("updates20231231.log").Upload(BinaryData.FromString("{not json"), true);
            service.Synchronize(malformed, false);

            Assert.Equal(new[] { SharedAccountingServiceErrorCode.RemoteNotEnabled, SharedAccountingServiceErrorCode.BadCredential,
                SharedAccountingServiceErrorCode.PeriodLocked, SharedAccountingServiceErrorCode.InvalidContent }, errors.Select(e => e.ErrorCode).ToArray());
            // Synchronized is raised on each of the four runs, even though every one of them ended
            // with an error.
            Assert.Equal(4, synchronized);
            Assert.Empty(locked.JournalList);
            Assert.Empty(malformed.JournalList);
            // The malformed log is removed as well, while the period gets no journal.
            Assert.False(container.GetBlobClient("updates20231231.log").Exists().Value);
        }
    }
}
