using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    /// <summary>
    /// Database section of a local application definition: the events raised on database changes.
    /// </summary>
    [DataContract]
    public class LocalApplicationDatabase
    {
        public LocalApplicationDatabase()
        {
            Events = new List<LocalApplicationDatabaseEvent>();
        }

        [DataMember(Name = "events")]
        public List<LocalApplicationDatabaseEvent> Events { get; set; }
    }
}
