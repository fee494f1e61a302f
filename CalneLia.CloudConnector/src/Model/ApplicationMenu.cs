/*
 * Menu entry holding display data, an image, an asynchronous action and child entries, so menus
 * can form a tree.
 */
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Contact;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;

namespace CalneLia.CloudConnector.Model
{
    public class ApplicationMenu : IApplicationMenu
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string Tooltip { get; set; }
        /// <summary>
        /// This is null unless it is set, so callers must check it before awaiting the returned
        /// task.
        /// </summary>
        public Func<Task> Action { get; set; }
        public Image Image { get; set; }
        public IApplicationEntity Application { get; set; }
        public List<IApplicationMenu> MenuItems { get; set; }
    }
}
