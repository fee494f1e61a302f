// Stand-in for the maker's CalneLia.Json.ExporterBySchema library: only the members this project calls.
using System;
using System.IO;
using System.Text;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using CalneLia.Core.Log;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CalneLia.Json.ExporterBySchema
{
    /// <summary>
    /// Reads a JSON payload into the context found for its batch and reports what it read: for each
    /// content of the payload format, the value of that name; without contents, the whole payload.
    /// </summary>
    public class PayloadInjector : IPayloadInjector
    {
        private readonly ILogger logger;
        private readonly string name;
        private readonly IPayloadFormat payload;

        public PayloadInjector(ILogger logger, string name, IPayloadFormat payload)
        {
            this.logger = logger;
            this.name = name;
            this.payload = payload;
        }

        public IIntegrationReport Inject(FindContextResult context, Stream content, Guid batchId)
        {
            var report = new PayloadReadReport { BatchId = batchId, Context = context?.ContextIdentifier ?? context?.Context?.ContextName };
            if (context == null || (!context.ContextFound && context.Context == null))
            {
                report.Error = "No context found for the batch";
            }
            else
            {
                if (content.CanSeek) content.Position = 0;
                string text;
                using (var reader = new StreamReader(content, Encoding.UTF8, true, 4096, true))
                {
                    text = reader.ReadToEnd();
                }
                try
                {
                    var read = JToken.Parse(text);
                    if (payload?.Contents != null && payload.Contents.Count > 0)
                    {
                        var contents = new JObject();
                        foreach (var part in payload.Contents)
                        {
                            contents[part.Name] = (read as JObject)?[part.Name];
                        }
                        read = contents;
                    }
                    report.Read = read;
                }
                catch (JsonReaderException ex)
                {
                    report.Error = ex.Message;
                }
            }
            logger?.Debug($"Injector {name}: batch {batchId} {report.Status}");
            return report;
        }
    }
}
