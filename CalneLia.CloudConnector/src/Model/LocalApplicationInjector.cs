/*
 * Injector entry: a name plus a payload, which Json.NET reads through a converter that names
 * PayloadFormat as the concrete type for IPayloadFormat.
 */
using CalneLia.CloudConnector.Converter;
using CalneLia.Core.CloudConnector;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class LocalApplicationInjector
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "payload")]
        [Newtonsoft.Json.JsonConverter(typeof(ConcreteConverter<IPayloadFormat, PayloadFormat>))]
        public IPayloadFormat Payload { get; set; }
    }
}
