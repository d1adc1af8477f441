/*
 * Holds version strings as compile-time constants, and the build value 6019 also appears inside
 * both full version strings.
 */
using System;
using System.Windows.Forms;

namespace vdVersionInfo
{
	internal static class Constants
    {
        internal const string BetaDescription = " Release";
        internal const string build = "6019";
        internal const string revision = "0";

        internal const string Standard = "6.1.6019.0";
        internal const string Converter = "3.0.6019.0";
    }
}
