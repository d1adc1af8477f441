using System.Drawing;
using System.IO;

namespace DataBuilder.Properties
{
	/// <summary>
	/// The images the forms use. No image files ship with the program, so each is a blank placeholder
	/// made here.
	/// </summary>
	internal static class Resources
	{
		internal static Icon openmode_rwx { get { return BlankIcon(); } }
		internal static Icon openmode_rx { get { return BlankIcon(); } }
		internal static Icon openmode_rw { get { return BlankIcon(); } }
		internal static Icon openmode_r { get { return BlankIcon(); } }
		internal static Icon openmode_rs { get { return BlankIcon(); } }
		internal static Image add3 { get { return new Bitmap(16, 16); } }
		internal static Image refresh { get { return new Bitmap(16, 16); } }
		internal static Image remove { get { return new Bitmap(16, 16); } }

		/// <summary>
		/// A transparent 16x16 icon, 32 bits per pixel: the icon header, one directory entry, the bitmap
		/// header, the pixels and the mask.
		/// </summary>
		static Icon BlankIcon()
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter w = new BinaryWriter(ms);
			int size = 40 + 16 * 16 * 4 + 16 * 4;
			w.Write((short)0); w.Write((short)1); w.Write((short)1);
			w.Write((byte)16); w.Write((byte)16); w.Write((byte)0); w.Write((byte)0);
			w.Write((short)1); w.Write((short)32); w.Write(size); w.Write(22);
			w.Write(40); w.Write(16); w.Write(32); w.Write((short)1); w.Write((short)32);
			w.Write(0); w.Write(16 * 16 * 4 + 16 * 4); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
			w.Write(new byte[16 * 16 * 4]);
			w.Write(new byte[16 * 4]);
			ms.Position = 0;
			return new Icon(ms);
		}
	}
}
