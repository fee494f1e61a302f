// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.IoC
{
    /// <summary>Registers the framework's services: the site's contacts and collaborators services.</summary>
    public static class KernelServicesExtensions
    {
        public static Microsoft.Extensions.DependencyInjection.IServiceCollection AddCalneLiaKernelServices(this Microsoft.Extensions.DependencyInjection.IServiceCollection services)
        {
            Microsoft.Extensions.DependencyInjection.ServiceCollectionServiceExtensions.AddTransient<CalneLia.Core.Services.IContactsService>(services, p => CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().ContactsService);
            Microsoft.Extensions.DependencyInjection.ServiceCollectionServiceExtensions.AddTransient<CalneLia.Core.Services.ICollaboratorsService>(services, p => CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().CollaboratorsService);
            return services;
        }
    }
}
