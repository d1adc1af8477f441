/*
 * Holds a set of one-line static forwarders on a LicenseProvider subclass. Each takes loosely
 * typed object arguments, casts them to one concrete type, and calls a single framework member or
 * another member of this class. Together they cover process lookup, dates, symmetric encryption
 * and hashing, Base64 and hex text, assembly metadata, URI parts, HTTP response writing, monitor
 * locking and WMI enumeration. No state is shared: callers pass in every object, and a wrong
 * argument type fails the cast with InvalidCastException. Every method here is marked NoInlining,
 * so each stays a separate call rather than being folded into its caller.
 */
namespace ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Management;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Web;
    using System.Windows.Forms;

    [DesignTimeVisible(false)]
    internal partial class AppLicenseProvider : LicenseProvider
    {
        #region Methods

        /// <summary>
        /// Returns whatever tjm produces, typed as object, with no cast or check of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSharedObject() => tjm();

        /// <summary>
        /// Throws InvalidCastException unless b is a Process. MainWindowHandle is IntPtr.Zero when
        /// the process has no main window, so callers must test for zero before using the handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr GetMainWindowHandle(object b) => ((System.Diagnostics.Process)b).MainWindowHandle;

        /// <summary>
        /// A null b passes the string cast unchanged and reaches ShowMessage as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowMessageBox(object b) => ShowMessage((string)b);

        /// <summary>
        /// Gives local time (Kind Local). Compare it with other local values, because CompareDates
        /// looks only at ticks and ignores Kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.DateTime GetCurrentTime() => System.DateTime.Now;

        #endregion Methods

        #region other

        /// <summary>
        /// The result keeps the concrete return type of tlw instead of object, so callers get it
        /// without a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.GDMHPLOKOMCOFONNMCAOCHOJEIKPFFBLDDOI GetLicenseInfo(object b) => tlw(b);

        /// <summary>
        /// Only an instance of the cast type is accepted. Any other object throws before the member
        /// is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ GetLicenseDetails(object b) => ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)b).FJDCFMKGDFEBIJACHKHANJOBGNLEDIHOJGAO();

        /// <summary>
        /// AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL is also called from SetDateValue, CheckDates and
        /// SetCipherMode. The static type of the second argument (bool, DateTime, CipherMode) picks
        /// the overload, so changing a parameter type here silently changes which overload runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoolValue(object b, bool c) => AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(b, c);

        /// <summary>
        /// The SetFlag methods that cast b call a setter on that type directly. The others delegate
        /// to a tn* or to* helper with the same (object, bool) shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlagA(object b, bool c) => ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)b).GKCJKLAJIGAAJEGNLPBAPAAPHHNAPACGCCMF(c);

        /// <summary>
        /// SetIntValueA through SetIntValueI each pass the int straight to a separate helper (tnk
        /// to tns), with no range check here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIntValueA(object b, int c) => tnk(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIntValueB(object b, int c) => tnl(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlagB(object b, bool c) => ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)b).MJJHJACLPBMCJGOHBFEEDNPPJJHJJPKONDFP(c);

        /// <summary>
        /// Resolves to the DateTime overload of the shared helper; see SetBoolValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDateValue(object b, System.DateTime c) => AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlagC(object b, bool c) => ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)b).KEHFNKKOLAHCKNEFMBODDNHACJBGGHABAOPD(c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIntValueC(object b, int c) => tnm(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIntValueD(object b, int c) => tnn(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlagD(object b, bool c) => tnw(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIntValueE(object b, int c) => tno(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIntValueF(object b, int c) => tnp(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlagE(object b, bool c) => ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)b).NLMHDGPHGDFENPLKEMJAONOKBIAAGCPCCKOA(c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIntValueG(object b, int c) => tnq(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlagF(object b, bool c) => tnx(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIntValueH(object b, int c) => tnr(b, c);

        /// <summary>
        /// Returns tlx's result as object. The caller must know its real type to cast it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValueA(object b) => tlx(b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeA(object b) => tly(b);

        /// <summary>
        /// Forwards its three arguments to tmm in the same order without checking them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeWithArgs(object b, object c, object e) => tmm(b, c, e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlagG(object b, bool c) => tny(b, c);

        /// <summary>
        /// c is cast to string, so passing a non-string throws here, before the target setter runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextA(object b, object c) => ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)b).LKEODJJDKDNECLOEOPBBFCGBOGAJMLEEPNKA((string)c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextB(object b, object c) => ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)b).EFBGCDGNOFCMMKHEKFHDJAFBKLMJBADIICFB((string)c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlagH(object b, bool c) => ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)b).JDMPHFLBPMFMNHMJDLCKNNOIKHHBPLPBIKPG(c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlagI(object b, bool c) => tnz(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlagJ(object b, bool c) => toa(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlagK(object b, bool c) => ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)b).IFHLCLNGGPGCLLAANKAKPAKGCHEPEFGHPAAF(c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlagL(object b, bool c) => tob(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlagM(object b, bool c) => toc(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlagN(object b, bool c) => tod(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIntValueI(object b, int c) => tns(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlagO(object b, bool c) => toe(b, c);

        /// <summary>
        /// RunFirstHandler and RunSecondHandler call a method with the same name on two different
        /// types. The cast alone decides which implementation runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunFirstHandler(object b) => ((GLHFMIMBAIBHNDMDBLEGGFFMIPNIELANGALO)b).BJMLAIFLDECCOAAGHNLOHADLKHNAKJIJCOFF();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeB(object b) => tlz(b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeC(object b) => tma(b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunSecondHandler(object b) => ((FBBJHANIMHLIDJAEIHJHEHNPMPMNLEKBOMKH)b).BJMLAIFLDECCOAAGHNLOHADLKHNAKJIJCOFF();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValueB(object b) => tmb(b);

        /// <summary>
        /// Returns a Process array boxed as object, and an empty array when nothing matches. The
        /// name is matched without the ".exe" extension. Elements can then be passed to
        /// GetMainWindowHandle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProcessesByName(object b) => System.Diagnostics.Process.GetProcessesByName((string)b);

        /// <summary>
        /// Passes the int through tmd and returns its result. No overflow handling happens here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int TransformInt(int b) => tmd(b);

        /// <summary>
        /// Gives a value below zero when b is earlier, zero when the two are equal in ticks, and
        /// above zero when b is later. For example, 9:00 against 10:00 on the same day gives a
        /// negative result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareDates(System.DateTime b, System.DateTime c) => System.DateTime.Compare(b, c);

        /// <summary>
        /// Resolves to the (DateTime, DateTime) overload of the shared helper and returns its bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckDates(System.DateTime b, System.DateTime c) => AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(b, c);

        /// <summary>
        /// Constant results behind a non-inlined call. ReturnTrueAlt and ReturnFalseAlt below do
        /// the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue() => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse() => false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCipherMode(object b, CipherMode c) => AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(b, c);

        /// <summary>
        /// The key and IV byte arrays must have lengths the algorithm accepts; otherwise creating
        /// the encryptor throws. The returned transform is disposable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateEncryptor(object b, object c, object e) => ((SymmetricAlgorithm)b).CreateEncryptor((byte[])c, (byte[])e);

        /// <summary>
        /// Goes through GetUnicodeEncoding, so text is encoded as UTF-16 little-endian. "AB"
        /// becomes 4 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultEncoding() => GetUnicodeEncoding();

        /// <summary>
        /// Argument order is encoding first, text second. A null text makes Encoding.GetBytes throw
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EncodeText(object b, object c) => GetBytes(b, c);

        /// <summary>
        /// Writes count f bytes starting at offset e. The sum e + f must not exceed the array
        /// length. WriteBytes below has the same body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteToStream(object b, object c, int e, int f) => ((System.IO.Stream)b).Write((byte[])c, e, f);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeD(object b) => tmc(b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValueC(object b) => tlj(b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeE(object b) => tli(b);

        /// <summary>
        /// Every 3 input bytes become 4 characters, padded with '='. A 16-byte array gives 24
        /// characters ending in "==".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToBase64(object b) => Convert.ToBase64String((byte[])b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrueAlt() => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalseAlt() => false;

        /// <summary>
        /// CheckFirstCondition and CheckSecondCondition only relay the bool results of their
        /// helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckFirstCondition() => EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckSecondCondition() => OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB();

        /// <summary>
        /// Must run on the thread that entered the lock through EnterLock, with the same object.
        /// Otherwise Monitor throws SynchronizationLockException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExitLock(object b) => Monitor.Exit(b);

        /// <summary>
        /// Turns an int token into a type handle through another class. GetTypeFromHandle then
        /// turns that handle into a Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token) => KOLHEJEHGBGBLLGNCOCKDHCFPFLLMIIJHBFF.DCBAEKDMPIHBEBAMOFAFGKBAGPHGOGPLHOFD.e53w34m968awCm9P85taUZe(token);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle b) => Type.GetTypeFromHandle(b);

        /// <summary>
        /// LicenseManager.CurrentContext tells design-time use apart from runtime use.
        /// GetContextValue and GetContextService take this object as their argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentLicenseContext() => LicenseManager.CurrentContext;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetContextValue(object b) => AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO((LicenseContext)b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAssemblyName(object b) => ((System.Reflection.Assembly)b).GetName();

        /// <summary>
        /// string.Concat treats null parts as empty, so ConcatThree(null, "a", "b") gives "ab".
        /// ConcatTwo behaves the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object b, object c, object e) => string.Concat((string)b, (string)c, (string)e);

        /// <summary>
        /// A null string throws NullReferenceException here rather than returning 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object b) => ((string)b).Length;

        /// <summary>
        /// The hash length depends on the algorithm object passed in, not on the input size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ComputeHash(object b, object c) => ((System.Security.Cryptography.HashAlgorithm)b).ComputeHash((byte[])c);

        /// <summary>
        /// Produces upper-case hex pairs joined by hyphens. For example, {0x0A, 0xFF} gives
        /// "0A-FF".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BytesToHex(object b) => BitConverter.ToString((byte[])b);

        /// <summary>
        /// Replaces every occurrence. An empty search string throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object b, object c, object e) => ((string)b).Replace((string)c, (string)e);

        /// <summary>
        /// May return null when the context offers no service of the requested type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetContextService(object b, Type c) => ((LicenseContext)b).GetService(c);

        /// <summary>
        /// String.StartsWith(string) uses a culture-sensitive comparison, so results can vary with
        /// the current culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object b, object c) => ((string)b).StartsWith((string)c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModulePath(object b) => ((System.Reflection.Module)b).FullyQualifiedName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValueD(object b) => HKOBHNOCEFNCMOOCEJIDOOGEAKLOCAIMDPOE(b);

        /// <summary>
        /// Returns an object array that is empty when no attribute matches. Its elements are then
        /// read by GetCopyright, GetProduct, GetTitle, GetTrademark and GetCompany.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAssemblyAttributes(object b, Type c, bool e) => ((System.Reflection.Assembly)b).GetCustomAttributes(c, e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCopyright(object b) => ((System.Reflection.AssemblyCopyrightAttribute)b).Copyright;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProduct(object b) => ((System.Reflection.AssemblyProductAttribute)b).Product;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTitle(object b) => ((System.Reflection.AssemblyTitleAttribute)b).Title;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTrademark(object b) => ((System.Reflection.AssemblyTrademarkAttribute)b).Trademark;

        /// <summary>
        /// Reads AssemblyName values produced by GetAssemblyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAssemblyVersion(object b) => ((System.Reflection.AssemblyName)b).Version;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAssemblySimpleName(object b) => ((System.Reflection.AssemblyName)b).Name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLoadedAssemblies(object b) => ((System.AppDomain)b).GetAssemblies();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCompany(object b) => ((System.Reflection.AssemblyCompanyAttribute)b).Company;

        /// <summary>
        /// String == compares by value, ordinally. Two nulls are equal; null and "" are not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextEquals(object b, object c) => (string)b == (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PlatformID GetPlatform(object b) => ((System.OperatingSystem)b).Platform;

        /// <summary>
        /// Major and Minor are then read by the two methods below. For example, Version 6.1 gives 6
        /// and 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOsVersion(object b) => ((System.OperatingSystem)b).Version;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMajorVersion(object b) => ((Version)b).Major;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMinorVersion(object b) => ((Version)b).Minor;

        /// <summary>
        /// Null outside an ASP.NET request. GetHttpResponse would then throw NullReferenceException
        /// on its argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHttpContext() => System.Web.HttpContext.Current;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHttpResponse(object b) => ((System.Web.HttpContext)b).Response;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteResponse(object b, object c) => ((HttpResponse)b).Write((string)c);

        /// <summary>
        /// Can be null when the process was not started from a managed executable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntryAssembly() => System.Reflection.Assembly.GetEntryAssembly();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBuilderCapacity(object b) => ((System.Text.StringBuilder)b).Capacity;

        /// <summary>
        /// A relative path is resolved against the current working directory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullPath(object b) => System.IO.Path.GetFullPath((string)b);

        /// <summary>
        /// Returns the location as an escaped URI string, suitable for ParseUri.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEscapedCodeBase(object b) => ((Assembly)b).EscapedCodeBase;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUriScheme(object b) => ((Uri)b).Scheme;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ParseUri(object b) => KDFDBGIMIIPLDAJNDPFHEGNBDGHMHKKBNALD((string)b);

        /// <summary>
        /// LocalPath is the unescaped path. Fragment includes its leading '#', or is empty when the
        /// URI has none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUriLocalPath(object b) => ((Uri)b).LocalPath;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUriFragment(object b) => ((Uri)b).Fragment;

        /// <summary>
        /// Monitor.Enter throws ArgumentNullException for a null object. Every successful Enter
        /// needs a matching ExitLock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnterLock(object b) => Monitor.Enter(b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUnicodeEncoding() => Encoding.Unicode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValueE() => OJECGGALEEPDPDJADHJNMKJBLFJADKCHGGOC();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValueF() => NGCPEBHJFKKDHCJLLKCDJHHCAFONLJCNHMFN();

        /// <summary>
        /// Casts both arguments and encodes the whole string. Called by EncodeText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBytes(object b, object c) => ((Encoding)b).GetBytes((string)c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object b, object c) => string.Concat((string)b, (string)c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValueG() => NDMMDIIOPDMGANDEPCLKJJHEOBOEOMLDECLB();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValueH() => FNBDIGNEDKMFOGJBKBJCINIIEFGNDBBIEHIF();

        /// <summary>
        /// c must be between 0 and the string length. "abc" with index 1 and "X" gives "aXbc".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertText(object b, int c, object e) => ((string)b).Insert(c, (string)e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertText(object b) => HGFDMDBFIMGLDHJHMLOKANFPGPMGLDNKNDDE((string)b);

        /// <summary>
        /// Passes three strings through and returns the helper's uint unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint QueryValue(object b, object c, object e) => ECHHODCPDLNCNOBDNGKNMINMCCEOKBGEHHPM((string)b, (string)c, (string)e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupValue(object b, object c) => LHIMELBGGLOPGDFMBACNMOKEIIOEFMJOOMJO((string)b, (string)c);

        /// <summary>
        /// Replaces the algorithm's key with the parameters from the XML string. Malformed XML
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadKeyFromXml(object b, object c) => ((System.Security.Cryptography.AsymmetricAlgorithm)b).FromXmlString((string)c);

        /// <summary>
        /// HashAlgorithm.Create returns null for a name it does not recognise, so VerifyHash may
        /// receive null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateHashAlgorithm(object b) => System.Security.Cryptography.HashAlgorithm.Create((string)b);

        /// <summary>
        /// Argument order is the verifier object, the data bytes, the hash algorithm, then the
        /// signature bytes. It returns the verifier's bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool VerifyHash(object b, object c, object e, object f) => ((AIDGLMFFEICLAMKMOPJCGFAGEGLJPDDCLNCA)b).EOLNCFMENIIAKAMBLKJIKIGPMJIDHEAPGFLF((byte[])c, (System.Security.Cryptography.HashAlgorithm)e, (byte[])f);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object b) => ((System.IDisposable)b).Dispose();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteBytes(object b, object c, int e, int f) => ((System.IO.Stream)b).Write((byte[])c, e, f);

        /// <summary>
        /// Characters outside 7-bit ASCII are replaced with '?' when encoding with this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAsciiEncoding() => Encoding.ASCII;

        /// <summary>
        /// Decodes f bytes starting at index e. The range must lie inside the array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DecodeBytes(object b, object c, int e, int f) => ((Encoding)b).GetString((byte[])c, e, f);

        /// <summary>
        /// Meaningful only when called straight after a platform call declared with SetLastError;
        /// later calls can overwrite the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLastError() => Marshal.GetLastWin32Error();

        /// <summary>
        /// MoveNext must return true on this enumerator before GetCurrentManagementObject gives a
        /// usable object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManagementEnumerator(object b) => ((System.Management.ManagementObjectCollection)b).GetEnumerator();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentManagementObject(object b) => ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)b).Current;

        /// <summary>
        /// Returns the property collection of one WMI object, read from an item produced by
        /// GetCurrentManagementObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManagementProperties(object b) => ((System.Management.ManagementBaseObject)b).Properties;
        #endregion other
    }
}
