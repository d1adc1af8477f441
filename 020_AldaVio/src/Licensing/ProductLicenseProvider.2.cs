/*
 * Periodic license enforcement nested in ProductLicenseProvider. On each tick, ExpirationChecker
 * re-saves the encrypted license data to the registry and to two files, but only while the clock
 * has not moved behind the last recorded check. Once that recorded time reaches the expiration
 * date, it counts expired ticks and, at the threshold, switches the edition to Viewer, stops its
 * timer, may show a message and ends the process. UsageCounter carries the same settings and
 * cipher material, and its Count is bumped through the static Current. DelayedExit is the timer
 * target that ends the process after the expiry message.
 */
namespace Licensing {
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Text;
    using System.Reflection;
    using System.Security.Cryptography;
    using Microsoft.Win32;
    using System.Diagnostics;

    using ProductLicensing;
    using RuntimeProtection;

    internal partial class ProductLicenseProvider :
        System.ComponentModel.LicenseProvider {

        private partial class UsageCounter {
            /// <summary>
            /// Shared slot read by ExpirationChecker.OnTimer, which increments Count only when it
            /// is non-null; Stop clears it.
            /// </summary>
            internal static ProductLicenseProvider.UsageCounter Current;
            internal System.Threading.Timer CheckTimer;
            private LicenseSettings settings;
            private LicenseData data;
            internal int Limit;
            internal int Count;
            private System.Type licensedType;
            private byte[] cipherKey;
            private byte[] cipherIV;

            [System.Runtime.CompilerServices.MethodImpl(
                       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public UsageCounter(LicenseSettings settings,
LicenseData data, Type type, byte[] key, byte[] iv) {
                // The cipher fields hold empty arrays rather than null while InitializeBase runs,
                // and are replaced by the supplied key and IV afterwards.
                Guard.Initialize();
                cipherKey = new byte[0];
                cipherIV = new byte[0];
                InitializeBase(this);
                this.settings = settings;
                this.data = data;
                licensedType = type;
                cipherKey = key;
                cipherIV = iv;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Stop() {
                // The timer is disposed only if one was assigned, but Current is cleared either
                // way, so later expired ticks stop incrementing Count.
                if (CheckTimer != null) DisposeTimer(CheckTimer);
                Current = null;
            }
        }

        private partial class DelayedExit {

            [System.Runtime.CompilerServices.MethodImpl(
                       System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void OnTimer(object state) {
                (ExitTimer).Dispose();
                // ExitTimer is disposed first, so its 30-second repeat never fires a second time.
                // Exit code 1 is passed, and any failure to terminate is swallowed.
                try {
                    TerminateProcess(GetCurrentProcessHandle(), 1);
                }
                catch { }
            }
        }

        private partial class ExpirationChecker {
            internal static ProductLicenseProvider.ExpirationChecker Current;
            internal System.Threading.Timer CheckTimer;
            /// <summary>
            /// With LimitChecks set, expiry actions run when CheckCount equals CheckLimit exactly.
            /// Without it, they run on the first expired tick. CheckCount is incremented before the
            /// comparison, so with CheckLimit 3 the third expired tick triggers.
            /// </summary>
            internal int CheckLimit;
            internal int CheckCount;
            private LicenseSettings settings;
            private LicenseData data;
            private System.Type licensedType;
            private byte[] cipherKey;
            private byte[] cipherIV;

            [System.Runtime.CompilerServices.MethodImpl(
                        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ExpirationChecker(LicenseSettings settings,
 LicenseData data, Type type, byte[] key, byte[] iv) {
                Guard.Initialize();
                cipherKey = new byte[0];
                cipherIV = new byte[0];
                InitializeBase(this);
                this.settings = settings;
                this.data = data;
                licensedType = type;
                cipherKey = key;
                cipherIV = iv;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Stop() {
                if (CheckTimer != null) (CheckTimer).Dispose();
                Current = null;
            }

            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void OnTimer(object state) {
                string basePath;
                string subKey;
                Microsoft.Win32.RegistryKey root;
                Microsoft.Win32.RegistryKey key;
                FileStream stream;
                byte[] bytes;
                string message;
                // Holding SyncRoot serializes this whole tick, persistence and expiry handling
                // alike, with any other code that locks SyncRoot.
                lock (SyncRoot) {
                    // If the clock has been set back, LastCheck keeps its later stored value and
                    // nothing is rewritten. The expiry test below therefore still uses the latest
                    // time ever seen.
                    if (DateTime.Compare(DateTime.Now,
                    data.LastCheck) >= 0) {
                        data.LastCheck = DateTime.Now;
                        try {
                            basePath = LicenseStrings.RegistryRoot;
                            subKey = RegistrySubKey + "" + StringProtection.StringTable.Get(832966);
                            root = Registry.CurrentUser;
                            // UseMachineScope selects LocalMachine over CurrentUser, and it is
                            // re-evaluated at each open.
                            if (UseMachineScope()) root = Registry.LocalMachine;
                            // The key is opened read-only and created if missing. It is then
                            // reopened writable below, because SetValue needs a writable handle.
                            key = root.OpenSubKey(basePath + "" + subKey, false);
                            if (key == null) {
                                root = Registry.CurrentUser;
                                if (UseMachineScope()) root = Registry.LocalMachine;
                                key = root.CreateSubKey(basePath + "" + subKey);
                            }
                            root = Registry.CurrentUser;
                            if (UseMachineScope()) root = Registry.LocalMachine;
                            key = root.OpenSubKey(basePath + "" + subKey, true);
                            if (key != null) {

                                // The value written is the encrypted form of the whole
                                // LicenseData, including the LastCheck just updated.
                                key.SetValue(StringProtection.StringTable.Get(832972),
                                    data.Encrypt(cipherKey,
                                    cipherIV));
                                key.Close();
                            }
                        }
                        catch { }
                        // Each persistence target has its own empty catch, so a failure at the
                        // registry, beside the assembly or in the shared data folder does not
                        // prevent the others.
                        try {
                            // A copy goes into the directory of the licensed type's assembly, but
                            // only when its location is a non-empty path to an existing file.
                            if (Helpers.GetLocation(licensedType.Assembly).ToString().Length > 0 && File.Exists(Helpers.GetLocation(licensedType.Assembly).ToString())) WriteLicenseFile(Path.GetDirectoryName(Helpers.GetLocation(licensedType.Assembly).ToString()), LicenseFileName, data.Encrypt(cipherKey, cipherIV));
                        }
                        catch { }
                        try {
                            // The path is built by plain concatenation, so any separators must
                            // come from the strings themselves. FileMode.Create truncates an
                            // existing file, and the text is stored as UTF-16.
                            stream = new FileStream((Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)) + "" + LicenseStrings.DataFolder + "" + LicenseFileName, FileMode.Create, FileAccess.ReadWrite);
                            bytes = Encoding.Unicode.GetBytes(data.Encrypt(cipherKey, cipherIV));
                            stream.Write(bytes, 0, bytes.Length);
                            stream.Close();
                        }
                        catch { }
                    }
                    // The stored LastCheck is compared, not DateTime.Now, so a clock moved back
                    // does not undo expiry.
                    if (data.LastCheck >=
                    settings.ExpirationDate) {
                        if (UsageCounter.Current != null) UsageCounter.Current.Count++;
                        CheckCount++;
                        // && binds tighter than ||, so this reads as (LimitChecks and count equals
                        // limit) or (not LimitChecks and count above zero).
                        if (settings.LimitChecks &&
                        CheckLimit == CheckCount ||
                        !settings.LimitChecks &&
                        CheckCount > 0) {
                            try {
                                // Viewer is set first. It is then saved in Network mode or applied
                                // in Local mode, and any other mode gets neither call.
                                ProductLicensing.EditionManager.GetInstance().
                                SetEdition(ProductLicensing.Edition.Viewer);
                                if (ProductLicensing.EditionManager.GetInstance().GetMode() ==
                                ProductLicensing.EditionMode.Network)
                                    ProductLicensing.EditionManager.GetInstance().
                                    SaveEdition(ProductLicensing.EditionManager.GetInstance().
                                GetEdition());
                                if (ProductLicensing.EditionManager.GetInstance().GetMode() ==
                                ProductLicensing.EditionMode.Local)
                                    ProductLicensing.EditionManager.GetInstance().
                                    ApplyEdition(
                                    ProductLicensing.EditionManager.GetInstance().
                                    GetEdition());
                                // Disposing the timer stops further ticks. Current is left set, so
                                // Stop is still the way to clear it.
                                CheckTimer.Dispose();
                                if (settings.ShowExpiredMessage) {
                                    message = settings.ExpiredMessage;
                                    // Both tokens are filled with default DateTime string formats.
                                    message = message.Replace(LicenseStrings.ExpirationToken, settings.ExpirationDate.ToString());
                                    message = message.Replace(LicenseStrings.DateToken, System.DateTime.Now + "");
                                    if (settings.ExitOnExpiration) {
                                        // The exit is scheduled at 90 seconds, and the main window
                                        // is disabled before the message appears. This ends the
                                        // process within that time even while the message is still
                                        // being shown.
                                        DelayedExit.ExitTimer =
                                        new System.Threading.Timer(new System.Threading.TimerCallback(new DelayedExit().OnTimer), null, 90000, 30000);
                                        try {
                                            EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
                                        }
                                        catch { }
                                    }
                                    ShowMessage(message);
                                }
                                if (settings.ExitOnExpiration) {
                                    try {
                                        // When the message was skipped or has returned,
                                        // termination follows at once. The return is reached only
                                        // if termination throws.
                                        TerminateProcess(GetCurrentProcessHandle(), 1);
                                    }
                                    catch { }
                                    return;
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
        }
    }

}
