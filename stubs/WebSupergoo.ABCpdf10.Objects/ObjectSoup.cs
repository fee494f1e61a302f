// Stand-in for ABCpdf (WebSupergoo): a small working replacement, only the members this project calls.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace WebSupergoo.ABCpdf10.Objects
{
    /// <summary>
    /// The indirect objects of a PDF file ("n g obj ... endobj"), found by scanning the file, each kept
    /// as its dictionary text and, for a stream, its raw stream bytes.
    /// </summary>
    public class ObjectSoup
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private static readonly Regex ObjectStart = new Regex(@"(\d+)\s+\d+\s+obj\b", RegexOptions.Compiled);

        internal readonly Dictionary<int, string> Dictionaries = new Dictionary<int, string>();
        internal readonly Dictionary<int, byte[]> Streams = new Dictionary<int, byte[]>();

        internal ObjectSoup(byte[] pdf)
        {
            string text = Latin1.GetString(pdf);
            // Objects are found only by scanning the file text for "n g obj", so objects stored
            // inside compressed object streams are not listed, unlike ABCpdf, which reads those
            // through the file's cross-reference data.
            foreach (Match m in ObjectStart.Matches(text))
            {
                int start = m.Index + m.Length;
                int end = text.IndexOf("endobj", start, StringComparison.Ordinal);
                if (end < 0)
                {
                    continue;
                }

                int stream = text.IndexOf("stream", start, end - start, StringComparison.Ordinal);
                int number = int.Parse(m.Groups[1].Value);
                this.Dictionaries[number] = text.Substring(start, (stream < 0 ? end : stream) - start);
                if (stream >= 0)
                {
                    int dataStart = stream + "stream".Length;
                    dataStart += text[dataStart] == '\r' ? 2 : 1;
                    int dataEnd = text.LastIndexOf("endstream", end, StringComparison.Ordinal);
                    Match length = Regex.Match(this.Dictionaries[number], @"/Length\s+(\d+)(\s+\d+\s+R)?");
                    int len;
                    if (length.Success && !length.Groups[2].Success && dataStart + (len = int.Parse(length.Groups[1].Value)) <= dataEnd)
                    {
                        dataEnd = dataStart + len;
                    }
                    else
                    {
                        while (dataEnd > dataStart && (text[dataEnd - 1] == '\n' || text[dataEnd - 1] == '\r'))
                        {
                            dataEnd--;
                        }
                    }

                    byte[] data = new byte[dataEnd - dataStart];
                    Array.Copy(pdf, dataStart, data, 0, data.Length);
                    this.Streams[number] = data;
                }
            }

            this.Catalog = new Catalog(this);
        }

        public Catalog Catalog { get; }
    }
}
