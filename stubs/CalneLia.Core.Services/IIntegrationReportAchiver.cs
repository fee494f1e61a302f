// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System.Threading;
using System.Threading.Tasks;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using CalneLia.Core.CloudConnector;
namespace CalneLia.Core.Services
{
    public interface IIntegrationReportAchiver
    {
        Task ArchiveReportAsync(IIntegrationReport report, CancellationToken cancellationToken = default);
    }
}
