/*
 * Holds the process-wide LicenseInfo and the Validated flag, and saves or installs license keys
 * through LicenseValidator. Reading Current runs a validation against the current LicenseManager
 * context whenever Validated is false, then returns the stored instance. Saving a key writes it
 * Base64-encoded to the LicenseManager context and, separately, to a storage path. Each of these
 * two writes swallows its own exceptions, so a failure in one does not stop the other. The two
 * InstallLicense overloads lock SyncRoot and put the key in different Validate arguments depending
 * on whether it is text or bytes.
 */
using System;
using System.ComponentModel;
using System.Threading;
using LicenseEngine;
using Metadata;
using Strings;

namespace Licensing
{
    internal class LicenseState
    {
        /// <summary>
        /// Starts as an empty instance, so Current returns null only if a caller stores null
        /// through the setter.
        /// </summary>
        private static LicenseInfo current = new LicenseInfo();
        /// <summary>
        /// While false, every read of Current triggers a fresh validation run.
        /// </summary>
        internal static bool Validated;

        public static LicenseInfo Current
        {
            get
            {
                // This check and the Validate call take no lock of their own, unlike the other
                // entry points here.
                if (!Validated)
                {
                    var validator = new LicenseValidator();
                    {
                        // Uses a different type handle from the install and activation calls.
                        var reference = Type.GetTypeFromHandle(TypeHandles.Resolve(33554801));
                        validator.Validate(
                            LicenseManager.CurrentContext, reference, null, true, false, false,
                            false,
                            "",
                            "", null, false, false, false);
                    }
                }

                // The Validate result is ignored; the stored instance is returned whatever the
                // outcome, unless Validate threw.
                return current;
            }
            set
            {
                current = value;
            }
        }

        public static void SaveLicenseKey(string key)
        {
            // The catch blocks are only in the byte overload, so an exception from DecodeKey
            // reaches the caller.
            SaveLicenseKey(LicenseValidator.DecodeKey(key));
        }

        public static void SaveLicenseKey(
            byte[] key)
        {
            try
            {
                var context = LicenseManager.CurrentContext;
                // With no context, this step is skipped and only the storage write below runs.
                if (context != null)
                {
                    // A null key makes ToBase64String throw, which the empty catch absorbs.
                    context.SetSavedLicenseKey(
                        Type.GetTypeFromHandle(TypeHandles.Resolve(33554766)),
                        Convert.ToBase64String(key));
                }
            }
            catch
            {
            }

            try
            {
                // Runs whether or not the context save succeeded.
                var storagePath = LicenseValidator.GetStoragePath(
                    LicenseValidator.ResolveStorageName(StringProtection.StringTable.Get(834310)));
                LicenseValidator.SaveLicense(storagePath, key);
            }
            catch (Exception)
            {
            }
        }

        public static byte[] GetLicenseData()
        {
            return LicenseValidator.LicenseData;
        }

        /// <summary>
        /// Text keys go in the ninth Validate argument, with an empty string in the eighth and null
        /// in the tenth.
        /// </summary>
        public static void InstallLicense(
            string key)
        {
            object syncRoot;
            Monitor.Enter(syncRoot = LicenseValidator.SyncRoot);
            try
            {
                var validator = new LicenseValidator();
                {
                    var reference = Type.GetTypeFromHandle(TypeHandles.Resolve(33554802));
                    validator.Validate(
                        LicenseManager.CurrentContext, reference,
                        null, true, true, false, false,
                        "", key, null,
                        false, false, false);
                }
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }

        public static void InstallLicense(
            byte[] key)
        {
            object syncRoot;
            Monitor.Enter(syncRoot = LicenseValidator.SyncRoot);
            try
            {
                var validator = new LicenseValidator();
                {
                    var reference = Type.GetTypeFromHandle(TypeHandles.Resolve(33554802));
                    // Byte keys go in the tenth argument, with both string slots left empty.
                    validator.Validate(
                        LicenseManager.CurrentContext, reference,
                        null, true, true, false, false,
                        "", "", key, false,
                        false, false);
                }
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }
    }
}
