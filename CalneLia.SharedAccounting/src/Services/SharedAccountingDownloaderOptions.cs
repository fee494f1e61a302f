using System;
using System.Collections.Generic;

namespace CalneLia.SharedAccounting.Services
{
    /// <summary>
    /// What a container download takes: for each period its code (Item1, yyyyMMdd, naming the
    /// period zip, updates and archive files) and the uuid naming its attachments folder (Item2),
    /// and whether archives and attachments come too.
    /// </summary>
    public class SharedAccountingDownloaderOptions
    {
        public List<Tuple<string, string>> Periods { get; set; } = new List<Tuple<string, string>>();

        public bool IncludeArchives { get; set; }

        public bool IncludeAttachments { get; set; }
    }
}
