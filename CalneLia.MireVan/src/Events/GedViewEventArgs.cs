using System;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.Ged;

namespace CalneLia.MireVan.Events
{
    /// <summary>An item of the document manager's views (selected, double-clicked).</summary>
    public class GedViewEventArgs : EventArgs
    {
        public GedViewEventArgs(GedItem item)
        {
            Item = item;
        }

        public GedItem Item { get; }
    }

    /// <summary>Files dropped on, or dragged from, the document manager's list.</summary>
    public class GedViewDropEventArgs : EventArgs
    {
        public GedViewDropEventArgs(GedDatasToDrag gedDatasToDrag)
        {
            GedDatasToDrag = gedDatasToDrag;
        }

        public GedDatasToDrag GedDatasToDrag { get; }
    }
}
