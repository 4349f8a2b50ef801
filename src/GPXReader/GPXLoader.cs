/*
 * Reads a GPX 1.1 file from disk and deserializes it with XmlSerializer into the gpxType tree
 * exposed through Info.
 */
using System.IO;
using System.Xml.Serialization;

namespace GPXReader
{
    public class GPXLoader
    {
        public gpxType Info { get; private set; }

        public GPXLoader(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(gpxType));
            using (FileStream stream = File.OpenRead(fileName))
            {
                Info = (gpxType)serializer.Deserialize(stream);
            }
        }
    }
}
