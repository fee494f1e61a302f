// Stand-in for the maker's the maker's CalneLia.BusinessCloud.AccessControl library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.BusinessCloud.AccessControl.IoC
{
    /// <summary>Registers the access control client at its URL: no call made here uses it.</summary>
    public static class AccessControlClientExtensions
    {
        public static Microsoft.Extensions.DependencyInjection.IServiceCollection AddAccessControlClient(this Microsoft.Extensions.DependencyInjection.IServiceCollection services, string url)
        {
            return services;
        }
    }
}
