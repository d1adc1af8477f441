/*
 * Wraps common value checks and reflection calls behind small static methods that take object
 * parameters and cast them inside. Building an instance first runs
 * RuntimeProtection.Bootstrap.Initialize through InitializeRuntime, then passes the new instance
 * to qgt. Every member except AlwaysTrue and AlwaysFalse is marked NoInlining, so calls to them
 * stay real calls.
 */
using System;

namespace NorviLix.Common {
    internal partial class ValueHelper {

        #region Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsNumeric(object b) {
            if (b == null)
                return false;
            // An object whose ToString gives an empty or null string is rejected here.
            if (string.IsNullOrEmpty(b + ""))
                return false;
            double d;
            // NumberStyles.Any accepts signs, separators, exponents, currency symbols and
            // parentheses under the current culture, so "1,234.5" counts as numeric under en-US;
            // the parsed value is thrown away.
            return double.TryParse(b + "", System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.CurrentInfo, out d);
        }
        /// <summary>
        /// A negative odd input gives a remainder of -1, so -3 returns false and -4 returns true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsEven(int b) => b % 2 == 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ValueHelper() {
            InitializeRuntime();
            qgt(this);
        }
        #endregion
        #region Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object b) {
            // A null argument returns true, while a non-string argument throws
            // InvalidCastException.
            return string.IsNullOrEmpty((string)b);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentFormatInfo() {
            return System.Globalization.NumberFormatInfo.CurrentInfo;
        }
        /// <summary>
        /// Proxy of the base (object) constructor call; object's constructor does no work.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void qgt(object b) { }
        internal static bool AlwaysTrue() => true;
        internal static bool AlwaysFalse() => false;
        /// <summary>
        /// Pass null for e when the property has no index parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPropertyValue(object b, object c, object e) => ((System.Reflection.PropertyInfo)b).GetValue(c, (object[])e);
        /// <summary>
        /// Copies all of b into c starting at index e and throws if c is too short.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyArray(object b, object c, int e) => ((System.Array)b).CopyTo((System.Array)c, e);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPropertyValue(object b, object c, object e, object f) => ((System.Reflection.PropertyInfo)b).SetValue(c, e, (object[])f);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime() {
            RuntimeProtection.Bootstrap.Initialize();
        }
        #endregion

    }
}
