// Stand-in for ABCpdf (WebSupergoo): a small working replacement, only the members this project calls.
using System;
using System.IO;
using WebSupergoo.ABCpdf10.Objects;

namespace WebSupergoo.ABCpdf10
{
    /// <summary>A PDF document; this stand-in only reads one to reach its objects.</summary>
    public class Doc : IDisposable
    {
        public ObjectSoup ObjectSoup { get; private set; } = new ObjectSoup(new byte[0]);

        public void Read(string path)
        {
            this.ObjectSoup = new ObjectSoup(File.ReadAllBytes(path));
        }

        public void Dispose()
        {
            this.ObjectSoup = null;
        }
    }
}
