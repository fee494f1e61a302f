/*
 * Database event described by type, cluster and action. ApplicationId has no DataMember attribute,
 * so it is excluded from serialization and set in code.
 */
using System;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class LocalApplicationDatabaseEvent
    {
        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "cluster")]
        public string Cluster { get; set; }

        [DataMember(Name = "action")]
        public string Action { get; set; }

        public Guid ApplicationId { get; set; }
    }
}
