// Stand-in for the maker's the maker's CalneLia.BusinessCloud.ConnectedBridge library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.BusinessCloud.ConnectedBridge.IoC
{
    /// <summary>Registers the connected bridge client at its URL: no call made here uses it.</summary>
    public static class ConnectedBridgeClientExtensions
    {
        public static Microsoft.Extensions.DependencyInjection.IServiceCollection AddConnectedBridgeClient(this Microsoft.Extensions.DependencyInjection.IServiceCollection services, string url)
        {
            return services;
        }
    }
}
