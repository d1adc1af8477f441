using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;




namespace ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC
{
	internal partial class FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE : LicenseProvider
	{
		#region  Nested Classes - start
		private partial class HJKJECCPJLIHDGBLJNDLLIBPPEOJHMCLBOAD
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			
			internal bool EFOJDFONHKBOPBDFNMKPKHDANHDGACCKHJHG(byte[] b)
			{
				try
				{
					// A null buffer throws here, and a buffer shorter than four bytes throws at
					// the count read. Both end in the catch and return false.
					MemoryStream ms = new MemoryStream(b);
					BinaryReader br = new BinaryReader(ms);
					ms.Position = 0;
					// The layout is a little-endian Int32 byte count, that many leading bytes,
					// then UTF-16LE text up to the end of the buffer. A negative count throws and
					// returns false.
					int count = br.ReadInt32();
					byte[] encCsStr = br.ReadBytes(count);
					// The length uses the bytes actually read, so a short buffer gives a remainder
					// of zero, not a negative length. For example, a 100-byte buffer with count 20
					// leaves 76 bytes, which is 38 characters.
					byte[] constBytes = br.ReadBytes((int)(ms.Length - 4 - encCsStr.Length));
					// Closing the reader also closes the memory stream.
					br.Close();
					string constList = Encoding.Unicode.GetString(constBytes, 0, constBytes.Length);
					// Both tables are emptied only after the bytes have been read. If reading
					// fails they keep their old contents. If a later step throws, they stay empty
					// or partly filled.
					HAKJFPFIBNMIDJBNGJGOCCAJEGLLKMMHGABB.Clear();
					FIOBOIFHLFCFIKGKEAEONDBGJKPCGFLGDIEM.Clear();
					// The text alternates key and value, split on '|'. A value holding a raw '|'
					// would shift every following pair.
					string[] consts = constList.Split(new char[] { '|' });
					// Integer division drops an unpaired trailing element. Keys not listed below
					// are skipped. A repeated key overwrites the field, so the last one wins.
					for (int i = 0; i < consts.Length / 2; i++)
					{
						// Each key decides which converter reads its value and which field
						// receives it. The field's type must match what that converter returns.
						switch (consts[i * 2])
						{
						case "HEQ7I":
							NIEIGAOOCELGJGABFBAPKCMMEPBOHBCADIJN = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "7qG23":
							BMOCKIEGJLENOLBKHMMHELIPHBNNJJHKPOFG = MGEALHGNIDNPGNOOFCHOKIAEGIMLNOEOCGJN(consts[i * 2 + 1]);
							break;
						case "Zodd0":
							GFALLOFFPEODGLMKIDJAKNEOABEKKNJIJMGK = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "e8E7T":
							KDFDBGIMIIPLDAJNDPFHEGNBDGHMHKKBNALD = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "Bsg7p":
							ECHHODCPDLNCNOBDNGKNMINMCCEOKBGEHHPM = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "3az8v":
							HGFDMDBFIMGLDHJHMLOKANFPGPMGLDNKNDDE = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "uv44K":
							MOLCNKIALKBKBOJACENPGEMABKIPIMPDBKKH = MGEALHGNIDNPGNOOFCHOKIAEGIMLNOEOCGJN(consts[i * 2 + 1]);
							break;
						case "Y88sE":
							BIGJOCKNBKCJACGHJOCGINFOCLDLJANNKMHP = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "102Ua":
							OMAENMEOMNGOIKJOGCPOIFKJNFMEBHHJOBDF = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "30jlw":
							FNGNIGKJMABLKGAHIMHDJALHDPEHGDMKMLBP = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "Y9ghv":
							JEMGFBDKEJLCBKBLFJOBBGIMKGOPLBEFHIIH = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "WolW2":
							CFKPHJHNDODHFBENBFHBCIMPABCELGMBDGKI = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "a0h2s":
							CPAEMABOBFAGGKOGAFKIFLCALHFPPDBFGEKA = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "qxA21":
							JOEEOFLFDEGFCHJJEMBNACHLNPJEEIPJHIIK = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "3uENS":
							CMAGKCMKJBPPOHAFCLHDGLKHONCGODGGCMFO = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "XY8RZ":
							JIPIINMMJEMOFFGBOKPHLBEPKNHILOEMLHPG = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "aIX9F":
							NKKBFOFAJEPNHIFFEEMKEAODDKJKNFEBJAMB = MGEALHGNIDNPGNOOFCHOKIAEGIMLNOEOCGJN(consts[i * 2 + 1]);
							break;
						case "SeP8m":
							NEMEMDPNDGCABDLNLPFKAPKLDDKGOFCIFLED = MGEALHGNIDNPGNOOFCHOKIAEGIMLNOEOCGJN(consts[i * 2 + 1]);
							break;
						case "NFF2o":
							OMHLCJFMKAOGBJIJPNOPCONACMHEKHLDLLOK = MGEALHGNIDNPGNOOFCHOKIAEGIMLNOEOCGJN(consts[i * 2 + 1]);
							break;
						case "GmH09":
							IBMJOONLKHFJFBOJJONNHHLICKGEGDCHHOOD = MGEALHGNIDNPGNOOFCHOKIAEGIMLNOEOCGJN(consts[i * 2 + 1]);
							break;
						case "vyw0q":
							KNALGFFJNBNDAAEAMENLIGDGNNPAIBNPKDDO = MGEALHGNIDNPGNOOFCHOKIAEGIMLNOEOCGJN(consts[i * 2 + 1]);
							break;
						case "hJ93H":
							AKLPPFLPDGLJKIHPFCHFGNFDFAPNFFECMKDO = MGEALHGNIDNPGNOOFCHOKIAEGIMLNOEOCGJN(consts[i * 2 + 1]);
							break;
						case "ynSLW":
							DGOAMDIGICPNHKGPHCOJHOIKBCKMKGFJKLAG = MGEALHGNIDNPGNOOFCHOKIAEGIMLNOEOCGJN(consts[i * 2 + 1]);
							break;
						case "x2xMh":
							FAGOPPBCJIKBCKHLGNAPLJMHPHJKAHHHBIBJ = MGEALHGNIDNPGNOOFCHOKIAEGIMLNOEOCGJN(consts[i * 2 + 1]);
							break;
						case "YnOUr":
							JGKNJNLKGNAMAMFLEPMIDFMNMCLNAJDIJMJH = MGEALHGNIDNPGNOOFCHOKIAEGIMLNOEOCGJN(consts[i * 2 + 1]);
							break;
						case "naYeg":
							DANGEJIFLNDBKPAKEAPNAEBPFMOKHEAHHHKJ = MGEALHGNIDNPGNOOFCHOKIAEGIMLNOEOCGJN(consts[i * 2 + 1]);
							break;
						case "zTHgR":
							BHCECLCMMGGCEFLJBKCGAOHCFOJAIIIANNFN = MGEALHGNIDNPGNOOFCHOKIAEGIMLNOEOCGJN(consts[i * 2 + 1]);
							break;
						case "fKYzI":
							HENPEJLPPFGCFMDPDFIBNLLPIKIIJLMHACHM = MGEALHGNIDNPGNOOFCHOKIAEGIMLNOEOCGJN(consts[i * 2 + 1]);
							break;
						case "0FKoj":
							AIBIBEJOOEOAEGACMGMEFDIKLMMGMIIKHMJM = KOKEGPICOJKJBHFMLIMDBHCDDNPBNNEMLMFP(consts[i * 2 + 1]);
							break;
						case "jF6Pf":
							CPBOFGEEFCOHFPDJMLCAIHOCPDOGJGLGKGIO = KOKEGPICOJKJBHFMLIMDBHCDDNPBNNEMLMFP(consts[i * 2 + 1]);
							break;
						case "Rg3tK":
							EOACGHONJKLPELEKDINLGBDEGBLALEJMFBIE = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "W3q3m":
							DGGGKEIBNBHLFBNCLFOGMKFBDEICJBHKENEJ = KOKEGPICOJKJBHFMLIMDBHCDDNPBNNEMLMFP(consts[i * 2 + 1]);
							break;
						case "4OsYW":
							LEALPBCHOJDDNENHPNBNOFCOOGCCHGIGDBMH = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "eKhz0":
							EJLIKLOBPPEFFGAEODCBKJNLEGCHGKDJDGOB = FLPIDDJOCFGAHICLJIDMAJKIKFIAKOBFEEFC(consts[i * 2 + 1]);
							break;
						case "dKMN1":
							PPEPFJGKDJKFKEECOHJHIMNFFOEDDPJGENGE = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "8Y6ZF":
							CMDGEFNJAHKAHIKAALLHEAAABOEKAJLGPFID = KOKEGPICOJKJBHFMLIMDBHCDDNPBNNEMLMFP(consts[i * 2 + 1]);
							break;
						case "9cpU9":
							PEAOLDOJEDKLFMEFGJJBNJHDPKOJPIAHAPAN = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "prqT6":
							CKOECOGBDGFMOFEHMOEOGMOIMKAJHKLFJBHL = KOKEGPICOJKJBHFMLIMDBHCDDNPBNNEMLMFP(consts[i * 2 + 1]);
							break;
						case "oBbSK":
							DGANJMEENAOBKJKEMDLIBODCMFKAMDBCPDEF = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "TMCJw":
							LHIMELBGGLOPGDFMBACNMOKEIIOEFMJOOMJO = KOKEGPICOJKJBHFMLIMDBHCDDNPBNNEMLMFP(consts[i * 2 + 1]);
							break;
						case "q07hA":
							CGOLFEGGEPLHGGNLAPDFKBMKHBCJNDGBFPFH = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "dvOi6":
							NGCPEBHJFKKDHCJLLKCDJHHCAFONLJCNHMFN = KOKEGPICOJKJBHFMLIMDBHCDDNPBNNEMLMFP(consts[i * 2 + 1]);
							break;
						case "DtfTW":
							OFPHAACNMMLLHPGCPFOJCLEAHJBNDNPMDBLG = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "QJHko":
							BNIHOHMGJBMIFCANFHJJFJLFPMCKLIACPBIK = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "I37aM":
							HOBCKDLBFAOJJENCJNIJMELFNMLCKMBHBHDC = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "GjLhX":
							GBDBGABNNKGGMHDICDEFMDJHFGKKBKCLBDIN = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "SEogE":
							NPACGJGLDOOCKLAPANELKBEBNGKPCFAIKOMH = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "NHO3T":
							OJECGGALEEPDPDJADHJNMKJBLFJADKCHGGOC = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "EbhVG":
							FNBDIGNEDKMFOGJBKBJCINIIEFGNDBBIEHIF = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "epRnu":
							NDMMDIIOPDMGANDEPCLKJJHEOBOEOMLDECLB = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "R7Ywe":
							ECDAKLLEPPDLHDKDNMMEGLIFKKKAEPPDNNAJ = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "LVaBv":
							OPJMMPFACBEDFIOAAFBHBILPADHNKDENHOCO = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "c3Uvu":
							PHCEMMGAEGHKJOPNPPHFEDAFAGDHNHIEKALF = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "kxQDs":
							IDKKJHEDJJLCJLLBODFGKCCDCHJAACPHDDOG = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "Key15":
							DDFLHPBMMJACDKLLKAEBNDIPGOCMKBCOALLM = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "Key21":
							OJMPEFFMOLCMPFPNKOPIMNLIJDGEHBJELNAC = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "Key43":
							BDJNFGMABGONBIHEMLJPFMBJEGJKLIEPIIJK = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						case "Key44":
							AGHJCNNPCNCHFFBELFIOJKMPAAPCCMDCOEHB = AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO(consts[i * 2 + 1]);
							break;
						// The value of this key is itself a '|'-separated list of name/value
						// pairs, split only after conversion.
						case "Key58":
							{
								string entryList = MGEALHGNIDNPGNOOFCHOKIAEGIMLNOEOCGJN(consts[i * 2 + 1]);
								string[] entries = entryList.Split(new char[] { '|' });
								// A trailing unpaired name is dropped. Because the table is
								// cleared once before the loop, repeated occurrences of this key
								// add to the same table.
								for (int j = 0; j < entries.Length / 2; j++)
									FIOBOIFHLFCFIKGKEAEONDBGJKPCGFLGDIEM.Add(entries[j * 2], entries[j * 2 + 1]);
							}
							break;
						}
					}
					// Success only means no exception was thrown. Missing keys leave their fields
					// as they were.
					return true;
				}
				catch
				{
					// Any exception, whether from reading, a converter or Add, lands here. Fields
					// and entries assigned before the failure are not rolled back.
					return false;
				}
			}
		}
























		#endregion

	}
}
