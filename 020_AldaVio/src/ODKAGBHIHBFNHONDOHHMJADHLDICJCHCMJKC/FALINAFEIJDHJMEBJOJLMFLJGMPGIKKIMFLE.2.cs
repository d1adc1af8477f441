/*
 * A license-provider partial class that derives two strings from the host and exposes many thin
 * static forwarders. One method scans WMI management objects of a class named by a string-table
 * entry and keeps the first object whose value passes several filters. It caches the last
 * backslash-separated segment of that value in a static field, guarded by a once-only flag.
 * Another method reads a native structure into an unmanaged buffer, grows the buffer and retries
 * once if asked, and joins that structure's formatted bytes. The other members cast object
 * arguments and forward them to another helper or to a framework member such as a registry,
 * string, array, stream or AppDomain operation.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using System.ComponentModel;
using System.IO;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using System.Management;
using System.Runtime.InteropServices;
namespace ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC{

internal partial class FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE : LicenseProvider
{
/// <summary>
/// Runs the query only on the first call. The flag is set before the work starts, so later calls
/// return the cached field as it stands, including the empty string left by a failed first attempt,
/// which is never retried.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private static string NDMMDIIOPDMGANDEPCLKJJHEOBOEOMLDECLB()
{if (!PJCMLELNDMJHDHDPFBLJAODGGJDAPMBGLFJE )
{
PJCMLELNDMJHDHDPFBLJAODGGJDAPMBGLFJE = true;
try
{
// Stays empty until a management object passes every filter. If it is still empty after the loop,
// no object qualified.
string hostHD=string.Empty;
// The class name and every property name and comparison value below come from the string table at
// run time, so the filters can only be read through those lookups.
ManagementClass mc=new ManagementClass(StringProtection.StringTable.Get(826908));
 ManagementObjectCollection moc=(ManagementObjectCollection)tkw(mc);
// The enumerator is disposed in the finally block even when the loop throws, so the WMI results
// are released on every path.
ManagementObjectCollection.ManagementObjectEnumerator enumerator=moc.GetEnumerator();
try
{
while(tku(enumerator))
{
ManagementObject mo=(ManagementObject)enumerator.Current;
// The empty catch applies to one object at a time. An exception while reading one object's
// properties skips to the next object instead of ending the scan.
try
{
// Evaluated only while tfv accepts hostHD and string.Empty, and only when both property lookups
// are non-null, the second after passing through tkx.
if ( tfv(hostHD,string.Empty)  && ((PropertyDataCollection)tkt(mo))[StringProtection.StringTable.Get(826942)]!=null && tkx(((PropertyDataCollection)tkt(mo))[StringProtection.StringTable.Get(826968)])!=null)
{
// A property with a null Value throws here. The per-object catch then skips that object.
hostHD=((PropertyData)tmu(mo.Properties,StringProtection.StringTable.Get(826994))).Value.ToString();
// A non-empty candidate is cleared when tmx, given the candidate and a string-table entry, returns
// zero or more.
if(hostHD.Length>0 && tmx(hostHD,StringProtection.StringTable.Get(827020))>=0 )
hostHD="";
// When a further property exists and has a value, it is compared twice against string-table
// entries. Either match clears the candidate.
if(tmu(tkt(mo),StringProtection.StringTable.Get(827038))!=null && 
((PropertyDataCollection)tkt(mo))[StringProtection.StringTable.Get(827068)].Value != null)
{
 if(tkx(mo.Properties[StringProtection.StringTable.Get(827098)]).ToString()==StringProtection.StringTable.Get(827128))
hostHD="";
if(mo.Properties[StringProtection.StringTable.Get(827138)].Value.ToString()==StringProtection.StringTable.Get(827168))
hostHD="";
}
// A surviving non-empty candidate ends the scan with break. An empty one lets the loop move on to
// the next object.
if ( hostHD.Length==0 )
hostHD=string.Empty;
else
break;
}
}
catch
{
}
}
}
finally
{
if (enumerator!=null)
((IDisposable)enumerator).Dispose();
}
// Normalizes to the empty literal before the result is cached.
if ( tfv(hostHD,string.Empty) )
hostHD="";
KGCCPPNNOMLBONHBDGDOKGNHDECILABKEIND=hostHD;
// When tjp reports a positive value, only the last backslash-separated segment is kept. For
// example, "A\B\C" becomes "C", and text without a backslash is kept whole.
if ( tjp(KGCCPPNNOMLBONHBDGDOKGNHDECILABKEIND)>0 )
{
string[] parse=(string[])tmy(KGCCPPNNOMLBONHBDGDOKGNHDECILABKEIND,new Char[] {'\\'});
KGCCPPNNOMLBONHBDGDOKGNHDECILABKEIND=parse[parse.Length-1];
}
}
catch
{
// Any failure outside the per-object catch, such as creating the class or enumerating it, leaves
// the cached value empty for good.
KGCCPPNNOMLBONHBDGDOKGNHDECILABKEIND="";
}
}
// May be the empty string. Callers get the same cached value on every call after the first.
return(KGCCPPNNOMLBONHBDGDOKGNHDECILABKEIND);
}

/// <summary>
/// Returns the concatenation of the first native structure's formatted bytes, or the empty string
/// on any failure.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static string PHCEMMGAEGHKJOPNPPHFEDAFAGDHNHIEKALF()
{
string address=string.Empty;
try
{
// The initial buffer size comes from three nested helper calls applied to a constant.
long size=(long)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((33554786))))));
 IntPtr IP=(IntPtr)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(new IntPtr(size));
// The call fills the buffer and can overwrite size through the ref argument with the size it
// needs.
int status=CGOLFEGGEPLHGGNLAPDFKBMKHBCJNDGBFPFH(IP,ref size);
// On status 111 the buffer is reallocated to the reported size and the call is repeated once. Any
// other non-zero status, or a second failure, leads to the else branch.
if(status==111)
{
IP=(IntPtr)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(IP,new IntPtr(size));
status=CGOLFEGGEPLHGGNLAPDFKBMKHBCJNDGBFPFH(IP,ref size);
}
if(status==0)
{
IntPtr currentIp=

(IntPtr)IP;

// Only the structure at the start of the buffer is read. For each of the first count bytes, the
// byte is formatted with a string-table format and appended through tmr.
FBLFOOCCFEAGIPCOOJLNFLHICBPKKAHMHJGC adapterInfo=(FBLFOOCCFEAGIPCOOJLNFLHICBPKKAHMHJGC)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(currentIp,typeof(FBLFOOCCFEAGIPCOOJLNFLHICBPKKAHMHJGC));
for(int i=0;i<adapterInfo.NKBNHGHNHOHHKGCOPFAAPGAFKGNHMNGFKNLB;i++)
address=(string)tmr(address,adapterInfo.IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN[i].ToString(StringProtection.StringTable.Get(827180)));
// On success the buffer is released with FreeHGlobal. On the failure path it is passed to tnj
// instead.
Marshal.FreeHGlobal(IP);
}
else 
{
tnj(IP);
}
}
catch
{}
if ( address==string.Empty )
address="";
return(address);
}

/// <summary>
/// The field is set to 1 before the instance is handed to tky, so tky sees it already initialized.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE()
{
PCBIDHKPNPCBLBPAHNFNEKENGEOHODFMCAGP=1;
tky(this);
}

/// <summary>
/// Constant helpers: this one always returns true and the next always returns false.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB() => true;

[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA() => false;

/// <summary>
/// These overloads share one name and are told apart only by parameter types and count. Each
/// forwards to a different helper.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(object value) => tkz(value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(object first, object second) => tmz(first, second);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static Type HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(RuntimeTypeHandle handle)
{
return(Type)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(handle);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tdx(object value) => tla(value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tdy(object value) => tjo(value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tdz(object value) => tlb(value);

/// <summary>
/// Unboxes the helper's result. A null or non-bool result throws instead of returning false.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool tfv(object left, object right)
{
return(bool)tmo(left,right);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tfw(object assembly, object resourceName) => ((System.Reflection.Assembly)assembly).GetManifestResourceStream((string)resourceName);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tea(object value) => tlc(value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(object target, long value) => AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(target, value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static long teb(object value)
{
return(long)tld(value);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(object target, int value) => AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(target, value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE()
{
return MOLCNKIALKBKBOJACENPGEMABKIPIMPDBKKH();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tfx(object left, object right)
{
return tmr(left,right);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool tha() => tji();

/// <summary>
/// OpenSubKey returns null when the subkey does not exist. Callers must check before using the
/// result.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(object key, object subKeyName, bool writable) => ((Microsoft.Win32.RegistryKey)key).OpenSubKey((string)subKeyName, writable);

/// <summary>
/// Returns null when the key has no value with that name.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tfy(object key, object valueName) => ((Microsoft.Win32.RegistryKey)key).GetValue((string)valueName);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(object first, object second, object third, object fourth) => tng(first, second, third, fourth);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tec(object value)
{
return tle(value);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static int ted(object value) => tjp(value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool tee(object path)
{
// Returns false rather than throwing for a null, empty or malformed path, and also when the file
// cannot be accessed.
return(bool)System.IO.File.Exists((string)path);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tef(object value)
{
return tlf(value);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tfz(object first, object second)
{
return tna(first,second);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(Environment.SpecialFolder folder) => AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(folder);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(object first, object second, object third)
{
return AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(first,second,third);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object thb() => tja();

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object teg(object value)
{
return tlg(value);
}

/// <summary>
/// Decodes the byte array with the encoding passed in, for example the ASCII instance returned by
/// thd.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tga(object encoding, object bytes) => ((System.Text.Encoding)encoding).GetString((byte[])bytes);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static int thc() => tjj();

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tgb(object first, object second) => tnb(first, second);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object thp(object first, object second, object third) => tmg(first, second, third);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void thq(object first, object second, object third) => tmh(first, second, third);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void teh(object value) => tlh(value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static uint thr(object first, object second, object third)
{
return(uint)tmi(first,second,third);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tgc(object first, object second) => tmq(first, second);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(object target, object source, int offset, int count) => AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(target, source, offset, count);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void tei(object value) => tli(value);

/// <summary>
/// Sets the cipher mode on the algorithm. This must happen before a transform is created for the
/// setting to apply to it.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(object algorithm, CipherMode mode) => ((System.Security.Cryptography.SymmetricAlgorithm)algorithm).Mode=mode;

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object ths(object first, object second, object third) => tmj(first, second, third);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object thd()
{
// Decodes bytes above 0x7F as '?', so non-ASCII input does not round-trip.
return System.Text.Encoding.ASCII;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(bool first, bool second, bool third, bool fourth, bool fifth, bool sixth) => AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(first, second, third, fourth, fifth, sixth);

/// <summary>
/// Writes the final, padded block. A second call on the same CryptoStream throws
/// NotSupportedException.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void tej(object stream) => ((System.Security.Cryptography.CryptoStream)stream).FlushFinalBlock();

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tek(object value)
{
return tlj(value);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tel(object value) => tlk(value);

/// <summary>
/// Throws FormatException for input that is not valid Base64, including a length that is not a
/// multiple of four after whitespace is removed.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tem(object text) => System.Convert.FromBase64String((string)text);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tht(object first, object second, object third) => tmk(first, second, third);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object thy(object first, object second, int offset, int count) => tnh(first, second, offset, count);

/// <summary>
/// Returns -1 when the text is not found and 0 for an empty search string. This string overload
/// compares using the current culture.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static int tgd(object text, object value) => ((string)text).IndexOf((string)value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ten(object value) => tll(value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool tge(object left, object right)
{
return(bool)tnc(left,right);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool tgf(object checker, object data) => ((FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.HJKJECCPJLIHDGBLJNDLLIBPPEOJHMCLBOAD)checker).EFOJDFONHKBOPBDFNMKPKHDANHDGACCKHJHG((byte[])data);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static int teo(object value) => tlm(value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object the() => IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII();

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(object target, IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.GDMHPLOKOMCOFONNMCAOCHOJEIKPFFBLDDOI value) => AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(target, value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(object target, IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ value) => AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(target, value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void tic(object target, IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ value) => tnt(target, value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void tid(object target, IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ value) => tnu(target, value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void thu(object first, object second, object third) => tml(first, second, third);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static LicenseUsageMode tep(object context)
{
// Reads the usage mode from the LicenseContext the caller supplies, rather than from the global
// LicenseManager value that thl reads.
return(LicenseUsageMode)((System.ComponentModel.LicenseContext)context).UsageMode;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(object first, Type type, object third) => AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(first, type, third);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object thf() => AppDomain.CurrentDomain;

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object teq(object value) => tjz(value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object ter(object value)
{
return tln(value);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tes(object value)
{
return tlo(value);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void tie(object target, Type type, object value) => tnv(target, type, value);

/// <summary>
/// Throws ArgumentOutOfRangeException when startIndex plus length runs past the end of the string.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(object text, int startIndex, int length) => ((System.String)text).Substring(startIndex, length);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool tgg(object left, object right)
{
// Compares by string value, so null and "" count as different while two equal strings from
// separate instances count as equal.
return(string)left!=(string)right;
}

/// <summary>
/// A Hashtable enumerates in no guaranteed order. Callers should not rely on which entry comes
/// first.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tet(object table) => ((Hashtable)table).GetEnumerator();

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object teu(object value) => tlp(value);

/// <summary>
/// Valid only after MoveNext has returned true on this enumerator.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tev(object enumerator) => ((System.Collections.IDictionaryEnumerator)enumerator).Value;

[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool tew(object value) => tlq(value);

/// <summary>
/// Fills every element of the buffer, so its length sets how many random bytes are produced.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void tgh(object random, object buffer) => ((System.Random)random).NextBytes((byte[])buffer);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(object sourceArray, int sourceIndex, object destinationArray, int destinationIndex, int length)
{
// Copies correctly even when source and destination are the same array and the ranges overlap.
System.Array.Copy((System.Array)sourceArray, sourceIndex, (System.Array)destinationArray, destinationIndex, length);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tgi(object first, object second) => tnd(first, second);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tif(object target, int first, int second)
{
return AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(target,first,second);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object thg() => tjk();

/// <summary>
/// Returns the index at which the item was added, which is the count before the call.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static int tgj(object list, object item) => ((System.Collections.ArrayList)list).Add(item);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object thh() => tiz();

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object thi() => tjl();

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object thv(object first, object second, object third) => tme(first, second, third);

/// <summary>
/// Throws ArgumentOutOfRangeException for a negative index or one not below Count.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tgq(object list, int index) => ((System.Collections.ArrayList)list)[index];

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tex(object value) => tlr(value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tey(object value) => tls(value);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static int thz(object first, object second, int offset, int count) => tni(first, second, offset, count);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static int tez(object list) => ((System.Collections.ArrayList)list).Count;

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object thj() => JOEEOFLFDEGFCHJJEMBNACHLNPJEEIPJHIIK();

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tfa(object value)
{
return tlt(value);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool tfb(object value) => tlu(value);

/// <summary>
/// Finds the item by Equals and returns -1 when it is absent.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static int tgk(object list, object item) => ((System.Collections.ArrayList)list).IndexOf(item);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tfc(object domain) => ((System.AppDomain)domain).SetupInformation;

/// <summary>
/// PrivateBinPath can be null when the domain was set up without one.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tfd(object setup) => ((System.AppDomainSetup)setup).PrivateBinPath;

/// <summary>
/// Returns null when no data is stored under that name in the domain.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tgl(object domain, object name) => ((System.AppDomain)domain).GetData((string)name);

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object tgm(object first, object second)
{
return  tne(first,second);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object thk() => tix();

[MethodImpl(MethodImplOptions.NoInlining)]
internal static LicenseUsageMode thl()
{
// Reads the process-wide usage mode, as opposed to tep, which asks a specific context.
return(LicenseUsageMode)LicenseManager.UsageMode;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void tfe(object value) => tlv(value);
}
}
