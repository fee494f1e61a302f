/*
 * Menu definition read from JSON as a tree through MenuItems; ApplicationId, Window and Image are
 * runtime-only. SetApplicationId and SetWindow each recurse through MenuItems, so one call on a
 * root reaches every descendant.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class LocalApplicationMenu
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "text")]
        public string Text { get; set; }

        [DataMember(Name = "tooltip")]
        public string Tooltip { get; set; }

        [DataMember(Name = "action")]
        public string Action { get; set; }

        /// <summary>
        /// Holds the JSON "image" value, while Image holds a loaded picture that nothing here
        /// fills.
        /// </summary>
        [DataMember(Name = "image")]
        public string ImageFile { get; set; }

        [DataMember(Name = "items")]
        public List<LocalApplicationMenu> MenuItems { get; set; }

        public Image Image { get; set; }

        public Guid ApplicationId { get; private set; }

        public LocalApplicationWindow Window { get; private set; }

        public void SetApplicationId(Guid applicationId)
        {
            this.ApplicationId = applicationId;

            // The null check skips leaves that have no "items" array. For example, a root with two
            // children that each have one child gives four items the id.
            this.MenuItems?.ForEach(m => m.SetApplicationId(applicationId));
        }

        public void SetWindow(LocalApplicationWindow window)
        {
            this.Window = window;

            this.MenuItems?.ForEach(m => m.SetWindow(window));
        }
    }
}
