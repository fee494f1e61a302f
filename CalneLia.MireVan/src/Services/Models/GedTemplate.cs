using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CalneLia.MireVan.Services.Models
{
    /// <summary>A GED template: a named tree of folders (its root item) that a company's GED can be built from.</summary>
    public class GedTemplate : INotifyPropertyChanged
    {
        private bool isDirty;

        public GedTemplate(string name)
        {
            Name = name;
            Root = new GedTemplateItem(this, name);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; }
        public string Text => Name;
        public GedTemplateItem Root { get; }

        /// <summary>Whether the template changed since it was read or saved.</summary>
        public bool IsDirty
        {
            get => isDirty;
            set
            {
                if (isDirty != value)
                {
                    isDirty = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsDirty)));
                }
            }
        }

        /// <summary>The item at the path of texts from the root (the first text is the root's), or null.</summary>
        public GedTemplateItem FindItem(List<string> paths)
        {
            if (paths.Count == 0 || paths[0] != Root.Text)
            {
                return null;
            }
            var item = Root;
            foreach (var text in paths.Skip(1))
            {
                item = item.Items?.Find(i => i.Text == text);
                if (item == null)
                {
                    return null;
                }
            }
            return item;
        }

        public override string ToString() => Text;
    }
}
