/*
 * UI resource described by a name and a type, with its content carried inline as a raw data
 * string.
 */
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class LocalApplicationResource
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "rawData")]
        public string RawData { get; set; }
    }
}
