// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System.Collections.Generic;
namespace CalneLia.Core.CloudConnector
{
    public interface IPayloadFormat
    {
        string Format { get; set; }
        string Filename { get; set; }
        List<IPayloadContent> Contents { get; set; }
    }
}
