/*
 * Implements RSA on a custom big-number type inside the license provider. FromXmlString or
 * ImportParameters fill eight shared number fields: modulus, exponent, P, Q, DP, DQ, InverseQ and
 * D. ExportParameters reads those fields back out. ApplyPublicKey and ApplyPrivateKey do raw
 * modular exponentiation on blocks of one fixed length, and EncryptPkcs1 and DecryptPkcs1 wrap
 * them with type-2 block padding. A key must be loaded before either raw operation, and digest
 * names are mapped to a DigestKind before ProcessDigest is called.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using System.Runtime.CompilerServices;

namespace Licensing

{
	internal partial class LicenseKeyProvider : LicenseProvider
	{
		internal partial class RsaCipher : RSA
		{
			/// <summary>
			/// Walks the XML node by node until ReadNodeType reports None, routing each element to
			/// at most one key field.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void FromXmlString(string xmlString)
			{
				StringReader stringReader = new StringReader(xmlString);
				XmlTextReader reader = new XmlTextReader(stringReader);
				// With no resolver, the reader fetches no external resources while parsing.
				reader.XmlResolver = null;
				string name;
				// All eight fields are cleared first, so a value from an earlier key cannot
				// survive when the new XML omits that element.
				MCCEFEIBCFFEAKICKGCNCANBNIPFCPAPLENF = null;
				HAHFFHNHIOMCCMLJLBJMIHOKFEDHHLOFDJAG = GPIBEHHPMGFCNELODCOOOFLCOCNIAPKHJOII = DMCFOAMMGGDCIHLNGPFIKJDGAFKNMPLCGEAO = ECLOGGILOOMOLGNNGKLIDEIOEDAHONMPLJKM = JKHLIJEEELJNEIGHJLNAIDAKEODIPNJKAEIO = INKMOPFDIGDHJBKFFEMEBFFOLHGJKLMOBKPF = ADNLGOMOKEJHBGMJGHMGBDEHLNMIFPCMPOOE = null;
				while (true)
				{
					switch (ReadNodeType(reader))
					{
					case XmlNodeType.None:
						return;
					case XmlNodeType.Element:
						name = reader.Name;
						// Each call gets the current element name, one table string and one field
						// by reference. A true result moves on to the next node, and the eight
						// checks are tried in the order of the fields.
						if (TryReadParameter(reader, name, StringProtection.StringTable.Get(833002), ref HAHFFHNHIOMCCMLJLBJMIHOKFEDHHLOFDJAG))
						{
							continue;
						}
						if (TryReadParameter(reader, name, StringProtection.StringTable.Get(833020), ref GPIBEHHPMGFCNELODCOOOFLCOCNIAPKHJOII))
						{
							continue;
						}
						if (TryReadParameter(reader, name, StringProtection.StringTable.Get(833040), ref DMCFOAMMGGDCIHLNGPFIKJDGAFKNMPLCGEAO))
						{
							continue;
						}
						if (TryReadParameter(reader, name, StringProtection.StringTable.Get(833046), ref ECLOGGILOOMOLGNNGKLIDEIOEDAHONMPLJKM))
						{
							continue;
						}
						if (TryReadParameter(reader, name, StringProtection.StringTable.Get(833052), ref JKHLIJEEELJNEIGHJLNAIDAKEODIPNJKAEIO))
						{
							continue;
						}
						if (TryReadParameter(reader, name, StringProtection.StringTable.Get(833060), ref INKMOPFDIGDHJBKFFEMEBFFOLHGJKLMOBKPF))
						{
							continue;
						}
						if (TryReadParameter(reader, name, StringProtection.StringTable.Get(833068), ref ADNLGOMOKEJHBGMJGHMGBDEHLNMIFPCMPOOE))
						{
							continue;
						}
						if (TryReadParameter(reader, name, StringProtection.StringTable.Get(833088), ref MCCEFEIBCFFEAKICKGCNCANBNIPFCPAPLENF))
						{
							continue;
						}
						// Elements that match none of the eight names are skipped rather than
						// rejected.
						SkipElement(reader);
						continue;
					// Closing tags are consumed so the loop can reach the next sibling or the end
					// of input.
					case XmlNodeType.EndElement:
						ReadEndElement(reader);
						continue;
					default:
						// Any other node type, such as text outside a recognised element, aborts
						// the load.
						throw new ArgumentException();
					}
				}
			}
			/// <summary>
			/// Modulus and exponent are always wrapped. Each of the six private values is wrapped
			/// only when present and otherwise set to null, so importing a public-only key leaves D
			/// null and ApplyPrivateKey will then refuse to run.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void ImportParameters(RSAParameters parameters)
			{
				HAHFFHNHIOMCCMLJLBJMIHOKFEDHHLOFDJAG = new BigNumber(parameters.Modulus);
				GPIBEHHPMGFCNELODCOOOFLCOCNIAPKHJOII = new BigNumber(parameters.Exponent);
				DMCFOAMMGGDCIHLNGPFIKJDGAFKNMPLCGEAO = !IsSameReference(parameters.P, null) ? new BigNumber(parameters.P) : null;
				ECLOGGILOOMOLGNNGKLIDEIOEDAHONMPLJKM = !IsSameReference(parameters.Q, null) ? new BigNumber(parameters.Q) : null;
				JKHLIJEEELJNEIGHJLNAIDAKEODIPNJKAEIO = !IsSameReference(parameters.DP, null) ? new BigNumber(parameters.DP) : null;
				INKMOPFDIGDHJBKFFEMEBFFOLHGJKLMOBKPF = !IsSameReference(parameters.DQ, null) ? new BigNumber(parameters.DQ) : null;
				ADNLGOMOKEJHBGMJGHMGBDEHLNMIFPCMPOOE = !Object.ReferenceEquals(parameters.InverseQ, null) ? new BigNumber(parameters.InverseQ) : null;
				MCCEFEIBCFFEAKICKGCNCANBNIPFCPAPLENF = !Object.ReferenceEquals(parameters.D, null) ? new BigNumber(parameters.D) : null;
			}
			/// <summary>
			/// Private values are copied out only when includePrivateParameters is true; otherwise
			/// P through D stay unset in the result.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override RSAParameters ExportParameters(bool includePrivateParameters)
			{
				RSAParameters result = new RSAParameters();
				result.Modulus = HAHFFHNHIOMCCMLJLBJMIHOKFEDHHLOFDJAG.GetBytes();
				result.Exponent = (byte[])ToBytesOrNull(GPIBEHHPMGFCNELODCOOOFLCOCNIAPKHJOII);
				if (includePrivateParameters)
				{
					result.P = DMCFOAMMGGDCIHLNGPFIKJDGAFKNMPLCGEAO.GetBytes();
					result.Q = (byte[])ToBytesOrNull(ECLOGGILOOMOLGNNGKLIDEIOEDAHONMPLJKM);
					result.DP = JKHLIJEEELJNEIGHJLNAIDAKEODIPNJKAEIO.GetBytes();
					result.DQ = (byte[])ToBytesOrNull(INKMOPFDIGDHJBKFFEMEBFFOLHGJKLMOBKPF);
					result.InverseQ = (byte[])ToBytesOrNull(ADNLGOMOKEJHBGMJGHMGBDEHLNMIFPCMPOOE);
					result.D = MCCEFEIBCFFEAKICKGCNCANBNIPFCPAPLENF.GetBytes();
				}
				return result;
			}
			/// <summary>
			/// Computes data^exponent mod modulus. Input must be exactly the fixed block length and
			/// numerically below the modulus, and the result is brought back to that same length by
			/// PadToLength.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] ApplyPublicKey(byte[] data)
			{
				if (data.Length != LBJFPCLBEHNAGOECGPJNJMBNJMPHLNALLPJN)
				{
					throw new ArgumentException(StringProtection.StringTable.Get(833094));
				}
				if (IsSameReference(HAHFFHNHIOMCCMLJLBJMIHOKFEDHHLOFDJAG, null))
				{
					throw new ArgumentException(StringProtection.StringTable.Get(833166));
				}
				BigNumber value = new BigNumber(data);
				if (IsGreaterOrEqual(value, HAHFFHNHIOMCCMLJLBJMIHOKFEDHHLOFDJAG))
				{
					throw new ArgumentException(StringProtection.StringTable.Get(833192));
				}
				value = value.ModPow(GPIBEHHPMGFCNELODCOOOFLCOCNIAPKHJOII, HAHFFHNHIOMCCMLJLBJMIHOKFEDHHLOFDJAG);
				byte[] bytes = value.GetBytes();
				return PadToLength(bytes, LBJFPCLBEHNAGOECGPJNJMBNJMPHLNALLPJN);
			}
			/// <summary>
			/// Computes data^D mod modulus using D alone; the P, Q, DP, DQ and InverseQ fields play
			/// no part here.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] ApplyPrivateKey(byte[] data)
			{
				if (data.Length != LBJFPCLBEHNAGOECGPJNJMBNJMPHLNALLPJN)
				{
					throw new ArgumentException(StringProtection.StringTable.Get(833238));
				}
				if (Object.ReferenceEquals(MCCEFEIBCFFEAKICKGCNCANBNIPFCPAPLENF, null))
				{
					throw new ArgumentException(StringProtection.StringTable.Get(833310));
				}
				BigNumber value = new BigNumber(data);
				if (value >= HAHFFHNHIOMCCMLJLBJMIHOKFEDHHLOFDJAG)
				{
					throw new ArgumentException(StringProtection.StringTable.Get(833352));
				}
				value = (BigNumber)ModPow(value, MCCEFEIBCFFEAKICKGCNCANBNIPFCPAPLENF, HAHFFHNHIOMCCMLJLBJMIHOKFEDHHLOFDJAG);
				byte[] bytes = value.GetBytes();
				return PadToLength(bytes, LBJFPCLBEHNAGOECGPJNJMBNJMPHLNALLPJN);
			}
			/// <summary>
			/// Checks that P·Q equals the modulus and that the exponent is coprime to (P−1)(Q−1).
			/// For example, P=3 and Q=11 give modulus 33 and product 20, so exponent 3 passes while
			/// exponent 5 fails because gcd(5,20)=5.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool IsKeyValid()
			{
				BigNumber product = (BigNumber)Multiply(DMCFOAMMGGDCIHLNGPFIKJDGAFKNMPLCGEAO, ECLOGGILOOMOLGNNGKLIDEIOEDAHONMPLJKM);
				if (NotEqual(product, HAHFFHNHIOMCCMLJLBJMIHOKFEDHHLOFDJAG))
				{
					return false;
				}
				BigNumber pMinusOne = (BigNumber)Subtract(DMCFOAMMGGDCIHLNGPFIKJDGAFKNMPLCGEAO, Number(1));
				BigNumber qMinusOne = (BigNumber)Subtract(ECLOGGILOOMOLGNNGKLIDEIOEDAHONMPLJKM, Number(1));
				BigNumber phi = (BigNumber)Multiply(pMinusOne, qMinusOne);
				BigNumber divisor = (BigNumber)Gcd(GPIBEHHPMGFCNELODCOOOFLCOCNIAPKHJOII, phi);
				if (DiffersFrom(divisor, 1u))
				{
					return false;
				}
				return true;
			}
			/// <summary>
			/// Builds the block 00 02, random padding, 00, data, then applies the public key. The
			/// padding fills whatever the data leaves, and at least 8 bytes are required. With a
			/// 128-byte block, 100 data bytes get 25 padding bytes, and the largest accepted input
			/// is 117 bytes.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] EncryptPkcs1(byte[] data, bool useOaep)
			{
				if (useOaep)
				{
					throw new ArgumentException(StringProtection.StringTable.Get(833398));
				}
				int dataLength = data.Length;
				int paddingLength = LBJFPCLBEHNAGOECGPJNJMBNJMPHLNALLPJN - 3 - dataLength;
				if (paddingLength < 8)
				{
					throw new ArgumentException(StringProtection.StringTable.Get(833468));
				}
				byte[] block = new byte[LBJFPCLBEHNAGOECGPJNJMBNJMPHLNALLPJN];
				block[0] = 0;
				block[1] = 2;
				byte[] padding = new byte[paddingLength];
				RNGCryptoServiceProvider random = new RNGCryptoServiceProvider();
				random.GetBytes(padding);
				// Every padding byte ends up nonzero. A zero at index i becomes i's low byte, and
				// any index whose low byte is zero (0, 256, …) is forced to 1. This keeps the
				// separator below as the first zero after the header.
				for (int i = 0; i < paddingLength; i++)
				{
					if (padding[i] == 0)
					{
						padding[i] = (byte)i;
					}
					if ((byte)i == 0)
					{
						padding[i] = 1;
					}
				}
				Array.Copy(padding, 0, block, 2, paddingLength);
				// This zero marks where padding ends and data begins; DecryptPkcs1 searches for
				// it.
				block[paddingLength + 2] = 0;
				CopyBytes(data, 0, block, paddingLength + 3, dataLength);
				return ApplyPublicKey(block);
			}
			/// <summary>
			/// Reverses EncryptPkcs1: applies the private key, checks the 00 02 header, and returns
			/// everything after the first zero byte found from index 2 onward.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] DecryptPkcs1(byte[] data, bool useOaep)
			{
				if (useOaep)
				{
					throw new ArgumentException(StringProtection.StringTable.Get(833500));
				}
				byte[] block = ApplyPrivateKey(data);
				if (block[0] != 0 || block[1] != 2)
				{
					throw new ArgumentException(StringProtection.StringTable.Get(833570));
				}
				int blockLength = block.Length;
				// The scan stops before the last byte, so a zero only in the final position counts
				// as not found. For example, in the 8-byte block 00 02 a b c 00 x y the zero sits
				// at index 5, and the 2 bytes x y are returned.
				for (int i = 2; i < blockLength - 1; i++)
				{
					if (block[i] == 0)
					{
						i++;
						int resultLength = blockLength - i;
						byte[] result = new byte[resultLength];
						CopyBytes(block, i, result, 0, resultLength);
						return result;
					}
				}
				throw new ArgumentException(StringProtection.StringTable.Get(833620));
			}
			/// <summary>
			/// Compares the name case-insensitively against two normalised table strings. Any other
			/// name throws, so unknown digests never reach ProcessDigest.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DigestKind ParseDigestKind(string name)
			{
				if (string.Compare(name, (string)Normalize(StringProtection.StringTable.Get(833654)), true) == 0)
				{
					return DigestKind.Primary;
				}
				if (string.Compare(name, (string)Normalize(StringProtection.StringTable.Get(833664)), true) == 0)
				{
					return DigestKind.Secondary;
				}
				throw new ArgumentException(StringProtection.StringTable.Get(833676));
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] ProcessDigestByName(byte[] data, string digestName)
			{
				DigestKind kind = ParseDigestKind(digestName);
				return ProcessDigest(data, kind);
			}
		}
	}
}
