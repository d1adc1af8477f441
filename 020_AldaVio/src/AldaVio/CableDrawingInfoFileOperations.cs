using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace AldaVio
{
    /// <summary>
    /// Uses to serialize and de-serialize the cable drawing info to an XML file.
    /// </summary>
    [Serializable]
    public static class CableDrawingInfoFileOperations
    {
        public static DrawCableInfo LoadFromFile(string fileName)
        {
            // A missing file yields null rather than an exception, so callers must check for null.
            if (File.Exists(fileName) == false) return null;

            XmlSerializer serializer = new XmlSerializer(typeof(DrawCableInfo));

            TextReader reader = new StreamReader(fileName);

            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are ignored and no resolver is set, so the file cannot pull in external
            // entities or documents while it is read.
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;

            try
            {
                DrawCableInfo obj = (DrawCableInfo)serializer.Deserialize(XmlReader.Create(reader, settings));

                return obj;
            }
            finally
            {
                // The reader is closed even when deserialization throws; the exception still
                // propagates.
                reader.Close();
            }
        }

        public static void SaveAs(String filename, DrawCableInfo item)
        {
            //1. Serilize

            XmlSerializer serializer;

            serializer = new XmlSerializer(typeof(DrawCableInfo));

            // StreamWriter overwrites any existing file at this path.
            TextWriter writer = new StreamWriter(filename);

            try
            {
                serializer.Serialize(writer, item);
            }
            finally
            {
                writer.Close();
            }
        }
    }
}
