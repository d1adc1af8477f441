// Resource strings read by Utilities.RatsNest.cs and Utilities.RackHashes.cs. No .resx exists for them: each is a blank placeholder.
namespace LanguageStrRepo
{
    /// <summary>
    /// Every getter returns the same non-null empty string, so these can be concatenated without a
    /// null check, and any two of them compare equal, RatsNestLineType and RatsNestLineTypeFile
    /// included.
    /// </summary>
    internal static class Strings
    {
        internal static string BrokenCableInfoErr => string.Empty;
        internal static string CableInfoXD => string.Empty;
        internal static string CableNoXD => string.Empty;
        internal static string DVLessCableNoPostFix => string.Empty;
        internal static string Info => string.Empty;
        internal static string IOPtNotFoundTag => string.Empty;
        internal static string NoCablesToRatsNest => string.Empty;
        internal static string ProblemCableSeparator => string.Empty;
        internal static string ProcRatsNest => string.Empty;
        internal static string RatsNestDetails => string.Empty;
        internal static string RatsNestLineType => string.Empty;
        internal static string RatsNestLineTypeFile => string.Empty;
        internal static string sCancelOperation => string.Empty;
    }
}
