// Stand-in for the maker's LanvaFen.Tools library: only the members this project calls.
using System;
using System.IO;
using System.Xml.Serialization;

namespace LanvaFen.Tools
{
    /// <summary>Writes an object to an XML file and reads it back, with the .NET XmlSerializer.</summary>
    public static class XmlHelper
    {
        public static void Serialize(string pathFileName, object value)
        {
            XmlSerializer serializer = new XmlSerializer(value.GetType());
            using (StreamWriter writer = new StreamWriter(pathFileName))
            {
                serializer.Serialize(writer, value);
            }
        }

        public static object Deserialize(string pathFileName, Type type)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            using (StreamReader reader = new StreamReader(pathFileName))
            {
                return serializer.Deserialize(reader);
            }
        }
    }
}
