// Stand-in for the maker's the maker's CalneLia.NetworkConnector library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.NetworkConnector
{
    /// <summary>Turns the firm's network service on: there is no network service to call here, so it completes at once.</summary>
    public class NetworkActivator : INetworkActivator
    {
        public System.Threading.Tasks.Task EnableAsync(System.Threading.CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
