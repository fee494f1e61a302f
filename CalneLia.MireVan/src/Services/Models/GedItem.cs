using System;
using System.Collections.Generic;
using System.Linq;

namespace CalneLia.MireVan.Services.Models
{
    /// <summary>A folder or file of the document manager, with its place in the tree.</summary>
    public class GedItem : ICloneable
    {
        public GedItemType Type { get; set; }
        public string Text { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        public string Extension { get; set; }
        public bool ReadOnly { get; set; }
        public bool IsExpanded { get; set; }
        /// <summary>Whether its content has been read from the disk.</summary>
        public bool Initialized { get; set; }
        public long Size { get; set; }
        public DateTime LastWriteTime { get; set; }
        public GedItem Parent { get; set; }
        public List<GedItem> Items { get; set; }

        /// <summary>The texts of the item and its parents from the root, joined by the separator.</summary>
        public string GetFullPath(string separator)
        {
            var texts = new List<string>();
            for (var item = this; item != null; item = item.Parent)
            {
                texts.Insert(0, item.Text);
            }
            return string.Join(separator, texts);
        }

        public object Clone()
        {
            var clone = (GedItem)MemberwiseClone();
            clone.Items = Items?.ToList();
            return clone;
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>The group an item's listing is sorted by: the supplier group comes first.</summary>
    public enum GedItemGroup
    {
        None,
        Supplier
    }
}
