using System.IO;
using System.Xml.Serialization;

namespace OpenPianoSchematico.Utils
{
    /// <summary>
    /// Writes an object to an XML file and reads it back, through XmlSerializer.
    /// </summary>
    public static class XmlIo
    {
        public static void Write<T>(T obj, string filename)
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));
            using (StreamWriter sw = new StreamWriter(filename))
            {
                xs.Serialize(sw, obj);
            }
        }

        public static T Read<T>(string filename)
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));
            using (StreamReader sr = new StreamReader(filename))
            {
                return (T)xs.Deserialize(sr);
            }
        }
    }
}
