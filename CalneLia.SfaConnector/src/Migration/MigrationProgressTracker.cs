using System;
using System.Collections.Generic;

namespace CalneLia.SfaConnector.Migration
{
    /// <summary>
    /// The progress of the migrations of this run, by kind: total, processed and the failed items.
    /// ValidateState throws when the processed and failed items do not add up to the total.
    /// </summary>
    internal class MigrationProgressTracker<T> : IMigrationProgressTracker<T>
    {
        internal class Progress
        {
            public int Total;
            public int Processed;
            public List<string> Failed = new List<string>();
        }

        private readonly Dictionary<T, Progress> progress = new Dictionary<T, Progress>();

        public Progress Of(T data) => progress[data];

        public void StartNewMigration(T data, int total) { lock (progress) progress[data] = new Progress { Total = total }; }
        public void IncrementProcessed(T data) { lock (progress) progress[data].Processed++; }
        public void IncrementFailed(T data, string item) { lock (progress) progress[data].Failed.Add(item); }

        public void ValidateState(T data)
        {
            var p = Of(data);
            if (p.Processed + p.Failed.Count != p.Total)
            {
                throw new InvalidOperationException($"Migration of {data}: {p.Processed} processed and {p.Failed.Count} failed of {p.Total}");
            }
        }
    }
}
