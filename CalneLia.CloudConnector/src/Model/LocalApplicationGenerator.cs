/*
 * Generator entry with a name, an id and a payload. Because the payload is declared as an
 * interface, its converter attribute names PayloadFormat as the concrete type Json.NET reads it
 * into.
 */
using CalneLia.CloudConnector.Converter;
using CalneLia.Core.CloudConnector;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class LocalApplicationGenerator
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "payload")]
        [Newtonsoft.Json.JsonConverter(typeof(ConcreteConverter<IPayloadFormat, PayloadFormat>))]
        public IPayloadFormat Payload { get; set; }

        [DataMember(Name = "id")]
        public string Id { get; set; }
    }
}
