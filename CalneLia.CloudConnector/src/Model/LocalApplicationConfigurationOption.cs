/*
 * Option declared in configuration, with a name, a type and an editable flag that is kept as a
 * string.
 */
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class LocalApplicationConfigurationOption
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "editable")]
        public string Editable { get; set; }
    }
}
