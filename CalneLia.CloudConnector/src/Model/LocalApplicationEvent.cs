/*
 * Window event whose type and action come from JSON. ApplicationId and Window are runtime-only.
 * Window changes only through SetWindow, which LocalApplicationWindow.BuildReference calls.
 */
using System;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class LocalApplicationEvent
    {
        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "action")]
        public string Action { get; set; }

        public Guid ApplicationId { get; set; }

        public LocalApplicationWindow Window { get; private set; }

        public void SetWindow(LocalApplicationWindow window)
        {
            this.Window = window;
        }
    }
}
