// Stand-in for the maker's CalneLia.Json.ExporterBySchema library: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CalneLia.Json.ExporterBySchema
{
    /// <summary>
    /// Writes the payload of a context as JSON: its name and, for each content of the payload format,
    /// the context's value of that name (an entity context's value, else the property of the context or
    /// of the object it wraps); without contents, the simple properties of that object.
    /// </summary>
    public class PayloadGenerator : IPayloadGenerator
    {
        private readonly ILogger logger;
        private readonly string name;
        private readonly IPayloadFormat payload;

        public PayloadGenerator(ILogger logger, string name, string id, IPayloadFormat payload)
        {
            this.logger = logger;
            this.name = name;
            this.payload = payload;
            Id = id;
        }

        public string Id { get; }

        public IPayLoadInfoValue Generate(IContext context, Stream output)
        {
            var source = (context as WrapperContext)?.Value ?? context;
            var json = new JObject { ["context"] = context.ContextName };
            if (payload?.Contents == null || payload.Contents.Count == 0)
            {
                json.Merge(Describe(source, 1));
            }
            else
            {
                foreach (var content in payload.Contents)
                {
                    json[content.Name] = Describe(context is IEntityContext entity ? entity.GetValue(content.Name) : Property(source, content.Name), 1);
                }
            }

            var bytes = Encoding.UTF8.GetBytes(json.ToString(Formatting.None));
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
            var info = new GeneratedPayload(payload?.Filename ?? name + ".json", "application/" + (payload?.Format ?? "json"), bytes);
            logger?.Debug($"Payload {info.Name} generated ({bytes.Length} bytes) for {context.ContextName}");
            return info;
        }

        /// <summary>One context gives one payload.</summary>
        public IEnumerable<IPayLoadInfoValue> GenerateAll(IContext context, bool allPeriods)
        {
            using (var stream = new MemoryStream())
            {
                return new[] { Generate(context, stream) };
            }
        }

        private static object Property(object source, string propertyName)
        {
            return source?.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)?.GetValue(source);
        }

        /// <summary>A simple value as itself, a list item by item, an object by its simple properties (to the depth given).</summary>
        private static JToken Describe(object value, int depth)
        {
            if (value == null) return JValue.CreateNull();
            var type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || value is string || value is decimal || value is DateTime || value is DateTimeOffset || value is Guid)
                return JToken.FromObject(value);
            if (depth < 0) return JValue.CreateNull();
            if (value is IEnumerable items)
                return new JArray(items.Cast<object>().Select(i => Describe(i, depth - 1)).Where(t => t.Type != JTokenType.Null));
            var json = new JObject();
            foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                object propertyValue;
                try { propertyValue = property.GetValue(value); } catch (TargetInvocationException) { continue; }
                var token = Describe(propertyValue, depth - 1);
                if (token.Type != JTokenType.Null) json[property.Name] = token;
            }
            return json;
        }
    }
}
