// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
namespace CalneLia.Core.CloudConnector
{
    public interface IIntegrationReport
    {
        Guid BatchId { get; set; }
        string ApplicationName { get; set; }
        string Company { get; set; }
        IntegrationStatus Status { get; }
        IBusinessIntegrationReport BusinessReport { get; }
        string UnexpectedError();
        string ToJson();
    }
}
