/*
 * Shows messages to the user and derives two values from the environment: the application's path
 * and a machine key string. ShowMessage tries three outputs in turn. First it looks for a handler
 * type marked by a named attribute, then a Windows Forms message box, then a write to the current
 * HTTP response. Any failure is swallowed. GetApplicationPath resolves the path once and caches it
 * in a static field. ComputeMachineKey builds its key from MD5 digests under a lock, with six
 * flags each picking one input per segment.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC
{
    partial class FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE : System.ComponentModel.LicenseProvider
    {
        /// <summary>
        /// Reports a message through the first channel that works and never throws; every stage
        /// sits inside its own catch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static internal void ShowMessage(string message)
        {
            try
            {
                try
                {
                    // Scans every type in the assembly of the type resolved from that number; the
                    // first type carrying an attribute with the given full name handles the
                    // message.
                    System.Type[] types = AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(33554771)).Assembly.GetTypes();
                    for (int i = 0; i < types.Length; i++)
                    {
                        foreach (object attribute in types[i].GetCustomAttributes(false))
                        {
                            if (attribute.GetType().FullName == "AHFMFKIHEOLAAGGAMEBEMIGOFACDKLHOAGPP.AHAECFMDKPDHBEMELAIENJGMLJLPJCOAOFBK")
                            {
                                // Calls a static method by its table name with the message as the
                                // only argument. The early return skips the message box and the
                                // HTTP fallbacks.
                                types[i].InvokeMember(StringProtection.StringTable.Get(825658), System.Reflection.BindingFlags.InvokeMethod, null, null, new object[] { message });
                                return;
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    // Reached when no marked type was found or the reflective call threw; in a
                    // process where a message box cannot be shown, this throws and the HTTP path
                    // runs.
                    System.Windows.Forms.MessageBox.Show(message);
                }
                catch
                {
                    try
                    {
                        // Writes only when tiy() and tkf of its result are both non-null. The
                        // message is wrapped between two table strings before it is written to the
                        // response.
                        if (tiy() != null && tkf(tiy()) != null)
                            tmp(((System.Web.HttpContext)tiy()).Response, string.Concat(StringProtection.StringTable.Get(825684), message, StringProtection.StringTable.Get(825764)));
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the cached path when LMFKLPCMANFNPLCDFDKBKEMAAMLOMJAKENLP is already set, so the
        /// lookup runs only until the first successful assignment; any exception yields an empty
        /// string, which is not cached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetApplicationPath()
        {
            try
            {
                if (null == FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.LMFKLPCMANFNPLCDFDKBKEMAAMLOMJAKENLP)
                {
                    // GetEntryAssembly can be null, for example when the process was started from
                    // unmanaged code, so a native lookup is tried first in that case.
                    System.Reflection.Assembly asm = System.Reflection.Assembly.GetEntryAssembly();
                    if (null == asm)
                    {
                        try
                        {
                            // Capacity of 260 matches the classic Windows path limit; the buffer's
                            // capacity is passed as the size limit to the native call.
                            StringBuilder buffer = new StringBuilder(260);
                            CMAGKCMKJBPPOHAFCLHDGLKHONCGODGGCMFO(System.IntPtr.Zero, buffer, buffer.Capacity);
                            // The native result is passed through tkh and cached before returning.
                            FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.LMFKLPCMANFNPLCDFDKBKEMAAMLOMJAKENLP = (string)tkh(buffer.ToString());
                            return FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.LMFKLPCMANFNPLCDFDKBKEMAAMLOMJAKENLP;
                        }
                        catch
                        {
                            string baseUri = asm.CodeBase;
                            Uri b = new Uri(baseUri);
                            if (b.Scheme == StringProtection.StringTable.Get(825794)) FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.LMFKLPCMANFNPLCDFDKBKEMAAMLOMJAKENLP = UrlToPath(baseUri);
                            else FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.LMFKLPCMANFNPLCDFDKBKEMAAMLOMJAKENLP = b.ToString();
                            return FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.LMFKLPCMANFNPLCDFDKBKEMAAMLOMJAKENLP;
                        }
                    }

                    // The escaped code base is a URI; when its scheme matches the table string it
                    // goes through tkk, otherwise the URI text is cached as is.
                    string escapedBaseURI = asm.EscapedCodeBase;
                    Uri localaddress = new Uri(escapedBaseURI);

                    if (localaddress.Scheme == StringProtection.StringTable.Get(825806)) FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.LMFKLPCMANFNPLCDFDKBKEMAAMLOMJAKENLP = (string)tkk(escapedBaseURI);
                    else FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.LMFKLPCMANFNPLCDFDKBKEMAAMLOMJAKENLP = localaddress.ToString();
                }

                return FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.LMFKLPCMANFNPLCDFDKBKEMAAMLOMJAKENLP;
            }
            catch
            {
                return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string UrlToPath(string b)
        {
            Uri urr = new Uri(b);
            return urr.Host + urr.LocalPath;
        }

        /// <summary>
        /// Builds the key from six segments, one per flag. Each segment hashes either an external
        /// input or the key built so far, takes two bytes of the 16-byte digest, formats each with
        /// a table format and, except for the last segment, appends a separator. Changing any byte
        /// index, encoding, format or the order of segments changes every key this method produces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ComputeMachineKey(bool appPath, bool store, bool interLeft, bool interRight, bool noSaltMachine, bool noSaltDate)
        {
            // The whole computation runs under the lock held on
            // FIOBOIFHLFCFIKGKEAEONDBGJKPCGFLGDIEM, so concurrent calls are serialized.
            lock (FIOBOIFHLFCFIKGKEAEONDBGJKPCGFLGDIEM)
            {
                string keyStr = "";
                // One MD5 instance is reused for all six digests within this call.
                MD5 md5Hash = new MD5CryptoServiceProvider();

                // When noSaltMachine is false, the first segment is a fixed table string rather
                // than a hash of tjb().
                if (noSaltMachine)
                {
                    byte[] machine = md5Hash.ComputeHash(((Encoding)tja()).GetBytes((string)tjb()));
                    keyStr = machine[3].ToString(StringProtection.StringTable.Get(825818));
                    keyStr = string.Concat(keyStr, machine[11].ToString(StringProtection.StringTable.Get(825826)), StringProtection.StringTable.Get(825834));
                }
                else keyStr = StringProtection.StringTable.Get(825840);

                if (appPath)
                {
                    byte[] appPathData = md5Hash.ComputeHash(((Encoding)tja()).GetBytes((string)tjc()));
                    keyStr = keyStr + appPathData[3].ToString(StringProtection.StringTable.Get(825854));
                    keyStr = string.Concat(keyStr, appPathData[11].ToString(StringProtection.StringTable.Get(825862)), StringProtection.StringTable.Get(825870));
                }
                else
                {
                    // This fallback hashes the key built so far, so a later segment depends on
                    // every earlier one. It encodes with Encoding.Unicode, whereas other branches
                    // use the encoding returned by tja().
                    byte[] asPr = md5Hash.ComputeHash(Encoding.Unicode.GetBytes(keyStr));
                    keyStr += asPr[6].ToString(StringProtection.StringTable.Get(825876));
                    keyStr = string.Concat(keyStr, asPr[7].ToString(StringProtection.StringTable.Get(825884)), StringProtection.StringTable.Get(825892));
                }

                if (store)
                {
                    byte[] pa = md5Hash.ComputeHash(((Encoding)tja()).GetBytes(BNIHOHMGJBMIFCANFHJJFJLFPMCKLIACPBIK()));
                    keyStr = keyStr + pa[3].ToString(StringProtection.StringTable.Get(825898));
                    keyStr = string.Concat(keyStr, pa[11].ToString(StringProtection.StringTable.Get(825906)), StringProtection.StringTable.Get(825914));
                }
                else
                {
                    // Rehashes the accumulated key but reads bytes 15 and 7, not 3 and 11, so this
                    // segment differs from the appPath segment even for equal input.
                    byte[] pass = md5Hash.ComputeHash(((Encoding)tja()).GetBytes(keyStr));
                    keyStr = keyStr + pass[15].ToString(StringProtection.StringTable.Get(825920));
                    keyStr = string.Concat(keyStr, pass[7].ToString(StringProtection.StringTable.Get(825928)), StringProtection.StringTable.Get(825936));
                }

                if (interLeft)
                {
                    byte[] AASD = md5Hash.ComputeHash(((Encoding)tja()).GetBytes(OFPHAACNMMLLHPGCPFOJCLEAHJBNDNPMDBLG()));
                    keyStr = keyStr + AASD[3].ToString(StringProtection.StringTable.Get(825942));
                    keyStr = string.Concat(keyStr, AASD[11].ToString(StringProtection.StringTable.Get(825950)), StringProtection.StringTable.Get(825958));
                }
                else
                {
                    byte[] p = md5Hash.ComputeHash(((Encoding)tja()).GetBytes(keyStr));
                    keyStr = keyStr + p[2].ToString(StringProtection.StringTable.Get(825964));
                    keyStr = string.Concat(keyStr, p[14].ToString(StringProtection.StringTable.Get(825972)), StringProtection.StringTable.Get(825980));
                }

                if (interRight)
                {
                    // Hashes tjd() as UTF-16 via Encoding.Unicode rather than tja().
                    byte[] password = md5Hash.ComputeHash(Encoding.Unicode.GetBytes((string)tjd()));
                    keyStr += password[3].ToString(StringProtection.StringTable.Get(825986));
                    keyStr = string.Concat(keyStr, password[11].ToString(StringProtection.StringTable.Get(825994)), StringProtection.StringTable.Get(826002));
                }
                else
                {
                    byte[] dat = md5Hash.ComputeHash(Encoding.Unicode.GetBytes(keyStr));
                    keyStr = keyStr + dat[1].ToString(StringProtection.StringTable.Get(826008));
                    keyStr = string.Concat(keyStr, dat[9].ToString(StringProtection.StringTable.Get(826016)), StringProtection.StringTable.Get(826024));
                }

                // The final segment appends two formatted bytes with no separator after them, so
                // the key ends without a trailing separator.
                if (noSaltDate)
                {
                    byte[] date = md5Hash.ComputeHash(((Encoding)tja()).GetBytes((string)tje()));
                    keyStr = keyStr + date[3].ToString(StringProtection.StringTable.Get(826030));
                    keyStr = keyStr + date[11].ToString(StringProtection.StringTable.Get(826038));
                }
                else
                {
                    byte[] mac = md5Hash.ComputeHash(((Encoding)tja()).GetBytes(keyStr));
                    keyStr = keyStr + mac[6].ToString(StringProtection.StringTable.Get(826046));
                    keyStr = keyStr + mac[8].ToString(StringProtection.StringTable.Get(826054));
                }

                // The result depends only on the six flags and the external inputs; no random or
                // time source is read here except through tje().
                return keyStr;
            }
        }
    }
}
