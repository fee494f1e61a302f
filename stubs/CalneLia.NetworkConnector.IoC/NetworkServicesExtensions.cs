// Stand-in for the maker's the maker's CalneLia.NetworkConnector library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.NetworkConnector.IoC
{
    /// <summary>Registers the network connector's services.</summary>
    public static class NetworkServicesExtensions
    {
        public static Microsoft.Extensions.DependencyInjection.IServiceCollection AddNetworkServices(this Microsoft.Extensions.DependencyInjection.IServiceCollection services)
        {
            return Microsoft.Extensions.DependencyInjection.ServiceCollectionServiceExtensions.AddTransient<INetworkActivator, NetworkActivator>(services);
        }
    }
}
