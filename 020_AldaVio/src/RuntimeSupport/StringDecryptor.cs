using System;
using System.Text;
using System.Reflection.Emit;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Linq;

namespace RuntimeSupport
{
	internal partial class StringDecryptor : LicenseProvider
	{
		#region System Methods -----------------------------------------------------------------------------------------------------------------------------------------
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static string Decrypt(string b)
		{
			byte[] bytes = new byte[32]; // key placeholder
			byte[] bytes1 = new byte[16]; // IV placeholder

			System.Security.Cryptography.RijndaelManaged rijndaelManaged = new RijndaelManaged();
			rijndaelManaged.Mode = CipherMode.CBC;
			// The 32-byte key gives a 256-bit key, and the 16-byte IV matches the default 128-bit
			// block.
			System.Security.Cryptography.ICryptoTransform cryptoTransform = rijndaelManaged.CreateDecryptor(bytes, bytes1);
			System.IO.MemoryStream memoryStream = new MemoryStream();
			System.Security.Cryptography.CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);

			// Throws FormatException on input that is not Base64, and ArgumentNullException on
			// null.
			byte[] input = Convert.FromBase64String(b);

			cryptoStream.Write(input, 0, input.Length);
			// The final block stays buffered until FlushFinalBlock, so the output must be read
			// only after it. Bad padding or a length not a multiple of 16 throws
			// CryptographicException.
			cryptoStream.FlushFinalBlock();

			string cd = Encoding.UTF8.GetString(memoryStream.ToArray());

			memoryStream.Close();
			cryptoStream.Close();

			return cd;
		}
		
#endregion

	}
}
