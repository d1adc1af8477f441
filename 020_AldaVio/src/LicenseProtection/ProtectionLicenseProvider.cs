namespace LicenseProtection
{
    [global::System.ComponentModel.DesignTimeVisible(false)]
    internal partial class ProtectionLicenseProvider : global::System.ComponentModel.LicenseProvider
    {
        internal static object SyncRoot;

        internal static object StateLock;

        private static global::System.Collections.SortedList licenseCache;

        private static global::System.Collections.SortedList keyCache;

        private static bool initialized;

        internal static byte[] moduleData;

        private uint randomX;

        private uint randomY;

        private uint randomZ;

        private uint randomW;

        private uint bitBuffer;

        private uint bitMask;

        internal static byte[] primaryBuffer;

        internal static byte[] secondaryBuffer;

        internal static string assemblyPath;

        private static string moduleName;

        internal static string licenseText;

        internal static string licenseKey;

        private static string cachedText1;

        /// <summary>
        /// Each text keeps its own loaded flag, so a null text can be told apart from one not yet
        /// loaded.
        /// </summary>
        private static bool cachedText1Loaded;

        private static string cachedText2;

        private static bool cachedText2Loaded;

        private static string cachedText3;

        private static bool cachedText3Loaded;

        private static string cachedText4;

        private static bool cachedText4Loaded;

        private static string cachedText5;

        private static bool cachedText5Loaded;

        private static string cachedText6;

        private static bool cachedText6Loaded;

        /// <summary>
        /// Equals 1/2^31, so an int from 0 to int.MaxValue scales to the range [0, 1).
        /// </summary>
        private const double RealUnitInt = 4.656612873077393E-10;

        /// <summary>
        /// Equals 1/2^32, so uint.MaxValue scales to 1 - 2^-32, still below 1.0.
        /// </summary>
        private const double RealUnitUint = 2.3283064365386963E-10;

        /// <summary>
        /// Returns whether the window was disabled before the call, not whether the call succeeded.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "EnableWindow")]
        internal static extern bool EnableWindow(global::System.IntPtr p0, bool p1);

        [global::System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetModuleFileName", SetLastError = true)]
        public static extern uint GetModuleFileName([global::System.Runtime.InteropServices.In] global::System.IntPtr p0, [global::System.Runtime.InteropServices.Out] global::System.Text.StringBuilder p1, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U4)] int p2);

        /// <summary>
        /// Used with GetCurrentProcess, this ends the process at once, with no finally blocks,
        /// finalizers or exit handlers run.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "TerminateProcess", SetLastError = true, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern bool TerminateProcess(global::System.IntPtr p0, int p1);

        private const uint SeedY = 842502087U;

        private const uint SeedZ = 3579807591U;

        private const uint SeedW = 273326509U;

        /// <summary>
        /// GENERIC_WRITE and GENERIC_READ are bit flags and may be OR'ed together.
        /// </summary>
        private const uint GenericWrite = 1073741824U;

        private const uint GenericRead = 2147483648U;

        private const uint FileShareRead = 1U;

        private const uint FileShareWrite = 2U;

        /// <summary>
        /// CreateNew to OpenAlways are creation dispositions, not flags, so only one is passed per
        /// call.
        /// </summary>
        private const uint CreateNew = 1U;

        private const uint CreateAlways = 2U;

        private const uint OpenExisting = 3U;

        private const uint OpenAlways = 4U;

        [global::System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetCurrentProcess", SetLastError = true, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        internal static extern global::System.IntPtr GetCurrentProcess();

        [global::System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GetFileSize", SetLastError = true)]
        private static extern uint GetFileSize(uint p0, global::System.IntPtr p1);

        [global::System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "ReadFile", SetLastError = true)]
        private static extern uint ReadFile(uint p0, byte[] p1, uint p2, ref uint p3, global::System.IntPtr p4);

        [global::System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "CreateFile", SetLastError = true)]
        private static extern uint CreateFile(string p0, uint p1, uint p2, global::System.IntPtr p3, uint p4, uint p5, global::System.IntPtr p6);

        [global::System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "CreateFile")]
        private static extern global::System.IntPtr CreateFileHandle(string p0, uint p1, int p2, global::System.IntPtr p3, int p4, int p5, global::System.IntPtr p6);

        [global::System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "WriteFile", SetLastError = true)]
        private static extern bool WriteFile(uint p0, byte[] p1, uint p2, ref uint p3, global::System.IntPtr p4);

        [global::System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
        private static extern bool CloseHandle(uint p0);

        [global::System.Runtime.InteropServices.DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        internal static extern int GetAdaptersInfo(global::System.IntPtr p0, ref long p1);
    }
}
