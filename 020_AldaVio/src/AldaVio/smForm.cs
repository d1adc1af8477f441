namespace AldaVio
{
    // String resources of the script editor (frmScripting). No .resx exists, so each reads as empty.
    internal static class smForm
    {
        internal const string smCS_EditorTitle = "";
        internal const string smCS_Modified = "";
        internal const string smCS_NotModified = "";
        internal const string smCS_ClosedFileName = "";
        internal const string smEditMenuName = "";
        internal const string smFormatMenu = "";
        internal const string smEditMenuPluginCmd = "";
    }
}
