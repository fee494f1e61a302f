/*
 * Named link entry with a target string and a condition string; nothing here evaluates the
 * condition.
 */
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class LocalApplicationLink
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "link")]
        public string Link { get; set; }

        [DataMember(Name = "condition")]
        public string Condition { get; set; }
    }
}
