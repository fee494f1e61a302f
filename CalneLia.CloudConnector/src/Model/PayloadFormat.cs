/*
 * Payload description with a format, a file name and a list of contents.
 */
using Newtonsoft.Json;
using CalneLia.CloudConnector.Converter;
using CalneLia.Core.CloudConnector;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class PayloadFormat : IPayloadFormat
    {
        [DataMember(Name = "format")]
        public string Format { get; set; }

        [DataMember(Name = "filename")]
        public string Filename { get; set; }

        /// <summary>
        /// Json.NET reads each entry of "contents" through a converter that names PayloadContent as
        /// the concrete type for the interface. The list stays null when the key is absent.
        /// </summary>
        [DataMember(Name = "contents")]
        [JsonProperty("contents", ItemConverterType = typeof(ConcreteConverter<IPayloadContent, PayloadContent>))]
        public List<IPayloadContent> Contents { get; set; }
    }
}
