// Resource strings read by Utilities.DisplayedSystemPorts.cs. No .resx exists for them: each is a blank placeholder.
namespace Locale.Properties
{
    /// <summary>
    /// All getters return the same empty string, never null. AI, DI, DO and UI therefore compare
    /// equal, and any two of these used as dictionary keys would collide.
    /// </summary>
    internal static class Resources
    {
        internal static string AI => string.Empty;
        internal static string ASSOCIATED_DEVICE_ON_CABLE => string.Empty;
        internal static string COMMENT_COLUMN => string.Empty;
        internal static string CONSTANT_19 => string.Empty;
        internal static string CONSTANT_20 => string.Empty;
        internal static string CONSTANT_25 => string.Empty;
        internal static string DI => string.Empty;
        internal static string DO => string.Empty;
        internal static string DRAWING_CABLES_RESET => string.Empty;
        internal static string DRAWING_CABLES_RESET_MESSAGE => string.Empty;
        internal static string EDITOR => string.Empty;
        internal static string INPUTS_COLOUMN => string.Empty;
        internal static string OUTPUTS_COLOUMN => string.Empty;
        internal static string UI => string.Empty;
        internal static string WIRE_UNIQUEID_ATT => string.Empty;
    }
}
