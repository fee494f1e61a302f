using System;

using System.Runtime.InteropServices;

namespace CalneLia.MireVan.Models
{
    /// <summary>
    /// A tile of the main window: its id (negative when the application is not available), its
    /// name and tip, its colour and what a click runs.
    /// </summary>
    [ComVisible(true)]
    public class MireVanCommand
    {
        public MireVanCommand(object id, string name)
            : this(id, name, name)
        {
        }

        public MireVanCommand(object id, string name, string text)
        {
            Id = id;
            Name = name;
            Text = text;
        }

        public object Id { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public string Tips { get; set; }
        public string Type { get; set; }
        public bool Enable { get; set; } = true;
        public bool isForCompany { get; set; }
        public bool isForEntity { get; set; }

        [ComVisible(false)]
        public BaseModel.Color? BackColor { get; set; }

        [ComVisible(false)]
        public Action Action { get; set; }

        /// <summary>Runs at a right click on the tile, with the click's position.</summary>
        [ComVisible(false)]
        public Action<int, int> OpenContextMenuAction { get; set; }

        public void Execute()
        {
            Action?.Invoke();
        }

        public void OpenContextMenu(int x, int y)
        {
            OpenContextMenuAction?.Invoke(x, y);
        }
    }
}
