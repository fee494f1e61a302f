// Stand-in for the maker's the maker's CalneLia.BusinessCloud.LedgerService library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.BusinessCloud.LedgerService.IoC
{
    /// <summary>Registers the ledger service client at its URL: no call made here uses it.</summary>
    public static class LedgerServiceClientExtensions
    {
        public static Microsoft.Extensions.DependencyInjection.IServiceCollection AddLedgerServiceClient(this Microsoft.Extensions.DependencyInjection.IServiceCollection services, string url)
        {
            return services;
        }
    }
}
