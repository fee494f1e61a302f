/*
 * Configuration section holding an event list and an option list. Both start empty in the
 * constructor, so a fresh instance can be iterated without null checks.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class LocalApplicationConfiguration
    {
        public LocalApplicationConfiguration()
        {
            Events = new List<LocalApplicationConfigurationEvent>();
            Options = new List<LocalApplicationConfigurationOption>();
        }

        [DataMember(Name = "events")]
        public List<LocalApplicationConfigurationEvent> Events { get; set; }

        [DataMember(Name = "options")]
        public List<LocalApplicationConfigurationOption> Options { get; set; }
    }
}
