/*
 * One content entry of a payload, with name, format, schema and binding strings. It is the
 * concrete type that PayloadFormat's converter uses for its IPayloadContent list.
 */
using CalneLia.Core.CloudConnector;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class PayloadContent : IPayloadContent
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "format")]
        public string Format { get; set; }

        [DataMember(Name = "schema")]
        public string Schema { get; set; }

        [DataMember(Name = "binding")]
        public string Binding { get; set; }
    }
}
