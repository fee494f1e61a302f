// Stand-in for the maker's the maker's CalneLia.NetworkConnector library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.NetworkConnector
{
    /// <summary>Turns the firm's network service on.</summary>
    public interface INetworkActivator
    {
        System.Threading.Tasks.Task EnableAsync(System.Threading.CancellationToken cancellationToken);
    }
}
