// Stand-in for ABCpdf (WebSupergoo): a small working replacement, only the members this project calls.
using System.IO;
using System.IO.Compression;

namespace WebSupergoo.ABCpdf10.Objects
{
    /// <summary>An embedded file stream (/Type /EmbeddedFile).</summary>
    public class EmbeddedFile
    {
        private byte[] data;
        private bool compressed;

        internal EmbeddedFile(string dictionary, byte[] data)
        {
            this.data = data;
            this.compressed = dictionary.Contains("/FlateDecode");
        }

        /// <summary>Removes the stream's Flate compression; false when the data cannot be decompressed.</summary>
        public bool Decompress()
        {
            if (!this.compressed)
            {
                return true;
            }

            try
            {
                // Skips the two-byte zlib header before the deflate data.
                using (var input = new DeflateStream(new MemoryStream(this.data, 2, this.data.Length - 2), CompressionMode.Decompress))
                using (var output = new MemoryStream())
                {
                    input.CopyTo(output);
                    this.data = output.ToArray();
                }

                this.compressed = false;
                return true;
            }
            catch (InvalidDataException)
            {
                return false;
            }
        }

        public byte[] GetData()
        {
            return this.data;
        }
    }
}
