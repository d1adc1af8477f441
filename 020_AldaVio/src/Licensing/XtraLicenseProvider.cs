/*
 * Decrypts a Base64 license string with Rijndael in CBC mode and reads the resulting text as
 * pipe-separated key/value pairs into a LicenseData instance. The key names it compares against
 * live in LicenseStrings, whose static constructor fills every field from
 * StringProtection.StringTable after a RuntimeGuard check. Small NoInlining helpers take plain
 * objects and cast them to Process, SymmetricAlgorithm or CryptoStream. LicenseData starts from
 * default dates and one user, and Load then overwrites only the fields whose keys appear in the
 * decrypted text.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

#endregion

#pragma warning disable

namespace Licensing
{
    internal partial class XtraLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// Casts its argument to Process, so anything else throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProcessName(object process) => ((Process) process).ProcessName;

        /// <summary>
        /// Math.Abs throws OverflowException for int.MinValue, because its positive value does not
        /// fit in an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AbsoluteValue(int value) => Math.Abs(value);

        /// <summary>
        /// The comparison is inclusive: equal DateTime values return true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsOnOrAfter(DateTime first, DateTime second) => first >= second;

        /// <summary>
        /// Casts to SymmetricAlgorithm before setting Mode, so the caller can hold the algorithm as
        /// an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCipherMode(object algorithm, CipherMode mode) => ((SymmetricAlgorithm) algorithm).Mode = mode;

        /// <summary>
        /// Flushing writes the last padded block through the transform; a CryptoStream accepts this
        /// only once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FlushFinalBlock(object stream) => ((CryptoStream) stream).FlushFinalBlock();

        /// <summary>
        /// Holds the key names and other text that the licensing code reads as static fields, all
        /// assigned in the static constructor.
        /// </summary>
        internal class LicenseStrings
        {
            internal static string Text01;
            internal static string Text02;
            internal static string Text03;
            internal static string Text04;
            internal static string Text05;
            internal static string Text06;
            internal static string Text07;
            internal static string Text08;
            internal static string Text09;
            internal static string Text10;
            internal static string Text11;
            internal static string Text12;
            internal static string Text13;
            internal static string Text14;
            internal static string Text15;
            internal static string Text16;
            internal static string Text17;
            internal static string Text18;
            internal static string Text19;
            internal static string Text20;
            internal static string Text21;
            internal static string Text22;
            internal static string Text23;
            internal static string Text24;
            /// <summary>
            /// The eight fields from NumberAKey through HolderKey are the names Load compares
            /// against each even-indexed part of the decrypted text.
            /// </summary>
            internal static string NumberAKey;
            internal static string NumberBKey;
            internal static string UserCountKey;
            internal static string NumberCKey;
            internal static string SerialKey;
            internal static string StartDateKey;
            internal static string EndDateKey;
            internal static string HolderKey;
            internal static string Text33;
            internal static string Text34;

            /// <summary>
            /// Each instance runs the guard check and then passes itself to RegisterInstance; the
            /// static fields do not depend on any instance.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LicenseStrings()
            {
                RuntimeGuard.Instance.Check();
                RegisterInstance(this);
            }

            /// <summary>
            /// Runs once, before the first access to any static field. If EnsureInitialized throws,
            /// the type initializer fails and later field reads raise TypeInitializationException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static LicenseStrings()
            {
                EnsureInitialized();
                Text01 = StringProtection.StringTable.Get(827188);
                Text02 = StringProtection.StringTable.Get(827238);
                Text03 = StringProtection.StringTable.Get(827254);
                Text04 = StringProtection.StringTable.Get(827292);
                Text05 = StringProtection.StringTable.Get(827324);
                Text06 = StringProtection.StringTable.Get(827362);
                Text07 = StringProtection.StringTable.Get(827404);
                Text08 = StringProtection.StringTable.Get(827446);
                Text09 = StringProtection.StringTable.Get(827484);
                Text10 = StringProtection.StringTable.Get(827522);
                Text11 = StringProtection.StringTable.Get(827568);
                Text12 = StringProtection.StringTable.Get(827602);
                Text13 = StringProtection.StringTable.Get(827664);
                Text14 = StringProtection.StringTable.Get(827696);
                Text15 = StringProtection.StringTable.Get(827722);
                Text16 = StringProtection.StringTable.Get(827752);
                Text17 = StringProtection.StringTable.Get(827776);
                Text18 = StringProtection.StringTable.Get(827814);
                Text19 = StringProtection.StringTable.Get(827846);
                Text20 = StringProtection.StringTable.Get(827888);
                Text21 = StringProtection.StringTable.Get(827924);
                Text22 = StringProtection.StringTable.Get(827962);
                Text23 = StringProtection.StringTable.Get(827996);
                Text24 = StringProtection.StringTable.Get(828032);
                // The offsets to StringTable.Get are opaque table positions and must stay paired
                // with the fields as they are.
                NumberAKey = StringProtection.StringTable.Get(828060);
                NumberBKey = StringProtection.StringTable.Get(828066);
                UserCountKey = StringProtection.StringTable.Get(828072);
                NumberCKey = StringProtection.StringTable.Get(828078);
                SerialKey = StringProtection.StringTable.Get(828084);
                StartDateKey = StringProtection.StringTable.Get(828090);
                EndDateKey = StringProtection.StringTable.Get(828096);
                HolderKey = StringProtection.StringTable.Get(828102);
                Text33 = StringProtection.StringTable.Get(828108);
                Text34 = StringProtection.StringTable.Get(828116);
            }

            /// <summary>
            /// Only runs the guard check, which gives the static constructor a check that runs
            /// before any table lookup.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void EnsureInitialized()
            {
                RuntimeGuard.Instance.Check();
            }
        }

        internal partial class LicenseData
        {
            /// <summary>
            /// StartDate and EndDate receive the same default in the constructor and stay equal
            /// unless Load finds their keys.
            /// </summary>
            internal DateTime StartDate;
            internal DateTime EndDate;
            internal int NumberA;
            internal int NumberB;
            internal int UserCount;
            internal ulong Serial;
            internal int NumberC;
            internal string Holder;
            private string extra;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public LicenseData()
            {
                RuntimeGuard.Instance.Check();
                // The year comes from DateTime.Now, while the month and day come from CurrentDate.
                StartDate = new DateTime(DateTime.Now.Year, CurrentDate().Month, CurrentDate().Day);
                EndDate = new DateTime(DateTime.Now.Year, CurrentDate().Month, CurrentDate().Day);
                // A license text without the user-count key therefore leaves one user.
                UserCount = 1;
                Holder = "";
                extra = "";
                RegisterInstance(this);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool Load(string license, byte[] key, byte[] iv)
            {
                // Invalid Base64 throws FormatException here, outside the try, so the caller sees
                // an exception instead of a false return.
                var encrypted = Convert.FromBase64String(license);
                var rijndael = new RijndaelManaged();
                SetCipherMode(rijndael, CipherMode.CBC);
                var decryptor = (ICryptoTransform) CreateDecryptor(rijndael, key, iv);
                var memory = new MemoryStream();
                // In Write mode, every byte written to the crypto stream is decrypted into the
                // memory stream.
                var crypto = new CryptoStream(memory, decryptor, CryptoStreamMode.Write);
                WriteToStream(crypto, encrypted, 0, encrypted.Length);
                // The last block and its padding reach memory only once the crypto stream is
                // completed, so this must come before the bytes are read back.
                CompleteStream(crypto);
                var decrypted = (byte[]) GetStreamBytes(memory);
                CloseStream(memory);
                CloseStream(crypto);
                // The license parameter is reused to hold the decrypted plain text.
                license = ((Encoding) GetTextEncoding()).GetString(decrypted, 0, decrypted.Length);
                try
                {
                    // Even indexes hold keys and odd indexes hold values. For "A|5|B|7" the parts
                    // length is 4 and the loop runs twice. A trailing unpaired part is skipped,
                    // because 5 / 2 is 2. Unknown keys are ignored, and a repeated key keeps its
                    // last value.
                    var parts = license.Split('|');
                    for (var index = 0; index < parts.Length / 2; index++)
                        if (StringEquals(parts[index * 2], LicenseStrings.NumberAKey))
                        {
                            // If a parse fails partway, the catch returns false, but fields
                            // already assigned keep their new values.
                            NumberA = ParseInt(parts[index * 2 + 1]);
                            continue;
                        }
                        else if (parts[index * 2] == LicenseStrings.NumberBKey)
                        {
                            NumberB = ParseInt(parts[index * 2 + 1]);
                            continue;
                        }
                        else if (StringEquals(parts[index * 2], LicenseStrings.UserCountKey))
                        {
                            UserCount =
                                ParseInt(parts[index * 2 + 1]);
                            continue;
                        }
                        else if (StringEquals(parts[index * 2], LicenseStrings.NumberCKey))
                        {
                            NumberC = ParseInt(parts[index * 2 + 1]);
                            continue;
                        }
                        else if (StringEquals(parts[index * 2], LicenseStrings.SerialKey))
                        {
                            Serial =
                                ParseULong(parts[index * 2 + 1]);
                            continue;
                        }
                        else if (parts[index * 2] == LicenseStrings.StartDateKey)
                        {
                            // Date values go through ParseDate, so a badly formed value ends in
                            // the catch and returns false.
                            StartDate =
                                ParseDate(parts[index * 2 + 1]);
                            continue;
                        }
                        else if (StringEquals(parts[index * 2], LicenseStrings.EndDateKey))
                        {
                            EndDate =
                                ParseDate(parts[index * 2 + 1]);
                            continue;
                        }
                        else if (parts[index * 2] == LicenseStrings.HolderKey)
                        {
                            // Holder takes the raw value with no conversion. It is the last
                            // branch, so no continue is needed.
                            Holder = parts[index * 2 + 1];
                        }
                }
                catch
                {
                    // Any exception thrown during parsing, whether a bad number, an overflow or an
                    // invalid date, turns into a false result.
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Returns true only when the value equals one fixed entry from the string table.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMatch(string value)
            {
                if (StringEquals(value, StringProtection.StringTable.Get(828122))) return true;
                return false;
            }

            /// <summary>
            /// Convert.ToInt32 returns 0 for null and throws FormatException or OverflowException
            /// for non-numeric or out-of-range text.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int ParseInt(string value) => Convert.ToInt32(value);

            /// <summary>
            /// Negative or non-numeric text throws, which Load turns into a false result.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ulong ParseULong(string value) => Convert.ToUInt64(value);

            /// <summary>
            /// Expects at least eight characters: positions 0–3 are the year, 4–5 the month and 6–7
            /// the day, and any characters after those are ignored. Shorter text makes the
            /// substring call throw, and an impossible month or day makes the DateTime constructor
            /// throw ArgumentOutOfRangeException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DateTime ParseDate(string value)
            {
                var year = (string) GetSubstring(value, 0, 4);
                var month = (string) GetSubstring(value, 4, 2);
                var day = (string) GetSubstring(value, 6, 2);
                // Year and month go through Convert.ToInt32, while the day goes through
                // ParseNumber.
                return new DateTime(Convert.ToInt32(year), Convert.ToInt32(month), ParseNumber(day));
            }
        }
    }
}
