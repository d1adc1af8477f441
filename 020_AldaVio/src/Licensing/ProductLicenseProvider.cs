/*
 * Holds two nested parts of the license provider. LicenseKey turns eight fields into one
 * name/value text line in a shared buffer, encrypts it with Rijndael in CBC mode and returns the
 * result as Base64. LicenseSettings fills its many fields with defaults when constructed. Its
 * Verify method splits a byte block into two length-defined parts and passes both to a
 * three-argument check that returns a bool.
 */
namespace Licensing
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.IO;
	using System.Security.Cryptography;
	using System.Text;

	internal partial class ProductLicenseProvider : LicenseProvider
	{
		internal partial class LicenseKey
		{
			/// <summary>
			/// Clears the buffer, then appends eight name/value pairs in a fixed order, so the
			/// plaintext depends on that order. The text is encoded as UTF-16 (Encoding.Unicode)
			/// and encrypted with the given key and IV; CreateEncryptor throws if their sizes don't
			/// fit Rijndael. The Base64 ciphertext is stored back into the buffer and also
			/// returned, so the buffer holds ciphertext after this call, not plaintext.
			/// </summary>
			internal string Encrypt(byte[] key, byte[] iv)
			{
				CPAEMABOBFAGGKOGAFKIFLCALHFPPDBFGEKA = "";
				this.AppendName(BGMMOKAKIDEGCGOCABOGBFLJACJEBKGKDCOG.HGFDMDBFIMGLDHJHMLOKANFPGPMGLDNKNDDE);
				this.AppendValue(this.FNGNIGKJMABLKGAHIMHDJALHDPEHGDMKMLBP);
				this.AppendName(BGMMOKAKIDEGCGOCABOGBFLJACJEBKGKDCOG.MOLCNKIALKBKBOJACENPGEMABKIPIMPDBKKH);
				this.AppendValue(this.IDKKJHEDJJLCJLLBODFGKCCDCHJAACPHDDOG);
				this.AppendName(BGMMOKAKIDEGCGOCABOGBFLJACJEBKGKDCOG.FAGOPPBCJIKBCKHLGNAPLJMHPHJKAHHHBIBJ);
				this.AppendValue(this.NIEIGAOOCELGJGABFBAPKCMMEPBOHBCADIJN);
				this.AppendName(BGMMOKAKIDEGCGOCABOGBFLJACJEBKGKDCOG.AIBIBEJOOEOAEGACMGMEFDIKLMMGMIIKHMJM);
				this.AppendValue(this.JEMGFBDKEJLCBKBLFJOBBGIMKGOPLBEFHIIH);
				this.AppendName(BGMMOKAKIDEGCGOCABOGBFLJACJEBKGKDCOG.CPBOFGEEFCOHFPDJMLCAIHOCPDOGJGLGKGIO);
				this.AppendValue(this.BMOCKIEGJLENOLBKHMMHELIPHBNNJJHKPOFG);
				this.AppendName(BGMMOKAKIDEGCGOCABOGBFLJACJEBKGKDCOG.OJMPEFFMOLCMPFPNKOPIMNLIJDGEHBJELNAC);
				this.AppendValue(this.BIGJOCKNBKCJACGHJOCGINFOCLDLJANNKMHP);
				this.AppendName(BGMMOKAKIDEGCGOCABOGBFLJACJEBKGKDCOG.EOACGHONJKLPELEKDINLGBDEGBLALEJMFBIE);
				this.AppendValue(this.OMAENMEOMNGOIKJOGCPOIFKJNFMEBHHJOBDF);
				this.AppendName(BGMMOKAKIDEGCGOCABOGBFLJACJEBKGKDCOG.DGGGKEIBNBHLFBNCLFOGMKFBDEICJBHKENEJ);
				this.AppendValue(this.CFKPHJHNDODHFBENBFHBCIMPABCELGMBDGKI);
				var a = Encoding.Unicode.GetBytes(CPAEMABOBFAGGKOGAFKIFLCALHFPPDBFGEKA);
				var rm = new RijndaelManaged();
				rm.Mode = CipherMode.CBC;
				var trans = rm.CreateEncryptor(key, iv);
				var ms = new MemoryStream();
				var cstream = new CryptoStream(ms, trans, CryptoStreamMode.Write);
				cstream.Write(a, 0, a.Length);
				// Writes the last padded block; ms.ToArray before this would miss the final bytes.
				cstream.FlushFinalBlock();
				var enc = ms.ToArray();
				ms.Close();
				cstream.Close();
				CPAEMABOBFAGGKOGAFKIFLCALHFPPDBFGEKA = Convert.ToBase64String(enc);
				return CPAEMABOBFAGGKOGAFKIFLCALHFPPDBFGEKA;
			}

			/// <summary>
			/// The separator goes in only when the buffer already has text, so the first name gets
			/// no leading separator.
			/// </summary>
			internal void AppendName(string name)
			{
				if (CPAEMABOBFAGGKOGAFKIFLCALHFPPDBFGEKA.Length > 0) CPAEMABOBFAGGKOGAFKIFLCALHFPPDBFGEKA += StringProtection.StringTable.Get(828128);
				CPAEMABOBFAGGKOGAFKIFLCALHFPPDBFGEKA += name;
			}

			/// <summary>
			/// Always writes its prefix first, so each value follows the name appended just before
			/// it. Only int, DateTime, ulong and string are accepted; a null or any other type
			/// matches no branch and throws, leaving the buffer partly built.
			/// </summary>
			internal void AppendValue(object value)
			{
				CPAEMABOBFAGGKOGAFKIFLCALHFPPDBFGEKA += StringProtection.StringTable.Get(828134);
				if (value is int) CPAEMABOBFAGGKOGAFKIFLCALHFPPDBFGEKA += ((int) value).ToString();
				else if (value is DateTime)
					CPAEMABOBFAGGKOGAFKIFLCALHFPPDBFGEKA += ((DateTime) value).Year.ToString(StringProtection.StringTable.Get(828140)) + ((DateTime) value).Month.ToString(StringProtection.StringTable.Get(828148)) + ((DateTime) value).Day.ToString(StringProtection.StringTable.Get(828156));
				else if (value is ulong) CPAEMABOBFAGGKOGAFKIFLCALHFPPDBFGEKA += ((ulong) value).ToString();
				else if (value is string) CPAEMABOBFAGGKOGAFKIFLCALHFPPDBFGEKA += value.ToString();
				else throw (new Exception(StringProtection.StringTable.Get(828164)));
			}
		}

		private partial class LicenseSettings
		{
			/// <summary>
			/// Calls the parameterless overload before setting defaults and the one-argument
			/// overload with this after, so the defaults are in place by the second call.
			/// </summary>
			public LicenseSettings()
			{
				AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
				Description = "";
				Entries = new ArrayList();
				Option1 = true;
				Option2 = true;
				Text1 = "";
				Option7 = true;
				Option10 = true;
				Text2 = "";
				Option13 = true;
				Text3 = StringProtection.StringTable.Get(828200);
				Text4 = BGMMOKAKIDEGCGOCABOGBFLJACJEBKGKDCOG.IDKKJHEDJJLCJLLBODFGKCCDCHJAACPHDDOG;
				Number1 = 5;
				Number3 = 31;
				// Local time plus one day, so this default changes with each construction.
				Date = DateTime.Now.AddDays(1);
				Number4 = 20;
				Number5 = 10;
				Number6 = 60;
				Number7 = 1;
				Option24 = true;
				Option25 = true;
				Option26 = true;
				Option27 = true;
				Option28 = true;
				Option29 = true;
				Option30 = true;
				Option31 = true;
				Option32 = true;
				Option33 = true;
				Option34 = true;
				Option35 = true;
				Text5 = StringProtection.StringTable.Get(828218);
				Text6 = StringProtection.StringTable.Get(828530);
				Text7 = StringProtection.StringTable.Get(828752);
				Text8 = StringProtection.StringTable.Get(829180);
				Text9 = StringProtection.StringTable.Get(829450);
				Text10 = StringProtection.StringTable.Get(829624);
				Text11 = StringProtection.StringTable.Get(829958);
				Text12 = StringProtection.StringTable.Get(830012);
				Text13 = "";
				Text14 = StringProtection.StringTable.Get(830174);
				Values = new Hashtable();
				AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
			}

			/// <summary>
			/// Expects a 4-byte little-endian Int32 length, then that many bytes, then the rest.
			/// For 100 bytes with a leading 64, s1 is 64 bytes and s3 is 100 - 4 - 64 = 32 bytes.
			/// Both go to the check in swapped order, s3 then s1. Any exception, such as data under
			/// 4 bytes or a negative length, makes the method return false.
			/// </summary>
			internal bool Verify(byte[] data)
			{
				try
				{
					var ms = new MemoryStream(data);
					var br = new BinaryReader(ms);
					ms.Position = 0;
					var s1 = br.ReadBytes(br.ReadInt32());
					// The size is worked out from the whole stream length, not from what is left
					// to read; if s1 came out shorter than its length, this reads fewer bytes than
					// asked.
					var s3 = br.ReadBytes((int) ms.Length - 4 - s1.Length);
					br.Close();
					if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(tor(StringProtection.StringTable.Get(830196)), s3, s1))
						return true;
					return false;
				}
				catch
				{
					return false;
				}
			}

			/// <summary>
			/// Settings fields the constructor doesn't set keep their type defaults: false, 0 or
			/// null.
			/// </summary>
			internal string Description;
			internal ArrayList Entries;
			internal bool Option1;
			internal bool Option2;
			internal bool Option3;
			internal bool Option4;
			internal bool Option5;
			internal string Text1;
			internal bool Option6;
			internal bool Option7;
			internal bool Option8;
			internal bool Option9;
			internal bool Option10;
			internal bool Option11;
			internal bool Option12;
			internal string Text2;
			internal bool Option13;
			internal bool Option14;
			internal bool Option15;
			internal string Text3;
			internal string Text4;
			internal int Number1;
			internal int Number2;
			internal bool Option16;
			internal bool Option17;
			internal int Number3;
			internal bool Option18;
			internal DateTime Date;
			internal bool Option19;
			internal int Number4;
			internal bool Option20;
			internal int Number5;
			internal bool Option21;
			internal int Number6;
			internal bool Option22;
			internal int Number7;
			internal bool Option23;
			internal bool Option24;
			internal bool Option25;
			internal bool Option26;
			internal bool Option27;
			internal bool Option28;
			internal bool Option29;
			internal bool Option30;
			internal bool Option31;
			internal bool Option32;
			internal bool Option33;
			internal bool Option34;
			internal bool Option35;
			internal bool Option36;
			internal string Text5;
			internal string Text6;
			internal string Text7;
			internal string Text8;
			internal string Text9;
			internal string Text10;
			internal string Text11;
			internal string Text12;
			internal string Text13;
			internal string Text14;
			/// <summary>
			/// Created empty by the constructor.
			/// </summary>
			internal Hashtable Values;
		}
	}
}
