using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace AldaVio.FormImages
{
    /// <summary>
    /// Reads the resource tables of the forms whose designers load image lists (ImageStream) and
    /// then name their images: no image of the program is in the repository, so each table
    /// (FormImages/&lt;form&gt;.resources) lists, after the resource header that names this
    /// reader, one "key&lt;tab&gt;count" line per image list, and each gives a list of that many
    /// blank 16x16 images, in the image-list stream format the designers read. A
    /// "key&lt;tab&gt;type&lt;tab&gt;value" line gives a value the designer casts (a mask's type,
    /// place holder, flags), converted from its text by the type's converter.
    /// </summary>
    public class BlankImageListReader : IResourceReader
    {
        readonly Hashtable entries = new Hashtable();

        public BlankImageListReader(Stream stream)
        {
            BinaryReader header = new BinaryReader(stream);
            header.ReadInt32();
            header.ReadInt32();
            stream.Seek(header.ReadInt32(), SeekOrigin.Current);
            foreach (string line in new StreamReader(stream).ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = line.Split('\t');
                entries[parts[0]] = parts.Length == 2 ? (object)BlankImages(int.Parse(parts[1]))
                    : TypeDescriptor.GetConverter(Type.GetType(parts[1], true)).ConvertFromInvariantString(parts[2]);
            }
        }

        static ImageListStreamer BlankImages(int count)
        {
            // The stream format: "MSFt", then run-length pairs (count, byte) of the image-list
            // header and one bitmap holding the images four to a row.
            MemoryStream bitmap = new MemoryStream();
            using (Bitmap strip = new Bitmap(16 * 4, 16 * Math.Max(1, (count + 3) / 4), PixelFormat.Format24bppRgb))
                strip.Save(bitmap, ImageFormat.Bmp);
            MemoryStream raw = new MemoryStream();
            BinaryWriter w = new BinaryWriter(raw);
            w.Write((ushort)0x4C49); w.Write((ushort)0x101); w.Write((ushort)count); w.Write((ushort)count);
            w.Write((ushort)4); w.Write((ushort)16); w.Write((ushort)16); w.Write(0xFFFFFFFF); w.Write((ushort)0x18);
            for (int i = 0; i < 4; i++) w.Write((short)-1);
            w.Write(bitmap.ToArray());
            w.Flush();
            byte[] bytes = raw.ToArray();
            MemoryStream data = new MemoryStream();
            data.Write(new byte[] { (byte)'M', (byte)'S', (byte)'F', (byte)'t' }, 0, 4);
            for (int i = 0; i < bytes.Length; )
            {
                int run = 1;
                while (i + run < bytes.Length && bytes[i + run] == bytes[i] && run < 255) run++;
                data.WriteByte((byte)run);
                data.WriteByte(bytes[i]);
                i += run;
            }
            SerializationInfo info = new SerializationInfo(typeof(ImageListStreamer), new FormatterConverter());
            info.AddValue("Data", data.ToArray());
            return (ImageListStreamer)Activator.CreateInstance(typeof(ImageListStreamer), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { info, new StreamingContext() }, null);
        }

        public IDictionaryEnumerator GetEnumerator()
        {
            return entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }
}
