/*
 * Configuration event with type, action and context strings. ApplicationId has no DataMember
 * attribute, so it is set in code rather than read from JSON.
 */
using System;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class LocalApplicationConfigurationEvent
    {
        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "action")]
        public string Action { get; set; }

        [DataMember(Name = "context")]
        public string Context { get; set; }

        public Guid ApplicationId { get; set; }
    }
}
