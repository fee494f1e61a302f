// Stand-in for the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Services
{
    /// <summary>The site's document store.</summary>
    public class MongoDbService
    {
        /// <summary>Dumps the store: no store runs here, nothing to dump.</summary>
        public System.Threading.Tasks.Task DumpAsync()
        {
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
