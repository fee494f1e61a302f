// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System.Collections.Generic;
using System.IO;
namespace CalneLia.Core.CloudConnector
{
    public interface IPayloadGenerator
    {
        string Id { get; }
        IPayLoadInfoValue Generate(IContext context, Stream output);
        IEnumerable<IPayLoadInfoValue> GenerateAll(IContext context, bool allPeriods);
    }
}
