// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.IO
{
    /// <summary>The framework's text stream: text is appended to it.</summary>
    public class CoalaWriteStream : CoalaStream
    {
        private readonly System.Text.StringBuilder text = new System.Text.StringBuilder();

        public void NextPutAll_(string value)
        {
            text.Append(value);
        }

        public void Write(string s) { text.Append(s); }
        public string Contents() { return text.ToString(); }
        public override string ReadToEnd() { return text.ToString(); }

        public void Clear()
        {
            text.Clear();
        }

        public override string ToString()
        {
            return text.ToString();
        }
    }
}
