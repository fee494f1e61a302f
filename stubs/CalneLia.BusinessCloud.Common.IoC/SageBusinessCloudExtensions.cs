// Stand-in for the maker's the maker's CalneLia.BusinessCloud.Common library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.BusinessCloud.Common.IoC
{
    /// <summary>Registers the business cloud's common services: none are needed by the calls made here.</summary>
    public static class SageBusinessCloudExtensions
    {
        public static Microsoft.Extensions.DependencyInjection.IServiceCollection AddSageBusinessCloud(this Microsoft.Extensions.DependencyInjection.IServiceCollection services)
        {
            return services;
        }
    }
}
