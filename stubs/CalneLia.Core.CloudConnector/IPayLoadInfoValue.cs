// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector
{
    public interface IPayLoadInfoValue
    {
        IPayloadInfo PayloadInfo { get; }
        byte[] Content { get; }
        bool IsMemoryStreamFlushed { get; }
    }
}
