/*
 * Template folders form a tree, linked down through Items and up through Parent, with each node
 * pointing at one owner template. Add and Remove keep both links in step and mark the owner dirty.
 * Add also sets the owner across the whole added subtree.
 */
using System.Collections.Generic;

namespace CalneLia.MireVan.Services.Models
{
    /// <summary>The kinds of template folders: only the movement folders may be edited by the user.</summary>
    public enum GedTemplateItemType
    {
        Movement,
        MetadonneesAuto,
        GetStock
    }

    /// <summary>A folder of a GED template; every change marks its template dirty.</summary>
    public class GedTemplateItem
    {
        public GedTemplateItem(GedTemplate owner, string text)
        {
            Owner = owner;
            Text = text;
            Name = text;
        }

        public GedTemplate Owner { get; private set; }
        public GedTemplateItem Parent { get; private set; }
        public GedTemplateItemType Type { get; set; }
        public string Text { get; set; }
        public string Name { get; set; }
        public List<GedTemplateItem> Items { get; private set; }

        public void SetText(string text)
        {
            Text = text;
            Name = text;
            Owner.IsDirty = true;
        }

        public void Add(GedTemplateItem item)
        {
            (Items = Items ?? new List<GedTemplateItem>()).Add(item);
            item.Parent = this;
            item.SetOwner(Owner);
            Owner.IsDirty = true;
        }

        public void Remove(GedTemplateItem item)
        {
            // When the item is not a child, nothing changes and the template stays clean; a
            // removed item keeps its Owner.
            if (Items != null && Items.Remove(item))
            {
                item.Parent = null;
                Owner.IsDirty = true;
            }
        }

        /// <summary>A copy of the item and its sub-folders, not yet placed in a tree.</summary>
        public GedTemplateItem Clone()
        {
            var clone = new GedTemplateItem(Owner, Text) { Type = Type, Name = Name };
            // Children are copied through CloneUnder, not Add, so cloning A with child B gives A'
            // with no Parent and B' under A', without marking any template dirty.
            Items?.ForEach(i => (clone.Items = clone.Items ?? new List<GedTemplateItem>()).Add(i.CloneUnder(clone)));
            return clone;
        }

        private GedTemplateItem CloneUnder(GedTemplateItem parent)
        {
            var clone = Clone();
            clone.Parent = parent;
            return clone;
        }

        private void SetOwner(GedTemplate owner)
        {
            Owner = owner;
            Items?.ForEach(i => i.SetOwner(owner));
        }

        public override string ToString() => Text;
    }
}
