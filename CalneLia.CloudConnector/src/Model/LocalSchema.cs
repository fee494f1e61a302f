/*
 * Partial view of a JSON Schema document: "$id", "$schema", title and type as strings. Definitions
 * and allOf are kept as untyped objects whose runtime shape depends on the deserializer.
 */
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class LocalSchema
    {
        [DataMember(Name = "$id")]
        public string Id { get; set; }

        [DataMember(Name = "$schema")]
        public string Schema { get; set; }

        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "definitions")]
        public object Definitions { get; set; }

        [DataMember(Name = "allOf")]
        public object AllOf { get; set; }
    }
}
