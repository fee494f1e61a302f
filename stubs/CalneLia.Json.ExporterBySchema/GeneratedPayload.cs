// Stand-in for the maker's CalneLia.Json.ExporterBySchema library: only the members this project calls.
using CalneLia.Core.CloudConnector;

namespace CalneLia.Json.ExporterBySchema
{
    /// <summary>A generated payload: its file name, content type and content.</summary>
    public class GeneratedPayload : IPayLoadInfoValue, IPayloadInfo
    {
        public GeneratedPayload(string name, string contentType, byte[] content)
        {
            Name = name;
            ContentType = contentType;
            Content = content;
        }

        public IPayloadInfo PayloadInfo => this;
        public byte[] Content { get; }
        /// <summary>The generator flushes the stream it writes.</summary>
        public bool IsMemoryStreamFlushed => true;
        public string Name { get; }
        public string ContentType { get; }
    }
}
