using System;

namespace CalneLia.MireVan.Events
{
    /// <summary>A named value the page asks for or hands over.</summary>
    public class ValueEventArgs : EventArgs
    {
        public ValueEventArgs(string name, object value = null)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; set; }
    }
}
