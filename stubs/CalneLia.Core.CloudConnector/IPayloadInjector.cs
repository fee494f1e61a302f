// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.IO;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using CalneLia.Core.CloudConnector;
namespace CalneLia.Core.CloudConnector
{
    public interface IPayloadInjector
    {
        IIntegrationReport Inject(FindContextResult context, Stream content, Guid batchId);
    }
}
