// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
namespace CalneLia.Core.Services
{
    public interface ICloudConnectorService
    {
        bool ServiceEnabled { get; }
        IEnumerable<ILocalApplication> GetLocalApplications(Guid companyId);
    }
}
