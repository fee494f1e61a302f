/*
 * Window definition whose menu bar items, tool bar items and events come from JSON. After loading,
 * BuildReference must be called so that every menu item, at any depth, and every event points back
 * to this window; until then their Window is null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class LocalApplicationWindow
    {
        public LocalApplicationWindow()
        {
            MenuBarItems = new List<LocalApplicationMenu>();
            ToolBarItems = new List<LocalApplicationMenu>();
            Events = new List<LocalApplicationEvent>();
        }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "menubarItems")]
        public List<LocalApplicationMenu> MenuBarItems { get; set; }

        [DataMember(Name = "toolbarItems")]
        public List<LocalApplicationMenu> ToolBarItems { get; set; }

        [DataMember(Name = "events")]
        public List<LocalApplicationEvent> Events { get; set; }

        public void BuildReference()
        {
            // SetWindow on a top-level menu recurses into its children, so nested items are
            // covered; events are set at one level only.
            MenuBarItems?.ForEach(i => i.SetWindow(this));
            ToolBarItems?.ForEach(i => i.SetWindow(this));
            Events?.ForEach(e => e.SetWindow(this));
        }
    }
}
