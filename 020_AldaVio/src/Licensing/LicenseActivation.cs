/*
 * Wraps LicenseValidator to show two fixed license messages, produce a computer identifier and
 * check a license key, running each validation while holding the lock on
 * LicenseValidator.SyncRoot. Both computer-id methods clear the static ComputerId field and call
 * Validate with the flags and option text for that mode. They then run Start, Check and Finish on
 * LicenseState.Current for the ComputerId action and return whatever ComputerId holds afterwards,
 * or the empty string if nothing set it. Key checking treats a null Validate result as failure and
 * runs the KeyValidation sequence only on success. Every lock is released in a finally block, so
 * exceptions still propagate to the caller.
 */
using System;
using System.Threading;
using LicenseEngine;
using Metadata;
using Strings;

namespace Licensing
{
    internal class LicenseActivation
    {
        /// <summary>
        /// The methods here write and read this field only while holding SyncRoot, but since it is
        /// internal and static, a reader outside that lock may see the empty reset value mid-call.
        /// </summary>
        internal static string ComputerId = "";

        /// <summary>
        /// Always returns false, whatever the message display does.
        /// </summary>
        public static bool ShowLicenseMessage()
        {
            LicenseValidator.ShowMessage(
                StringProtection.StringTable.Get(835144));
            return false;
        }

        public static bool ShowLicenseNotice()
        {
            LicenseValidator.ShowMessage(
                StringProtection.StringTable.Get(835276));
            return false;
        }

        /// <summary>
        /// Default-options variant: passes an empty string in the slot where the other overload
        /// passes built options.
        /// </summary>
        public static string GetComputerId()
        {
            string result;
            object syncRoot;
            Monitor.Enter(syncRoot =
                LicenseValidator.SyncRoot);
            try
            {
                // Clearing first means a value left by an earlier call is never returned if this
                // run sets nothing.
                ComputerId = "";
                var validator = new LicenseValidator();
                {
                    validator.Validate(null,
                        Type.GetTypeFromHandle(TypeHandles.Resolve(33554802))
                        , null, true, false, true, false, "", "", null, false, false, false);
                }

                // Reading Current may itself start a validation when LicenseState.Validated is
                // false; Monitor is reentrant, so the lock already held here does not deadlock
                // that nested call.
                LicenseState.Current.Start(LicenseAction.ComputerId);
                LicenseState.Current.Check(LicenseAction.ComputerId);
                LicenseState.Current.Finish(LicenseAction.ComputerId);
                result = ComputerId;
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }

            return result;
        }

        /// <summary>
        /// Same sequence as the parameterless overload, except that BuildComputerIdOptions turns
        /// the six flags into the option text.
        /// </summary>
        public static string GetComputerId(
            bool b, bool c, bool e, bool f,
            bool m, bool o)
        {
            string result;
            object syncRoot;
            Monitor.Enter(syncRoot =
                LicenseValidator.SyncRoot);
            try
            {
                ComputerId = "";
                var validator = new LicenseValidator();
                {
                    validator.Validate(null,
                        Type.GetTypeFromHandle(TypeHandles.Resolve(33554802))
                        , null, true, false, true, false,
                        LicenseValidator.BuildComputerIdOptions(b, c, e, f, m, o),
                        "", null, false, false, false);
                }

                LicenseState.Current.Start(LicenseAction.ComputerId);
                LicenseState.Current.Check(LicenseAction.ComputerId);
                LicenseState.Current.Finish(LicenseAction.ComputerId);
                result = ComputerId;
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }

            return result;
        }

        public static bool ValidateLicenseKey(
            string key)
        {
            bool valid;
            object syncRoot;
            Monitor.Enter(syncRoot = LicenseValidator.SyncRoot);
            try
            {
                var validator = new LicenseValidator();
                var reference = Type.GetTypeFromHandle(TypeHandles.Resolve(33554802));
                // The key goes in the same argument slot that holds the computer-id options above,
                // and the fourth and fifth boolean arguments are swapped (false, true instead of
                // true, false).
                if (validator.Validate(null,
                        reference, null,
                        true, false, false, true,
                        key,
                        "", null, false, false, false) == null)
                {
                    valid = false;
                }
                else
                {
                    // The state sequence runs only after a non-null result; if it throws, the
                    // exception propagates and valid is never returned.
                    LicenseState.Current.Start(LicenseAction.KeyValidation);
                    LicenseState.Current.Check(LicenseAction.KeyValidation);
                    LicenseState.Current.Finish(LicenseAction.KeyValidation);
                    valid = true;
                }
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }

            return valid;
        }
    }
}
