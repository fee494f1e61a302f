/*
 * User interface section listing windows and resources. The constructor starts both lists empty,
 * but a deserializer that skips constructors leaves them null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class LocalApplicationUserInterface
    {
        public LocalApplicationUserInterface()
        {
            Windows = new List<LocalApplicationWindow>();
            Resources = new List<LocalApplicationResource>();
        }

        [DataMember(Name = "windows")]
        public List<LocalApplicationWindow> Windows { get; set; }

        [DataMember(Name = "resources")]
        public List<LocalApplicationResource> Resources { get; set; }
    }
}
