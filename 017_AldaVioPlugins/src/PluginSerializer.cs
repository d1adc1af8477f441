/*
 * Reads and writes a PluginInfo as XML through XmlSerializer, and each method closes its stream in
 * a finally block so the file is released even when serialization throws.
 */
using System.Xml.Serialization;

namespace AldaVio.Plugins
{
    public class PluginSerializer
    {
        public static PluginInfo LoadFromFile(string fileName)
        {
            // A null or missing path returns null instead of throwing, but malformed XML still
            // throws from Deserialize.
            if (fileName == null)
                return null;
            if (!System.IO.File.Exists(fileName))
                return null;
            XmlSerializer xs = new XmlSerializer(typeof(PluginInfo));
            System.IO.StreamReader sr = new System.IO.StreamReader(fileName);
            PluginInfo item = null;
            try
            {
                item = (PluginInfo)xs.Deserialize(sr);
                sr.Close();
            }
            finally
            {
                sr.Close();
            }
            return item;
        }
        public static void SaveAs(string filename, PluginInfo item)
        {
            XmlSerializer xs = new XmlSerializer(typeof(PluginInfo));
            // Creates the file or overwrites an existing one.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(filename);
            try
            {
                xs.Serialize(sw, item);
            }
            finally
            {
                sw.Close();
            }
        }
    }
}
